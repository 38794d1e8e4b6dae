namespace TORTEVIO.UI
{
    /// <summary>
    /// 卷軸物件元件
    /// </summary>
    /// <typeparam name="TItem">元素型態</typeparam>
    public abstract class IScrollItem<TItem> : IScrollItem
        where TItem : struct
    {
    } // IScrollItem
} // TORTEVIO.UI
