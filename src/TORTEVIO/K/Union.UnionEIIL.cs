/*
 * Lists seven scalar kinds, then the same seven as arrays and then as lists. Each array form is 7
 * above its scalar and each list form 14 above: Bool 1, BoolArray 8, BoolList 15; End is 22.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.K {
    public enum Union
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Bool,
        Int32,
        Uint32,
        Int64,
        Float,
        Double,
        String,
        BoolArray,
        Int32Array,
        Uint32Array,
        Int64Array,
        FloatArray,
        DoubleArray,
        StringArray,
        BoolList,
        Int32List,
        Uint32List,
        Int64List,
        FloatList,
        DoubleList,
        StringList,
        /// <summary>
        /// The member names match Packet DataTypes, but the values differ there, so convert by name
        /// and not by number.
        /// </summary>
        End
    }
}
