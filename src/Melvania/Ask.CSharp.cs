/*
 * Thin static wrappers over reflection that give a type's base type and generic flag, and list
 * every type defined in the currently executing assembly.
 */
using System;
using System.Reflection;

namespace Melvania
{
    public sealed class CSharp
    {
        public static Type BaseType(Type t)
        {
            return t.BaseType;
        }

        public static bool IsGenericType(Type t)
        {
            return t.IsGenericType;
        }

        public static Type[] GetAllTypes()
        {
            return Assembly.GetExecutingAssembly().GetTypes();
        }
    }
}
