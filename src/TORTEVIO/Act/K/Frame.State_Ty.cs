/*
 * Lists value shapes for frame state, between None and End. Each of Bool, Double, Float, Int32,
 * Int64, String and Uint32 appears as a single value, as an array and as a list.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.Act.K {
    public enum FrameState
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Bool,
        BoolArray,
        BoolList,
        Double,
        DoubleArray,
        DoubleList,
        Float,
        FloatArray,
        FloatList,
        Int32,
        Int32Array,
        Int32List,
        Int64,
        Int64Array,
        Int64List,
        String,
        StringArray,
        StringList,
        Uint32,
        Uint32Array,
        Uint32List,
        /// <summary>
        /// End follows the 21 data members, which sit at 1 to 21, so End is 22.
        /// </summary>
        End
    }
}
