namespace TORTEVIO.UI
{
    /// <summary>
    /// Lets a group value give its index directly, e.g. K.Group.GameStartEnd.EnumToIndex() is 3.
    /// </summary>
    public static class EnumExtension
    {
        public static int EnumToIndex(this TORTEVIO.UI.K.Group e)
        {
            return Enum.Group.EnumToIndex(e);
        }
    }
}
