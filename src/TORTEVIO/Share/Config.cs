/*
 * Declares a flags enum of developer options nested in Config. CheckHashValid is bit 0,
 * MakeFlagDisplay is bit 1, and None is 0.
 */
using System;

namespace TORTEVIO.Share
{
    public sealed class Config
    {
        [Flags]
        public enum DevOptions
        {
            None,
            CheckHashValid=1<<0,
            MakeFlagDisplay=1<<1,

            End        
        }
    }
}
