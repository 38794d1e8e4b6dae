/*
 * Numeric helpers: clamping for int, float and double, and reading or overwriting one decimal
 * digit of an int by its position counted from the right, starting at 1.
 */
namespace Melvania
{
    public sealed class Math
    {
        //============================================================
        // Clamp
        //============================================================
        public static int Clamp(
            int value,
            int min,
            int max)
        {
            // Values equal to min or max fall through and come back unchanged; if min is greater
            // than max, anything below min yields min and anything else above max yields max.
            if (value < min)
            {
                return min;
            }
            else if (value > max)
            {
                return max;
            }

            return value;
        }

        /// <summary>
        /// Returns the smaller of value and min, so the second argument acts as an upper cap.
        /// </summary>
        public static int Min(
            int value,
            int min)
        {
            value = (value > min) ? min : value;
            return value;
        }

        /// <summary>
        /// Returns the larger of value and max, so the second argument acts as a lower floor.
        /// </summary>
        public static int Max(
            int value,
            int max)
        {
            value = (value < max) ? max : value;
            return value;
        }

        public static float Clamp(
            float value,
            float min,
            float max)
        {
            if (value < min)
            {
                return min;
            }
            else if (value > max)
            {
                return max;
            }

            return value;
        }

        public static float Min(
            float value,
            float min)
        {
            value = (value > min) ? min : value;
            return value;
        }

        public static float Max(
            float value,
            float max)
        {
            value = (value < max) ? max : value;
            return value;
        }

        public static double Clamp(
            double value,
            double min,
            double max)
        {
            if (value < min)
            {
                return min;
            }
            else if (value > max)
            {
                return max;
            }

            return value;
        }

        public static double Min(
            double value,
            double min)
        {
            value = (value > min) ? min : value;
            return value;
        }

        public static double Max(
            double value,
            double max)
        {
            value = (value < max) ? max : value;
            return value;
        }

        //============================================================
        // 숫자 쪼개기
        //============================================================
        public static int NPositionNumber(int num, int position)
        {
            if (position < 1)
            {
                return 0;
            }

            // Shifts the wanted digit into the ones place and keeps only it: num 4721 with
            // position 2 becomes 472, then 2. Position 1 skips the division.
            var calcNum = (position == 1) ? num : num / (int)System.Math.Pow(10, (position - 1));
            calcNum = calcNum % 10;

            return calcNum;
        }

        public static int MakeNPositionNumber(int num, int position, int set_value)
        {
            // Only a single digit 0-9 at a position of 1 or more is written; any other request
            // returns num unchanged.
            if (set_value < 0 || set_value > 9 || position < 1)
            {
                return num;
            }

            var check_value = NPositionNumber(num, position);
            // set_value becomes the difference from the current digit, so adding it scaled by the
            // position's power of ten swaps that digit while leaving the others alone. Example:
            // num 4721, position 3, set_value 5: current digit 7, difference -2, 4721 + 100 * -2 =
            // 4521.
            set_value -= check_value;

            if (position == 1)
            {
                num += set_value;

                return num;
            }

            var temp = (int)System.Math.Pow(10, (position - 1));
            num += (temp * set_value);		// 기존 숫자에 position까지 값을 더한다

            return num;
        }
    }
}
