namespace Utl
{
    /// <summary>
    /// Saving the local data sets of T.BsData to disk.
    /// </summary>
    public sealed class BsData
    {
        public static void SaveUserDataAtDisk(T.IBsData.Kind kind)
        {
            T.BsData.SaveAtDisk(kind);
        }

        /// <summary>
        /// Every user data kind, Ud_Min to Ud_End exclusive.
        /// </summary>
        public static void SaveAllUserDataAtDisk()
        {
            for (int i = (int)T.IBsData.Kind.Ud_Min + 1; i < (int)T.IBsData.Kind.Ud_End; ++i)
            {
                SaveUserDataAtDisk((T.IBsData.Kind)i);
            }
        }

        /// <summary>
        /// Every global data kind, Global_Min to Global_End exclusive.
        /// </summary>
        public static void SaveAllGlobalAtDisk()
        {
            for (int i = (int)T.IBsData.Kind.Global_Min + 1; i < (int)T.IBsData.Kind.Global_End; ++i)
            {
                T.BsData.SaveAtDisk((T.IBsData.Kind)i);
            }
        }
    }
}
