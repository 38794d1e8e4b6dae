/*
 * Lists 27 numbered items after None, with no End member. Item_NN has the value NN, so the items
 * run from 1 to 27 inclusive and Item_27 is the largest value.
 */
#region auto generate : class define scope

#endregion // auto generate : class define scope
namespace TORTEVIO.R.K {
    public enum Item
    {
        #region auto generate : etc class define scope

        #endregion // auto generate : etc class define scope
        None,
        Item_01,
        Item_02,
        Item_03,
        Item_04,
        Item_05,
        Item_06,
        Item_07,
        Item_08,
        Item_09,
        Item_10,
        Item_11,
        Item_12,
        Item_13,
        Item_14,
        Item_15,
        Item_16,
        Item_17,
        Item_18,
        Item_19,
        Item_20,
        Item_21,
        Item_22,
        Item_23,
        Item_24,
        Item_25,
        Item_26,
        Item_27
    }
}
