/*
 * Validates configured values against per-type rules: each ICheck subclass tests one value, or a
 * List or array of them, and returns a Result with an ErrorCode, a failure reason and optional
 * warnings. Scalar checks do their work in CheckWithIndex, which their Check calls with the
 * default index. List and Array subclasses override Check to reject a null or over-long container,
 * then run the inherited CheckWithIndex on each element with its position, stopping at the first
 * failure. An index of int.MinValue marks a value outside any container. Enum checks cache their
 * valid members on first use, so an instance keeps state across calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Utl;

/// <summary>
/// 타입별 상수 체크 클래스
/// 예제1.기본 타입 체크
/// using static ValidTypes;
/// av.KeyNormal.Value = new IntCheck { MinValue = 1, MaxValue = 5 };
/// 예제2.컨테이너 원소 타입 체크
/// av.KeyDictionary.Value = new IntListCheck { MinValue = 1, MaxValue = 5 };
/// </summary>
public sealed class ValidTypes
{
    /// <summary>
    /// Outcome of one check. The parameterless constructor gives a success with Reason and Warnings
    /// both null; a result becomes a failure only through the reason-taking constructor or
    /// SetErrorReason.
    /// </summary>
    public sealed class Result
    {
        /// <summary>
        /// Callers compare this with Success to decide whether to stop; Fail is the only other
        /// value ErrorCode defines.
        /// </summary>
        public ErrorCode ErrorCode = ErrorCode.Success;
        public string Reason;
        /// <summary>
        /// Stays null until the first AddWarning, so readers must null-check it; adding warnings
        /// never changes ErrorCode.
        /// </summary>
        public List<string> Warnings;

        public Result()
        {
        }

        /// <summary>
        /// Shortcut for a failed result; every failure the checks below produce is built through
        /// this constructor.
        /// </summary>
        public Result(string reason)
        {
            ErrorCode = ErrorCode.Fail;
            this.Reason = reason;
        }

        /// <summary>
        /// Creates the list on first use and appends in call order; duplicate texts are kept.
        /// </summary>
        public void AddWarning(string warning)
        {
            if (Warnings == null)
            {
                Warnings = new List<string>();
            }
            this.Warnings.Add(warning);
        }
        /// <summary>
        /// Turns an existing result into a failure; a second call overwrites the earlier reason
        /// rather than joining them.
        /// </summary>
        public void SetErrorReason(string reason)
        {
            ErrorCode = ErrorCode.Fail;
            this.Reason = reason;
        }

        /// <summary>
        /// A null list is ignored; otherwise each entry goes through AddWarning in order, so the
        /// lazy list creation still applies.
        /// </summary>
        public void AddWarnings(List<string> warnings)
        {
            if (warnings == null)
            {
                return;
            }
            for (int i = 0; i < warnings.Count; i++)
            {
                AddWarning(warnings[i]);
            }
        }
    }
    /// <summary>
    /// Base for every rule. Check receives the whole field value; CheckWithIndex validates a single
    /// value, with arrayIndex set to its position when it comes from a container and left at
    /// int.MinValue otherwise.
    /// </summary>
    public abstract class ICheck
    {
        public abstract Result Check(object value, string className, string displayName);

        public virtual Result CheckWithIndex(object value, string className, string displayName, int arrayIndex = int.MinValue)
        {
            // Subclasses that do not override this report a failure here instead of passing.
            return new Result("정의 되지 않았다");
        }
    }

    /// <summary>
    /// Accepts any value: both methods return a success without reading the input, so the bool
    /// container checks below test only null and length.
    /// </summary>
    public class BoolCheck : ICheck
    {
        public override Result Check(object value, string className, string displayName)
        {
            return new Result();
        }
        public override Result CheckWithIndex(object value, string className, string displayName, int arrayIndex = int.MinValue)
        {
            return new Result();
        }
    }

    public sealed class BoolListCheck : BoolCheck
    {
        /// <summary>
        /// Largest accepted element count, inclusive: with EndLength 3 a list of 3 passes and a
        /// list of 4 fails. The default int.MaxValue sets no limit.
        /// </summary>
        public int EndLength = int.MaxValue;

        public override Result Check(object valueRaw, string className, string displayName)
        {
            // The as cast turns anything that is not a List<bool>, a bool[] included, into null,
            // so a wrong container type gets the same null message.
            var value = valueRaw as List<bool>;
            if (value == null)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}는 null 입니다", className, displayName));
            }
            // The length test runs before any element is looked at, so an over-long list reports
            // its length even when its elements would also fail.
            if (value.Count > EndLength)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}의 컨테이너 길이({2})은 최대 길이({3}) 보다 같거나 큽니다.", className, displayName, value.Count, EndLength));
            }
            for (int i = 0; i < value.Count; i++)
            {
                var result = CheckWithIndex(value[i], className, displayName, i);
                if (result.ErrorCode != ErrorCode.Success)
                {
                    return result;
                }
            }
            return new Result();
        }


    }

    /// <summary>
    /// Array counterpart of BoolListCheck; a List&lt;bool&gt; passed here fails as null for the
    /// same reason.
    /// </summary>
    public sealed class BoolArrayCheck : BoolCheck
    {
        public int EndLength = int.MaxValue;

        public override Result Check(object valueRaw, string className, string displayName)
        {
            var value = valueRaw as bool[];
            if (value == null)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}는 null 입니다", className, displayName));
            }
            if (value.Length > EndLength)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}의 컨테이너 길이({2})은 최대 길이({3}) 보다 같거나 큽니다.", className, displayName, value.Length, EndLength));
            }
            for (int i = 0; i < value.Length; i++)
            {
                var result = CheckWithIndex(value[i], className, displayName, i);
                if (result.ErrorCode != ErrorCode.Success)
                {
                    return result;
                }
            }
            return new Result();
        }
    }

    /// <summary>
    /// Inclusive range check for int values; since the defaults cover the whole int range, an
    /// instance whose bounds are not set accepts every int.
    /// </summary>
    public class IntCheck : ICheck
    {
        public int MinValue = int.MinValue;
        public int MaxValue = int.MaxValue;

        public override Result CheckWithIndex(object valueRaw, string className, string displayName, int arrayIndex = int.MinValue)
        {
            // Unboxing needs a boxed int exactly: null throws NullReferenceException and a boxed
            // long or short throws InvalidCastException, so callers must pass the field's own
            // type.
            var value = (int)valueRaw;
            if (value < MinValue || value > MaxValue)
            {
                // Example: arrayIndex 2 gives "[2]" right after the display name; the default
                // int.MinValue gives an empty suffix.
                string itemIndex = arrayIndex == int.MinValue ? string.Empty : "[" + arrayIndex + "]";
                // With MinValue 1 and MaxValue 5, a value of 0 takes this branch and 7 takes the
                // next one; 1 and 5 themselves pass because both bounds are inclusive.
                if (value < MinValue)
                {
                    return new Result(Utl.Common.StringFormat("{0}의 {1}{2}의 값 ({3})은 최소 값({4}) 보다 작습니다.", className, displayName, itemIndex, value, MinValue));
                }
                else
                if (value > MaxValue)
                {
                    return new Result(Utl.Common.StringFormat("{0}의 {1}{2}의 값 ({3})은 최대 값({4}) 보다 큽니다.", className, displayName, itemIndex, value, MaxValue));
                }
            }
            return new Result();
        }

        /// <summary>
        /// A single field has no position, so the default index keeps the suffix out of the
        /// message.
        /// </summary>
        public override Result Check(object value, string className, string displayName)
        {
            return CheckWithIndex(value, className, displayName);
        }
    }

    /// <summary>
    /// Left unsealed so InventoryListCheck can build on it; each element is passed boxed as an int
    /// and checked against the inherited MinValue and MaxValue.
    /// </summary>
    public class IntListCheck : IntCheck
    {
        public int EndLength = int.MaxValue;

        public override Result Check(object valueRaw, string className, string displayName)
        {
            // Only List<int> gets past this cast; an int[] needs IntArrayCheck.
            var value = valueRaw as List<int>;
            if (value == null)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}는 null 입니다", className, displayName));
            }
            if (value.Count > EndLength)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}의 컨테이너 길이({2})은 최대 길이({3}) 보다 같거나 큽니다.", className, displayName, value.Count, EndLength));
            }
            // Example: MinValue 1, MaxValue 5 and the list {3, 9, 0} fail at index 1 with the
            // maximum message; the 0 at index 2 is never examined.
            for (int i = 0; i < value.Count; i++)
            {
                var result = CheckWithIndex(value[i], className, displayName, i);
                if (result.ErrorCode != ErrorCode.Success)
                {
                    return result;
                }
            }
            return new Result();
        }
    }

    /// <summary>
    /// Same steps as IntListCheck for int[]; its elements reach CheckWithIndex as boxed ints, so
    /// the unboxing there succeeds.
    /// </summary>
    public sealed class IntArrayCheck : IntCheck
    {
        public int EndLength = int.MaxValue;

        public override Result Check(object valueRaw, string className, string displayName)
        {
            var value = valueRaw as int[];
            if (value == null)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}는 null 입니다", className, displayName));
            }
            if (value.Length > EndLength)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}의 컨테이너 길이({2})은 최대 길이({3}) 보다 같거나 큽니다.", className, displayName, value.Length, EndLength));
            }
            for (int i = 0; i < value.Length; i++)
            {
                var result = CheckWithIndex(value[i], className, displayName, i);
                if (result.ErrorCode != ErrorCode.Success)
                {
                    return result;
                }
            }
            return new Result();
        }
    }

    /// <summary>
    /// Adds enum membership testing through IsValid while inheriting Check from IntListCheck, so
    /// Check still validates only int ranges and does not call IsValid.
    /// </summary>
    public sealed class InventoryListCheck : IntListCheck
    {
        /// <summary>
        /// Members to drop from the valid set; read only while the set is built, so later changes
        /// have no effect on an existing cache.
        /// </summary>
        public Enum[] InvalidEnums;

        /// <summary>
        /// Null until the first IsValid call, then reused; it holds the members of the enum type
        /// first passed in.
        /// </summary>
        List<Enum> _validEnums;

        void MakeValidEnum(object valueRaw)
        {
            // Enum.GetValues on the value's runtime type lists every declared member, so the value
            // passed in must be an enum.
            _validEnums = System.Linq.Enumerable.Cast<Enum>(Enum.GetValues(valueRaw.GetType())).ToList();

            if (InvalidEnums != null)
            {
                // i advances only when a member is kept, because RemoveAt shifts the next member
                // into slot i. Example: members A, B, C with InvalidEnums {B}: A is kept and i
                // becomes 1, B is removed and C moves into slot 1, C is kept, leaving {A, C}.
                for (int i = 0; i < _validEnums.Count;)
                {
                    var isInvalid = false;
                    for (int j = 0; j < InvalidEnums.Length; j++)
                    {
                        var e = InvalidEnums[j];
                        // Equals on boxed enums needs the same enum type and the same value, so an
                        // entry of another enum type with an equal number removes nothing.
                        isInvalid = e.Equals(_validEnums[i]);
                        if (isInvalid)
                        {
                            break;
                        }
                    }
                    if (isInvalid)
                    {
                        _validEnums.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
            }
        }

        public bool IsValid(Enum e)
        {
            // Builds _validEnums from the type of the first value passed in, if not built yet.
            if (_validEnums == null)
            {
                MakeValidEnum(e);
            }
            for (int i = 0; i < _validEnums.Count; i++)
            {
                // Membership is decided by integer value, not by type: once the cache is built,
                // any enum value whose number equals a cached member's number matches. An
                // underlying value outside the int range makes Convert.ToInt32 throw
                // OverflowException.
                if (Convert.ToInt32(e) == Convert.ToInt32(_validEnums[i]))
                {
                    return true;
                }
            }
            // Also reached for every input when InvalidEnums removed all members, since the cache
            // is then empty.
            return false;
        }
    }

    /// <summary>
    /// Same inclusive range rule as IntCheck over long values; CheckWithIndex unboxes a long, so a
    /// boxed int throws InvalidCastException.
    /// </summary>
    public class LongCheck : ICheck
    {
        public long MinValue = long.MinValue;
        public long MaxValue = long.MaxValue;

        public override Result CheckWithIndex(object valueRaw, string className, string displayName, int arrayIndex = int.MinValue)
        {
            var value = (long)valueRaw;
            if (value < MinValue || value > MaxValue)
            {
                string itemIndex = arrayIndex == int.MinValue ? string.Empty : "[" + arrayIndex + "]";
                if (value < MinValue)
                {
                    return new Result(Utl.Common.StringFormat("{0}의 {1}{2}의 값 ({3})은 최소 값({4}) 보다 작습니다.", className, displayName, itemIndex, value, MinValue));
                }
                else
                if (value > MaxValue)
                {
                    return new Result(Utl.Common.StringFormat("{0}의 {1}{2}의 값 ({3})은 최대 값({4}) 보다 큽니다.", className, displayName, itemIndex, value, MaxValue));
                }
            }
            return new Result();
        }
        public override Result Check(object value, string className, string displayName)
        {
            return CheckWithIndex(value, className, displayName);
        }
    }
    /// <summary>
    /// Elements of a List&lt;long&gt; arrive boxed as long, matching the unboxing in
    /// CheckWithIndex.
    /// </summary>
    public sealed class LongListCheck : LongCheck
    {
        public int EndLength = int.MaxValue;

        public override Result Check(object valueRaw, string className, string displayName)
        {
            var value = valueRaw as List<long>;
            if (value == null)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}는 null 입니다", className, displayName));
            }
            if (value.Count > EndLength)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}의 컨테이너 길이({2})은 최대 길이({3}) 보다 같거나 큽니다.", className, displayName, value.Count, EndLength));
            }
            for (int i = 0; i < value.Count; i++)
            {
                var result = CheckWithIndex(value[i], className, displayName, i);
                if (result.ErrorCode != ErrorCode.Success)
                {
                    return result;
                }
            }
            return new Result();
        }


    }

    /// <summary>
    /// long[] counterpart of LongListCheck, with the same null, length and per-element steps.
    /// </summary>
    public sealed class LongArrayCheck : LongCheck
    {
        public int EndLength = int.MaxValue;

        public override Result Check(object valueRaw, string className, string displayName)
        {
            var value = valueRaw as long[];
            if (value == null)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}는 null 입니다", className, displayName));
            }
            if (value.Length > EndLength)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}의 컨테이너 길이({2})은 최대 길이({3}) 보다 같거나 큽니다.", className, displayName, value.Length, EndLength));
            }
            for (int i = 0; i < value.Length; i++)
            {
                var result = CheckWithIndex(value[i], className, displayName, i);
                if (result.ErrorCode != ErrorCode.Success)
                {
                    return result;
                }
            }
            return new Result();
        }
    }


    /// <summary>
    /// Inclusive range check for float. float.MinValue is the most negative finite float, so the
    /// defaults accept every finite value while both infinities fall outside; NaN compares false
    /// against both bounds and passes.
    /// </summary>
    public class FloatCheck : ICheck
    {
        public float MinValue = float.MinValue;
        public float MaxValue = float.MaxValue;

        public override Result CheckWithIndex(object valueRaw, string className, string displayName, int arrayIndex = int.MinValue)
        {
            // A boxed double does not unbox to float and throws InvalidCastException.
            var value = (float)valueRaw;
            if (value < MinValue || value > MaxValue)
            {
                string itemIndex = arrayIndex == int.MinValue ? string.Empty : "[" + arrayIndex + "]";
                if (value < MinValue)
                {
                    return new Result(Utl.Common.StringFormat("{0}의 {1}{2}의 값 ({3})은 최소 값({4}) 보다 작습니다.", className, displayName, itemIndex, value, MinValue));
                }
                else
                if (value > MaxValue)
                {
                    return new Result(Utl.Common.StringFormat("{0}의 {1}{2}의 값 ({3})은 최대 값({4}) 보다 큽니다.", className, displayName, itemIndex, value, MaxValue));
                }
            }
            return new Result();
        }
        public override Result Check(object value, string className, string displayName)
        {
            return CheckWithIndex(value, className, displayName);
        }
    }
    /// <summary>
    /// List&lt;float&gt; only; a float[] fails the cast below and gets the null message.
    /// </summary>
    public sealed class FloatListCheck : FloatCheck
    {
        public int EndLength = int.MaxValue;

        public override Result Check(object valueRaw, string className, string displayName)
        {
            var value = valueRaw as List<float>;
            if (value == null)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}는 null 입니다", className, displayName));
            }
            if (value.Count > EndLength)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}의 컨테이너 길이({2})은 최대 길이({3}) 보다 같거나 큽니다.", className, displayName, value.Count, EndLength));
            }
            for (int i = 0; i < value.Count; i++)
            {
                var result = CheckWithIndex(value[i], className, displayName, i);
                if (result.ErrorCode != ErrorCode.Success)
                {
                    return result;
                }
            }
            return new Result();
        }
    }
    public sealed class FloatArrayCheck : FloatCheck
    {
        public int EndLength = int.MaxValue;

        public override Result Check(object valueRaw, string className, string displayName)
        {
            var value = valueRaw as float[];
            if (value == null)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}는 null 입니다", className, displayName));
            }
            if (value.Length > EndLength)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}의 컨테이너 길이({2})은 최대 길이({3}) 보다 같거나 큽니다.", className, displayName, value.Length, EndLength));
            }
            for (int i = 0; i < value.Length; i++)
            {
                var result = CheckWithIndex(value[i], className, displayName, i);
                if (result.ErrorCode != ErrorCode.Success)
                {
                    return result;
                }
            }
            return new Result();
        }
    }

    /// <summary>
    /// Shared by Result; Success is 0 and Fail is -1, the only two values.
    /// </summary>
    public enum ErrorCode
    {
        Success = 0,
        Fail = -1,
    }
    /// <summary>
    /// Accepts enum values that are members of their enum type and not listed in InvalidEnums. The
    /// valid set is built once, either by calling MakeValidEnum with a Type or from the first
    /// non-null value CheckWithIndex sees, and is then reused for every later value.
    /// </summary>
    public class EnumCheck : ICheck
    {
        public Enum[] InvalidEnums;

        List<Enum> _validEnums;
        /// <summary>
        /// Null until the set is built; the getter hands out the cached list itself, so changes
        /// made through it change what IsValid accepts.
        /// </summary>
        public List<Enum> ValidEnums
        {
            get
            {
                return _validEnums;
            }
        }

        /// <summary>
        /// Replaces any earlier cache, so calling it again after editing InvalidEnums applies the
        /// new exclusions. type must be an enum type, or Enum.GetValues throws ArgumentException.
        /// </summary>
        public void MakeValidEnum(Type type)
        {
            _validEnums = System.Linq.Enumerable.Cast<Enum>(Enum.GetValues(type)).ToList();
            
            if (InvalidEnums != null)
            {
                // i advances only when the member is kept, since RemoveAt shifts the next member
                // into slot i.
                for (int i = 0; i < _validEnums.Count;)
                {
                    var isInvalid = false;
                    for (int j = 0; j < InvalidEnums.Length; j++)
                    {
                        var e = InvalidEnums[j];
                        isInvalid = e.Equals(_validEnums[i]);
                        if (isInvalid)
                        {
                            break;
                        }
                    }
                    if (isInvalid)
                    {
                        _validEnums.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
            }
        }
        /// <summary>
        /// Requires the cache to exist, built by MakeValidEnum or by an earlier CheckWithIndex with
        /// a non-null value; otherwise reading _validEnums.Count throws NullReferenceException.
        /// Matching is by integer value, as in InventoryListCheck.IsValid.
        /// </summary>
        public bool IsValid(Enum e)
        {
            for (int i = 0; i < _validEnums.Count; i++)
            {
                if (Convert.ToInt32(e) == Convert.ToInt32(_validEnums[i]))
                {
                    return true;
                }
            }
            return false;
        }
        public override Result CheckWithIndex(object valueRaw, string className, string displayName, int arrayIndex = int.MinValue)
        {
            // Anything that is not a boxed enum, such as a boxed int, becomes null here and gets
            // the null message.
            var value = valueRaw as Enum;
            // A null value leaves the cache unbuilt and is rejected just below, so the first
            // non-null value still decides the enum type.
            if (_validEnums == null && value != null)
            {
                MakeValidEnum(valueRaw.GetType());
            }
            if(value == null)
            {
                var itemIndex = arrayIndex == int.MinValue ? string.Empty : "[" + arrayIndex + "]";
                return new Result(Utl.Common.StringFormat("{0}의 {1}{2}는 null 입니다", className, displayName, itemIndex));
            }
            // Example: enum E { A = 0, B = 1, C = 2 } with InvalidEnums { E.B }: E.A passes, E.B
            // fails, and (E)5 fails because no cached member has the value 5.
            if (!IsValid(value))
            {
                var itemIndex = arrayIndex == int.MinValue ? string.Empty : "[" + arrayIndex + "]";
                return new Result(Utl.Common.StringFormat("{0}의 {1}{2}의 값 ({3})은 유효하지 않습니다", className, displayName, itemIndex, value));
            }
            return new Result();
        }
        public override Result Check(object value, string className, string displayName)
        {
            return CheckWithIndex(value, className, displayName);
        }
    }
    /// <summary>
    /// Accepts any IList, and arrays implement IList, so an enum array also passes the null test
    /// here. Elements come back boxed from the indexer, ready for the Enum cast in CheckWithIndex.
    /// </summary>
    public sealed class EnumListCheck : EnumCheck
    {
        public int EndLength = int.MaxValue;

        public override Result Check(object valueRaw, string className, string displayName)
        {
            var value = valueRaw as IList;
            if (value == null)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}는 null 입니다", className, displayName));
            }
            if (value.Count > EndLength)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}의 컨테이너 길이({2})은 최대 길이({3}) 보다 같거나 큽니다.", className, displayName, value.Count, EndLength));
            }
            // The first non-null element fixes the enum type of the cache for this instance and
            // for all of its later calls.
            for (int i = 0; i < value.Count; i++)
            {
                var result = CheckWithIndex(value[i], className, displayName, i);
                if (result.ErrorCode != ErrorCode.Success)
                {
                    return result;
                }
            }
            return new Result();
        }
    }
    /// <summary>
    /// Reads elements with Array.GetValue, which boxes each one; the single-index form expects a
    /// one-dimensional array.
    /// </summary>
    public sealed class EnumArrayCheck : EnumCheck
    {
        public int EndLength = int.MaxValue;

        public override Result Check(object valueRaw, string className, string displayName)
        {
            var value = valueRaw as Array;
            if (value == null)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}는 null 입니다", className, displayName));
            }
            if (value.Length > EndLength)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}의 컨테이너 길이({2})은 최대 길이({3}) 보다 같거나 큽니다.", className, displayName, value.Length, EndLength));
            }
            for (int i = 0; i < value.Length; i++)
            {
                var result = CheckWithIndex(value.GetValue(i), className, displayName, i);
                if (result.ErrorCode != ErrorCode.Success)
                {
                    return result;
                }
            }
            return new Result();
        }
    }

    /// <summary>
    /// Inclusive range check on DateTime, compared by Ticks only, so Kind is ignored: a UTC and a
    /// local time with equal ticks compare equal. Failure messages show tick counts rather than
    /// formatted dates.
    /// </summary>
    public class DateTimeCheck : ICheck
    {
        public DateTime MinValue = DateTime.MinValue;
        public DateTime MaxValue = DateTime.MaxValue;

        public override Result CheckWithIndex(object valueRaw, string className, string displayName, int arrayIndex = int.MinValue)
        {
            // Must be a boxed DateTime; null throws NullReferenceException.
            var value = (DateTime)valueRaw;
            // Equal tick counts pass, so MinValue and MaxValue themselves are accepted.
            if (value.Ticks < MinValue.Ticks || value.Ticks > MaxValue.Ticks)
            {
                string itemIndex = arrayIndex == int.MinValue ? string.Empty : "[" + arrayIndex + "]";
                if (value.Ticks < MinValue.Ticks)
                {
                    return new Result(Utl.Common.StringFormat("{0}의 {1}{2}의 값 ({3})은 최소 값({4}) 보다 작습니다.", className, displayName, itemIndex, value.Ticks, MinValue.Ticks));
                }
                else
                if (value.Ticks > MaxValue.Ticks)
                {
                    return new Result(Utl.Common.StringFormat("{0}의 {1}{2}의 값 ({3})은 최대 값({4}) 보다 큽니다.", className, displayName, itemIndex, value.Ticks, MaxValue.Ticks));
                }
            }
            return new Result();
        }
        public override Result Check(object value, string className, string displayName)
        {
            return CheckWithIndex(value, className, displayName);
        }
    }
    /// <summary>
    /// List&lt;DateTime&gt; only; each element is boxed as DateTime when passed on, matching the
    /// unboxing in CheckWithIndex.
    /// </summary>
    public sealed class DateTimeListCheck : DateTimeCheck
    {
        public int EndLength = int.MaxValue;

        public override Result Check(object valueRaw, string className, string displayName)
        {
            var value = valueRaw as List<DateTime>;
            if (value == null)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}는 null 입니다", className, displayName));
            }
            if (value.Count > EndLength)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}의 컨테이너 길이({2})은 최대 길이({3}) 보다 같거나 큽니다.", className, displayName, value.Count, EndLength));
            }
            for (int i = 0; i < value.Count; i++)
            {
                var result = CheckWithIndex(value[i], className, displayName, i);
                if (result.ErrorCode != ErrorCode.Success)
                {
                    return result;
                }
            }
            return new Result();
        }


    }

    /// <summary>
    /// DateTime[] counterpart of DateTimeListCheck, with the same null, length and per-element
    /// steps.
    /// </summary>
    public sealed class DateTimeArrayCheck : DateTimeCheck
    {
        public int EndLength = int.MaxValue;

        public override Result Check(object valueRaw, string className, string displayName)
        {
            var value = valueRaw as DateTime[];
            if (value == null)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}는 null 입니다", className, displayName));
            }
            if (value.Length > EndLength)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}의 컨테이너 길이({2})은 최대 길이({3}) 보다 같거나 큽니다.", className, displayName, value.Length, EndLength));
            }
            for (int i = 0; i < value.Length; i++)
            {
                var result = CheckWithIndex(value[i], className, displayName, i);
                if (result.ErrorCode != ErrorCode.Success)
                {
                    return result;
                }
            }
            return new Result();
        }
    }

    /// <summary>
    /// Inclusive length range for strings; the default MinLength 0 lets an empty string pass.
    /// </summary>
    public class StringCheck : ICheck
    {
        public int MinLength = 0;
        public int MaxLength = int.MaxValue;

        public override Result CheckWithIndex(object valueRaw, string className, string displayName, int arrayIndex = int.MinValue)
        {
            // The cast accepts null, but reading Length then throws NullReferenceException, so
            // values must be non-null; a non-string throws InvalidCastException.
            var value = (string)valueRaw;
            if (value.Length < MinLength || value.Length > MaxLength)
            {
                string itemIndex = arrayIndex == int.MinValue ? string.Empty : "[" + arrayIndex + "]";
                // Example: MinLength 2 and MaxLength 4: "a" fails here, "abcde" fails in the next
                // branch, and "ab" and "abcd" pass.
                if (value.Length < MinLength)
                {
                    return new Result(Utl.Common.StringFormat("{0}의 {1}{2}의 길이 ({3})는 최소 길이({4}) 보다 작습니다.", className, displayName, itemIndex, value, MinLength));
                }
                else
                if (value.Length > MaxLength)
                {
                    return new Result(Utl.Common.StringFormat("{0}의 {1}{2}의 길이 ({3})는 최대 길이({4}) 보다 큽니다.", className, displayName, itemIndex, value, MaxLength));
                }
            }
            return new Result();
        }
        public override Result Check(object value, string className, string displayName)
        {
            return CheckWithIndex(value, className, displayName);
        }
    }
    /// <summary>
    /// Every element must be a non-null string, because CheckWithIndex reads its Length.
    /// </summary>
    public sealed class StringListCheck : StringCheck
    {
        public int EndLength = int.MaxValue;

        public override Result Check(object valueRaw, string className, string displayName)
        {
            var value = valueRaw as List<string>;
            if (value == null)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}는 null 입니다", className, displayName));
            }
            if (value.Count > EndLength)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}의 컨테이너 길이({2})은 최대 길이({3}) 보다 같거나 큽니다.", className, displayName, value.Count, EndLength));
            }
            for (int i = 0; i < value.Count; i++)
            {
                var result = CheckWithIndex(value[i], className, displayName, i);
                if (result.ErrorCode != ErrorCode.Success)
                {
                    return result;
                }
            }
            return new Result();
        }
    }
    /// <summary>
    /// string[] counterpart of StringListCheck; the same non-null element rule holds.
    /// </summary>
    public sealed class StringArrayCheck : StringCheck
    {
        public int EndLength = int.MaxValue;

        public override Result Check(object valueRaw, string className, string displayName)
        {
            var value = valueRaw as string[];
            if (value == null)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}는 null 입니다", className, displayName));
            }
            if (value.Length > EndLength)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}의 컨테이너 길이({2})은 최대 길이({3}) 보다 같거나 큽니다.", className, displayName, value.Length, EndLength));
            }
            for (int i = 0; i < value.Length; i++)
            {
                var result = CheckWithIndex(value[i], className, displayName, i);
                if (result.ErrorCode != ErrorCode.Success)
                {
                    return result;
                }
            }
            return new Result();
        }
    }

    /// <summary>
    /// Accepts every value, null included, so the object container checks below test only whether
    /// the container is null and how long it is.
    /// </summary>
    public class ObjectCheck : ICheck
    {
        public override Result CheckWithIndex(object valueRaw, string className, string displayName, int arrayIndex = int.MinValue)
        {
            return new Result();
        }
        public override Result Check(object value, string className, string displayName)
        {
            return CheckWithIndex(value, className, displayName);
        }
    }
    /// <summary>
    /// Takes any IList, so lists of any element type, and arrays too, are accepted.
    /// </summary>
    public sealed class ObjectListCheck : ObjectCheck
    {
        public int EndLength = int.MaxValue;

        public override Result Check(object valueRaw, string className, string displayName)
        {
            var value = valueRaw as IList;
            if (value == null)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}는 null 입니다", className, displayName));
            }
            if (value.Count > EndLength)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}의 컨테이너 길이({2})은 최대 길이({3}) 보다 같거나 큽니다.", className, displayName, value.Count, EndLength));
            }
            for (int i = 0; i < value.Count; i++)
            {
                var result = CheckWithIndex(value[i], className, displayName, i);
                if (result.ErrorCode != ErrorCode.Success)
                {
                    return result;
                }
            }
            return new Result();
        }
    }
    /// <summary>
    /// Takes any Array whatever its element type; GetValue boxes value-type elements before they
    /// are passed on.
    /// </summary>
    public sealed class ObjectArrayCheck : ObjectCheck
    {
        public int EndLength = int.MaxValue;

        public override Result Check(object valueRaw, string className, string displayName)
        {
            var value = valueRaw as Array;
            if (value == null)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}는 null 입니다", className, displayName));
            }
            if (value.Length > EndLength)
            {
                return new Result(Utl.Common.StringFormat("{0}의 {1}의 컨테이너 길이({2})은 최대 길이({3}) 보다 같거나 큽니다.", className, displayName, value.Length, EndLength));
            }
            for (int i = 0; i < value.Length; i++)
            {
                var result = CheckWithIndex(value.GetValue(i), className, displayName, i);
                if (result.ErrorCode != ErrorCode.Success)
                {
                    return result;
                }
            }
            return new Result();
        }
    }
}
