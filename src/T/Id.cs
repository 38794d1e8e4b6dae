namespace T
{
    /// <summary>
    /// Main id types. An id is main type * C.Id.MainTypeStartOffset + sub id *
    /// C.Id.SubTypeStartOffset + index; each main type's sub ids are the enum of the same name in
    /// T.SubId (Api.Id.MainTypeToSubType).
    /// </summary>
    public sealed class Id
    {
        public enum MainType
        {
            None,
            Event,
            LangMiniGame,
            MaxSize_NotIndex,
        }

        public enum Category
        {
            Lang,
            LangDetail,
        }

        /// <summary>
        /// What a main type holds; R.Lang builds its tables for the Lang categories.
        /// </summary>
        public sealed class Property
        {
            public Category Category;

            public Property(Category category)
            {
                Category = category;
            }
        }

        /// <summary>
        /// Registers MainType's range (None and MaxSize_NotIndex left out) for
        /// Utl.Common.EnumRange.
        /// </summary>
        public static void StaticInit()
        {
            TypeInfo.Registe<MainType>((int)MainType.None + 1, (int)MainType.MaxSize_NotIndex);
        }
    }

    /// <summary>
    /// Sub ids, one enum per main type of T.Id.MainType. Sub ids of Event are also flag bits
    /// (GameObjectEvents.AcceptEventFlag) and event pool buckets, so they stay below 9.
    /// </summary>
    public sealed class SubId
    {
        public enum Event
        {
            None,
            Packet,
            Input,
            Window,
            Game,
            Ads,
            Store,
            Sound,
        }

        /// <summary>
        /// Names equal the fields of R.Lang.Data.MiniGameData; the int beside a value is the
        /// TORTEVIO.Game.MiniGame.
        /// </summary>
        public enum LangMiniGame
        {
            Name = 0,
            Explain = 1,
            HowToPlay = 2,
        }
    }
}
