using System.Collections.Generic;

namespace T
{
    /// <summary>
    /// The usable range of the client's enums, for Utl.Common.EnumRange; keyed by the enum
    /// type's GetHashCode.
    /// </summary>
    public sealed class TypeInfo
    {
        public sealed class ClientEnumInfo
        {
            public int Begin;
            public int End;
        }

        public static Dictionary<int, ClientEnumInfo> gClientEnumInfo = new Dictionary<int, ClientEnumInfo>();

        public static void StaticInit()
        {
            Registe<Unity.SpecialGameObject>(0, (int)Unity.SpecialGameObject.Size);
        }

        /// <summary>
        /// Begin is the first value, End one past the last.
        /// </summary>
        public static void Registe<Ty>(int begin, int end)
        {
            gClientEnumInfo[typeof(Ty).GetHashCode()] = new ClientEnumInfo() { Begin = begin, End = end };
        }
    }
}
