/*
 * Lists packet field types: seven scalars, then the same seven as arrays and as lists, with End at
 * 22. Uint32 comes before Int32 here, so Uint32 is 2 here but 3 in Union.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Packet.K {
    public enum DataTypes
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Bool,
        Uint32,
        Int32,
        Int64,
        Float,
        Double,
        String,
        BoolArray,
        Uint32Array,
        Int32Array,
        Int64Array,
        FloatArray,
        DoubleArray,
        StringArray,
        BoolList,
        Uint32List,
        Int32List,
        Int64List,
        FloatList,
        DoubleList,
        StringList,
        End
    }
}
