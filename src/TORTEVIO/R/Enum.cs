/*
 * Range checks and index conversions for the K enumerations. Each IsValid overload scans a fixed
 * half-open index range and reports whether the value lies in it, comparing either as an int or
 * through the matching nested class's GetByIndex. Each nested class gives the same range as Begin
 * and End, plus conversions between enum and index. The bounds are written twice, in the IsValid
 * loop and in Begin/End, so a change to an enumeration needs both updated together.
 */
namespace TORTEVIO.R
{
    public class Enum
    {
        /// <summary>
        /// Valid values are 0 and 1, matching ActiveState.Begin and End; anything else, such as a
        /// cast from 2, returns false.
        /// </summary>
        public static bool IsValid(K.ActiveState kind)
        {
            for (int i = 0; i < 2; ++i)
            {
                if (i == (int)kind)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool IsValid(K.BtnSwap kind)
        {
            for (int i = 0; i < 2; ++i)
            {
                if (i == (int)kind)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool IsValid(K.BtnSwapActiveState kind)
        {
            for (int i = 0; i < 4; ++i)
            {
                if (i == (int)kind)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// FindResult has no nested range class here, so this loop is the only place its 0 to 3
        /// range is recorded.
        /// </summary>
        public static bool IsValid(K.FindResult kind)
        {
            for (int i = 0; i < 4; ++i)
            {
                if (i == (int)kind)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The loop starts at 1, so a Food value of 0 is invalid; 1 to 15 pass, matching Food.Begin
        /// 1 and End 16.
        /// </summary>
        public static bool IsValid(K.Food kind)
        {
            for (int i = 1; i < 16; ++i)
            {
                if (i == (int)kind)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same scheme as Food: 1 to 27 are valid and 0 is not, matching Item.Begin and End.
        /// </summary>
        public static bool IsValid(K.Item kind)
        {
            for (int i = 1; i < 28; ++i)
            {
                if (i == (int)kind)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// LoadPolicy accepts 0, 1 and 2.
        /// </summary>
        public static bool IsValid(K.LoadPolicy kind)
        {
            for (int i = 0; i < 3; ++i)
            {
                if (i == (int)kind)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Valid values are 1 to 5; 0 fails.
        /// </summary>
        public static bool IsValid(K.MiniGame kind)
        {
            for (int i = 1; i < 6; ++i)
            {
                if (i == (int)kind)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only index 1 is scanned, so K.R.Sprite is the single valid value, and None and End
        /// return false.
        /// </summary>
        public static bool IsValid(K.R kind)
        {
            for (int i = 1; i < 2; ++i)
            {
                // Inside this class the name R resolves to the nested class Enum.R below, whose
                // GetByIndex maps the index through a switch instead of a cast.
                if (R.GetByIndex(i) == kind)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Indices 1 and 2 map to Common and Crew, so these two are valid and None and End are not.
        /// </summary>
        public static bool IsValid(K.SpriteGroups kind)
        {
            for (int i = 1; i < 3; ++i)
            {
                if (SpriteGroups.GetByIndex(i) == kind)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        ///  enums 방식 기본  start = 0 end = last +1.
        /// </summary>
        public sealed class ActiveState
        {
            /// <summary>
            /// Begin and End form a half-open range: a loop from Begin while index &lt; End visits
            /// 0 and 1.
            /// </summary>
            public static int Begin { get { return 0; } }
            public static int End { get { return 2; } }

            public static int EnumToIndex(K.ActiveState e)
            {
                return (int)e;
            }

            /// <summary>
            /// A plain cast with no range check; callers keep index in [Begin, End) or test the
            /// result with IsValid.
            /// </summary>
            public static K.ActiveState GetByIndex(int index)
            {
                return (K.ActiveState)index;
            }
        }

        /// <summary>
        ///  enums 방식 기본  start = 0 end = last +1.
        ///  Fremd 의 Group Btn . Btn Swap
        /// </summary>
        public sealed class BtnSwap
        {
            public static int Begin { get { return 0; } }
            public static int End { get { return 2; } }

            public static int EnumToIndex(K.BtnSwap e)
            {
                return (int)e;
            }

            public static K.BtnSwap GetByIndex(int index)
            {
                return (K.BtnSwap)index;
            }
        }

        /// <summary>
        ///  enums 방식 기본  start = 0 end = last +1.
        /// </summary>
        public sealed class BtnSwapActiveState
        {
            public static int Begin { get { return 0; } }
            public static int End { get { return 4; } }

            public static int EnumToIndex(K.BtnSwapActiveState e)
            {
                return (int)e;
            }

            public static K.BtnSwapActiveState GetByIndex(int index)
            {
                return (K.BtnSwapActiveState)index;
            }
        }

        /// <summary>
        ///  enums 방식 기본  start = 0 end = last +1.
        /// </summary>
        public sealed class Food
        {
            /// <summary>
            /// Food starts at 1, so Begin skips the value 0 that the matching IsValid overload also
            /// rejects.
            /// </summary>
            public static int Begin { get { return 1; } }
            public static int End { get { return 16; } }

            public static int EnumToIndex(K.Food e)
            {
                return (int)e;
            }

            public static K.Food GetByIndex(int index)
            {
                return (K.Food)index;
            }
        }

        /// <summary>
        ///  enums 방식 기본  start = 0 end = last +1.
        /// </summary>
        public sealed class Item
        {
            public static int Begin { get { return 1; } }
            public static int End { get { return 28; } }

            public static int EnumToIndex(K.Item e)
            {
                return (int)e;
            }

            public static K.Item GetByIndex(int index)
            {
                return (K.Item)index;
            }
        }

        /// <summary>
        ///  enums 방식 기본  start = 0 end = last +1.
        /// </summary>
        public sealed class LoadPolicy
        {
            public static int Begin { get { return 0; } }
            public static int End { get { return 3; } }

            public static int EnumToIndex(K.LoadPolicy e)
            {
                return (int)e;
            }

            public static K.LoadPolicy GetByIndex(int index)
            {
                return (K.LoadPolicy)index;
            }
        }

        /// <summary>
        ///  enums 방식 기본  start = 0 end = last +1.
        /// </summary>
        public sealed class MiniGame
        {
            public static int Begin { get { return 1; } }
            public static int End { get { return 6; } }

            public static int EnumToIndex(K.MiniGame e)
            {
                return (int)e;
            }

            public static K.MiniGame GetByIndex(int index)
            {
                return (K.MiniGame)index;
            }
        }

        /// <summary>
        ///  enums 방식 기본  start = 0 end = last +1.
        /// </summary>
        public sealed class R
        {
            /// <summary>
            /// With Begin 1 and End 2, a loop visits only index 1, which is Sprite.
            /// </summary>
            public static int Begin { get { return 1; } }
            public static int End { get { return 2; } }

            /// <summary>
            /// Maps through a switch, so the index does not depend on the enum's numeric values; an
            /// unlisted value returns 0, the same as None.
            /// </summary>
            public static int EnumToIndex(K.R e)
            {
                switch (e)
                {
                    case K.R.None: return 0;

                    case K.R.Sprite: return 1;

                    case K.R.End: return 2;
                    default: return 0;
                }
            }

            /// <summary>
            /// Any index outside 0 to 2 falls through to None, so GetByIndex(5) and GetByIndex(0)
            /// give the same result.
            /// </summary>
            public static K.R GetByIndex(int index)
            {
                switch (index)
                {
                    case 0: { return K.R.None; }

                    case 1: { return K.R.Sprite; }

                    case 2: { return K.R.End; }
                }

                return K.R.None;
            }
        }

        /// <summary>
        ///  enums 방식 기본  start = 0 end = last +1.
        /// </summary>
        public sealed class SpriteGroups
        {
            public static int Begin { get { return 1; } }
            public static int End { get { return 3; } }

            /// <summary>
            /// Unlisted values map to 0, like None; for example Crew gives 2.
            /// </summary>
            public static int EnumToIndex(K.SpriteGroups e)
            {
                switch (e)
                {
                    case K.SpriteGroups.None: return 0;

                    case K.SpriteGroups.Common: return 1;

                    case K.SpriteGroups.Crew: return 2;

                    case K.SpriteGroups.End: return 3;

                    default: return 0;
                }

            }

            /// <summary>
            /// Indices beyond 0 to 3 return None, which IsValid then reports as invalid.
            /// </summary>
            public static K.SpriteGroups GetByIndex(int index)
            {
                switch (index)
                {
                    case 0: { return K.SpriteGroups.None; }

                    case 1: { return K.SpriteGroups.Common; }

                    case 2: { return K.SpriteGroups.Crew; }

                    case 3: { return K.SpriteGroups.End; }
                }

                return K.SpriteGroups.None;
            }
        }
    }
}
