/*
 * Lazily built lookup tables of formatted numbers, decimal and base-1000 digit extraction and
 * replacement, and bit flags numbered from 1, with int and long overloads that mostly share their
 * rules. Tables are built on first read and reused; callers receive the shared array itself.
 */
using System;

namespace Utl {
    /// <summary>
    /// 연산에 필요한 여러 함수들.
    /// 플래그 연산
    /// 이진연산
    /// n번째 자리 숫자
    /// n개 길이의 숫자구하기
    /// </summary>
    public sealed class Number {
       
        #region Static.Var.Const 
        private static string[] _hexInts = null;

        const string HexFormat = "{0:X2}";
        const string DecFormat = "{0:D2}";
        const string FirstHpFormat = "{0}";
        const string HpFormat = "{0:D3}";
        #endregion Static.Var.Const
        #region I/O
        /// <summary>
        /// 256 two-digit uppercase hex strings indexed by value, so HexInts[171] is "AB".
        /// </summary>
        public static string[] HexInts {
            get {
                if(_hexInts == null) {
                    _hexInts = new string[256];
                    for(int i = 0; i < _hexInts.Length; i++) {
                        _hexInts[i] = Common.StringFormat(HexFormat, i);
                    }
                }
                return _hexInts;
            }
        }

        static private string[] _timeInts;
        /// <summary>
        /// Zero-padded "00" to "99", e.g. index 7 gives "07".
        /// </summary>
        static public string[] TimeInts {
            get {
                if(_timeInts == null) {
                    _timeInts = new string[100];
                    for(int i = 0; i < _timeInts.Length; i++) {
                        _timeInts[i] = Common.StringFormat(DecFormat, i);
                    }
                }
                return _timeInts;
            }
        }

        static private string[] _firstHPInts;
        /// <summary>
        /// FirstHPInts holds 0 to 999 unpadded and HPInts the same padded to three digits, so 5 is
        /// "5" in the first and "005" in the second.
        /// </summary>
        static public string[] FirstHPInts {
            get {
                if(_firstHPInts == null) {
                    _firstHPInts = new string[1000];
                    for(int i = 0; i < _firstHPInts.Length; i++) {
                        _firstHPInts[i] = Common.StringFormat(FirstHpFormat, i);
                    }
                }
                return _firstHPInts;
            }
        }

        static private string[] _hpInts;
        static public string[] HPInts {
            get {
                if(_hpInts == null) {
                    _hpInts = new string[1000];
                    for(int i = 0; i < _hpInts.Length; i++) {
                        _hpInts[i] = Common.StringFormat(HpFormat, i);
                    }
                }
                return _hpInts;
            }
        }

        /// <summary>
        /// Returns the base-1000 group at index, counting from 0 at the low end: 1234567 with index
        /// 1 is 1234567 / 1000 = 1234, then % 1000 = 234. Negative input keeps its sign, and a
        /// negative index returns 0.
        /// </summary>
        public static int HpIndexNumber(long num,int index) {
            if(index < 0) {
                return 0;
            }
            
            long number = index == 0 ? num : num / (long)Math.Pow(1000f, index);
            number %= 1000;
            
            return (int)number;
        }
        #endregion I/O

        /// <summary>
        /// Repeated multiplication, so Pow(2, 3) is 2*2*2 = 8; position 0 or below returns 1 and
        /// overflow wraps without error.
        /// </summary>
        public static long Pow(long val,int position) {
            if(position <= 0) {
                return 1;
            }
            long number = val;
            for(int i = 1; i < position; i++) {
                number *= val;                
            }            
            return number;
        }

