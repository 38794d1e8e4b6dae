/*
 * A plain mutable record of one profiling entry, with string, int and dictionary fields and no
 * behaviour; args stays null until it is set.
 */
using System.Collections.Generic;

namespace TORTEVIO.Profile.T
{
    public sealed class Info
    {
        public string cat;
        public int pid;
        public int tid;
        public int ts;
        public string ph;
        public string name;
        public Dictionary<string,string> args;
    }
}
