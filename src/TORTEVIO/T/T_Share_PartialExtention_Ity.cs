/*
 * Declares small interfaces for cloning to a given type and for exposing an int, long or string
 * key.
 */
using TORTEVIO;

namespace TORTEVIO.T
{
    public interface Clone<Ty>
    {
        Ty Clone();
    }

    public interface Int32Key
    {
        int Key();
    }

    public interface Int64Key
    {
        long Key();
    }

    public interface StringKey
    {
        string Key();
    }
} // end of TORTEVIO namespace