         //////////////////////////////////////////////////////////////////////
        #region Long Flag
        // true, position 1 부터
        public static bool IsFlagTrue(long dest,int position) {
            // Position 1 tests value 1; position 64 gives Pow(2, 63), which wraps to
            // long.MinValue, the sign bit, so all 64 bits are reachable. Position 0 or less tests
            // bit 1, like position 1.
            long val = Number.Pow(2, position-1);
            bool is_true = (dest & val) != 0;
            return is_true;
        }
        public static long AddFlag(long dest, int position) {
            // This uses 2^(position-1), so position 3 ORs in 4.
            long val = Number.Pow(2, position-1);
            long result = dest | val;
            return result;
        }
        public static long RemoveFlag(long dest,int position) {
            // Clears the bit 2^(position-1). Position 3 clears the value 4.
            long val = Number.Pow(2, position-1);
            long result = dest & ~val;
            return result;
        }
        #endregion Long Flag
        /////////////////////////////////////////////////////
        #region Int Flag
        // true, position 1 부터
        public static bool IsFlagTrue(int dest,int position) {
            // Unlike the long overload, position 0 here gives Math.Pow(2, -1) = 0.5, which
            // truncates to 0, so the test is false and Add and Remove leave dest unchanged.
            int val = (int)Math.Pow(2, position-1);
            bool is_true = (dest & val) != 0;
            return is_true;
        }
        public static int AddFlag(int dest, int position) {
            int val = (int)Math.Pow(2, position-1);
            int result = dest | val;
            return result;
        }
        public static int RemoveFlag(int dest,int position) {
            int val = (int)Math.Pow(2, position-1);
            int result = dest & ~val;
            return result;
        }
        #endregion Int Flag
        /////////////////////////////////////////////////////
        #region Int
        // N은 1부터, 1의자리 = 1, 10의 자리 =2, 
        // 677에서 3번째 N은 6... 
        public static int NPositionNumber(int num,int position) {
            if(position < 1) {
                return 0;
            }

            int number = position == 1 ? num : num / (int)Math.Pow(10f, position-1);
            number %= 10;
     
            return number;
        }
        // 90에서 position 2 번째를 5로 바꾸면 ... 50
        // 280 에서 position 2번째를 3으로 바꾸면... 230....
        public static int MakeNPositionNumber(int num,int position,int set_value) {
            if(set_value < 0 || set_value > 9 || position < 1) {
                return num;
            }

            // Works by adding the difference: 280, position 2, value 3 reads old 8, so 3 - 8 = -5
            // and 280 + 10 * -5 = 230. An out-of-range value or position returns num unchanged.
            int old_value = NPositionNumber(num,position);
            set_value -= old_value;

            if(position == 1) {
                num += set_value;
                return num;
            }
            int div = (int)Math.Pow(10, position - 1);
            num += div * set_value;
            return num;
        }
        
        /// <summary>
        /// Counts powers of ten not above num: 677 passes 1, 10 and 100, so the result is 3. Zero
        /// and negatives return 0.
        /// </summary>
        public static int NumberLength(int num) {
            int count = 1;
            int i = 0;
            while(num >= count) {
                count *= 10;
                i++;
            }
            return i;
        }
        #endregion Int

        #region Long
        public static int NPositionNumber(long num,int position) {
            if(position < 1) {
                return 0;
            }

            long number = position == 1 ? num : num / (long)Math.Pow(10, position -1);
            number %= 10;
            
            return (int)number;
        }

        /// <summary>
        /// Same add-the-difference method as the int overload, with the power of ten computed
        /// through double and cast to long.
        /// </summary>
        public static long MakeNPositionNumber(long num, int position, int set_value) {
            if(set_value < 0 || set_value > 9 || position < 1) {
                return num;
            }

            int old_value = NPositionNumber(num, position);
            set_value -= old_value;

            if(position == 1) {
                num += set_value;
                return num;
            }
            long div = (long)Math.Pow(10, position - 1);
            num += div * set_value;
            return num;
        }

        public static int NumberLength(long num) {
            long count = 1L;
            int i = 0;
            while(num >= count) {
                count *= 10L;
                i++;
            }
            return i;
        }
        #endregion Long
    }
}
