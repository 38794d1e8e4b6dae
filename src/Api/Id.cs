using System.Collections.Generic;

namespace Api
{
    /// <summary>
    /// Reading ids built as main type * C.Id.MainTypeStartOffset + sub id *
    /// C.Id.SubTypeStartOffset + index, and what each main type holds.
    /// </summary>
    public sealed class Id
    {
        static Dictionary<T.Id.MainType, T.Id.Property> gProperties = new Dictionary<T.Id.MainType, T.Id.Property>();

        public static void StatcInit()
        {
            gProperties.Clear();
            gProperties.Add(T.Id.MainType.LangMiniGame, new T.Id.Property(T.Id.Category.Lang));
        }

        /// <summary>
        /// The sub id part: 10300002 gives 3.
        /// </summary>
        public static int IdToSubTypeIndex(int id)
        {
            return (id / C.Id.SubTypeStartOffset) % C.Id.DivIdSudId;
        }

        /// <summary>
        /// Null for a main type that has no property.
        /// </summary>
        public static T.Id.Property GetProperty(T.Id.MainType mainType)
        {
            T.Id.Property property;
            if (gProperties.TryGetValue(mainType, out property))
            {
                return property;
            }
            return null;
        }

        /// <summary>
        /// The enum of T.SubId named as the main type, or null.
        /// </summary>
        public static System.Type MainTypeToSubType(T.Id.MainType mainType)
        {
            return typeof(T.SubId).GetNestedType(mainType.ToString());
        }
    }
}
