/*
 * Exception raised for code-generation errors; File optionally names the source file that caused
 * it.
 */
using System;

namespace TORTEVIO
{
    public class CodeGeneratorException : Exception
    {
        public string File;

        public CodeGeneratorException(string message) :
            base(message)
        {
        }
    }
}
