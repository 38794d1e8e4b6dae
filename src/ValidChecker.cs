/*
 * Validates an object's fields and properties by reflection, using per-member rules stored as
 * static fields of a matching ValidData class. Check reads each non-null member value and picks
 * the expected rule type from that value's runtime type: array element type first, then list
 * element type, then string, then enum, and finally the TypeToValidCheckTypes table. It then loads
 * the rule with GetValidData, using the instance's full type name and the member name. A rule runs
 * only when it implements ValidTypes.ICheck and its exact type equals the chosen rule type;
 * otherwise a warning is recorded and the member is skipped.
 */
using System;
using System.Collections;

using System.Reflection;
using System.Collections.Generic;
using Utl;

public sealed class ValidChecker
{
    /// <summary>
    /// Pairs a member's runtime type with the rule type used when the branches in Check pick none;
    /// OriginalType is compared for exact equality, so subclasses or other generic arguments do not
    /// match.
    /// </summary>
    public sealed class TypeConverter
    {
        public Type OriginalType;
        public Type VaildType;

        public TypeConverter(Type originalType, Type vaildType)
        {
            OriginalType = originalType;
            VaildType = vaildType;
        }
    }

    /// <summary>
    /// Joined to a checked class's FullName to find its rule holder; for example a class with
    /// FullName "Game.Item" is looked up as "ValidData.Game.Item".
    /// </summary>
    public static readonly string ValidDataNameWithDot = "ValidData" + ".";
    /// <summary>
    /// Scanned in order and the first entry whose OriginalType equals the value's type wins, so an
    /// earlier entry hides a later one with the same OriginalType. List and array entries are
    /// reached only for element types the branches in Check do not list, such as DateTime[] or
    /// List&lt;Vec2&gt;.
    /// </summary>
    private static readonly TypeConverter[] TypeToValidCheckTypes = new[]
    {
        new TypeConverter(typeof(DateTime),	                    typeof(ValidTypes.DateTimeCheck)),
        new TypeConverter(typeof(List<DateTime>),	            typeof(ValidTypes.DateTimeListCheck)),
        new TypeConverter(typeof(DateTime[]),	                typeof(ValidTypes.DateTimeArrayCheck)),
        new TypeConverter(typeof(int), 		                    typeof(ValidTypes.IntCheck)),
        new TypeConverter(typeof(List<int>), 	                typeof(ValidTypes.IntListCheck)),
        new TypeConverter(typeof(int[]), 		                typeof(ValidTypes.IntArrayCheck)),
        new TypeConverter(typeof(List<int>),                    typeof(ValidTypes.InventoryListCheck)),
        new TypeConverter(typeof(long), 		                typeof(ValidTypes.LongCheck)),
        new TypeConverter(typeof(List<long>), 	                typeof(ValidTypes.LongListCheck)),
        new TypeConverter(typeof(long[]), 		                typeof(ValidTypes.LongArrayCheck)),
        new TypeConverter(typeof(float),	 	                typeof(ValidTypes.FloatCheck)),
        new TypeConverter(typeof(List<float>), 	                typeof(ValidTypes.FloatListCheck)),
        new TypeConverter(typeof(float[]), 	                    typeof(ValidTypes.FloatArrayCheck)),
        new TypeConverter(typeof(bool), 		                typeof(ValidTypes.BoolCheck)),
        new TypeConverter(typeof(List<bool>),	                typeof(ValidTypes.BoolListCheck)),
        new TypeConverter(typeof(bool[]),		                typeof(ValidTypes.BoolArrayCheck)),
        // 공통 메세지에서는 다르게 처리한다. Vec2일 경우 Float의 옵저버를 등록해도 찍히는 텍스트는 Vec2로 찍히게 된다.
        new TypeConverter(typeof(T.Maths.Vec2),                 typeof(ValidTypes.FloatCheck)),
        new TypeConverter(typeof(List<T.Maths.Vec2>),           typeof(ValidTypes.FloatListCheck)),
        new TypeConverter(typeof(T.Maths.Vec2[]),               typeof(ValidTypes.FloatArrayCheck)),
    };

    public ValidChecker()
    {
    }

    /// <summary>
    /// Returns the value of the static field named memberName on the type "ValidData." +
    /// fullClassName, or null when that type cannot be resolved or has no such field; public and
    /// non-public fields are both searched.
    /// </summary>
    public static object GetValidData(string fullClassName, string memberName)
    {
        var type = Type.GetType(ValidDataNameWithDot + fullClassName);
        if (type == null)
        {
            return null;
        }

        var fields = type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        foreach (var field in fields)
        {
            if (field.Name == memberName)
            {
                // The field is static, so no target object is passed; a field holding null also
                // yields null, which Check treats the same as a missing rule.
                return field.GetValue(null);
            }
        }

        return null;
    }

    /// <summary>
    /// checkInstance must not be null, since GetType is called on it. Returns a result holding
    /// warnings for members that could not be checked; when a rule fails, that rule's result is
    /// returned instead, with the earlier warnings added.
    /// </summary>
    public static ValidTypes.Result Check<Ty>(Ty checkInstance, string instanceName) where Ty : class
    {
        var finalResult = new ValidTypes.Result();

        // 클래스 내부의 FieldInfo, PropertyInfo를 가져온다.
        var fieldInfos = checkInstance.GetType().GetFields(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
        var propertyInfos = checkInstance.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);

        // Fields come before properties in this list, so they are checked first, and the first
        // failing member in that order ends the run.
        var memberInfos = new List<MemberInfo>();
        memberInfos.AddRange(fieldInfos);
        memberInfos.AddRange(propertyInfos);

        for (int memberInfoIndex = 0; memberInfoIndex < memberInfos.Count; ++memberInfoIndex)
        {
            var memberInfo = memberInfos[memberInfoIndex];

            var memberProxy = Utl.Reflection.GetValue(memberInfo, checkInstance);

            // A null value is skipped with no warning, because the rule type can only be chosen
            // from a runtime type.
            if (memberProxy == null)
                continue;

            var memberProxyType = memberProxy.GetType();

            // 1. Array 타입 체크
            // Array라면 Enum이나 IEnumerable보다 먼저 체크해야 한다.
            Type checkType = null;
            // Arrays also implement IList, so this test must come before the list branch or every
            // array would be handled as a list.
            if (Melvania.CSharp.BaseType(memberProxyType) == typeof(Array))
            {
                // The element type picks the rule. An element type not listed here
                // leaves checkType null, and the table below is tried.
                var genericType = memberProxyType.GetElementType();

                if (genericType == typeof(string))
                    checkType = typeof(ValidTypes.StringArrayCheck);
                else if (genericType == typeof(bool))
                    checkType = typeof(ValidTypes.BoolArrayCheck);
                else if (genericType == typeof(int))
                    checkType = typeof(ValidTypes.IntArrayCheck);
                else if (genericType == typeof(long))
                    checkType = typeof(ValidTypes.LongArrayCheck);
                else if (genericType == typeof(float))
                    checkType = typeof(ValidTypes.FloatArrayCheck);
                else if (typeof(T.IBsData).IsAssignableFrom(genericType))
                    checkType = typeof(ValidTypes.ObjectArrayCheck);
                else if (Melvania.CSharp.BaseType(genericType) == typeof(Enum))
                    checkType = typeof(ValidTypes.EnumArrayCheck);
            }
            // 2. IList(List) 타입 체크
            else if (memberProxy is IList)
            {
                // A non-generic list leaves checkType null, and since the table holds no
                // non-generic list type, it ends in the missing-rule-type warning.
                if (Melvania.CSharp.IsGenericType(memberProxyType))
                {
                    // For a List<T> the first generic argument is the element type; for example
                    // List<Vec2> matches no branch here and the table then resolves it to
                    // FloatListCheck.
                    var genericType = memberProxyType.GetGenericArguments()[0];

                    if (genericType == typeof(string))
                        checkType = typeof(ValidTypes.StringListCheck);
                    else if (genericType == typeof(bool))
                        checkType = typeof(ValidTypes.BoolListCheck);
                    else if (genericType == typeof(int))
                        checkType = typeof(ValidTypes.IntListCheck);
                    else if (genericType == typeof(long))
                        checkType = typeof(ValidTypes.LongListCheck);
                    else if (genericType == typeof(float))
                        checkType = typeof(ValidTypes.FloatListCheck);
                    else if (typeof(T.IBsData).IsAssignableFrom(genericType))
                        checkType = typeof(ValidTypes.ObjectListCheck);
                    else if (Melvania.CSharp.BaseType(genericType) == typeof(Enum))
                        checkType = typeof(ValidTypes.EnumListCheck);
                }
            }
            // 3. 기본 타입 체크.
            else if (memberProxyType == typeof(string))
            {
                checkType = typeof(ValidTypes.StringCheck);
            }
            // 4. Enum 타입 체크
            else if (Melvania.CSharp.BaseType(memberProxyType) == typeof(Enum))
            {
                checkType = typeof(ValidTypes.EnumCheck);
            }

            // 5. TypeConverter로 체크할 수 있는 지 확인한다.
            if (checkType == null)
            {
                // Example: a Vec2 value passes none of the branches above and the table maps it to
                // FloatCheck, so its rule in ValidData must be a FloatCheck instance.
                foreach (var typeToValidCheckType in TypeToValidCheckTypes)
                {
                    if (typeToValidCheckType.OriginalType == memberProxyType)
                    {
                        checkType = typeToValidCheckType.VaildType;
                        break;
                    }
                }
            }

            // 6. 최종 체크가 가능한 체크 타입인지를 확인한다.
            if (checkType == null)
            {
                finalResult.AddWarning(Utl.Common.StringFormat("{0}의 {1}의 타입 {2}의 적당한 ValidCheckType이 존재하지 않는다.", instanceName, memberInfo.Name, memberProxyType.Name));
                continue;
            }

            // 7. memberInfo에 ValidData를 얻는다.
            var validDataRaw = GetValidData(checkInstance.GetType().FullName, memberInfo.Name);
            // The rule is looked up by the runtime class's FullName, not by Ty, so an instance of
            // a derived class needs its own ValidData holder.
            if (validDataRaw == null)
            {
                finalResult.AddWarning(Utl.Common.StringFormat("{0}의 {1}의 ValidCheckData가 없다.", instanceName, memberInfo.Name, memberProxyType.Name));
                continue;
            }

            // 8. 타입 체크가 가능한지 확인한다.
            var validData = validDataRaw as ValidTypes.ICheck;
            // Exact type equality is required, so a rule whose class derives from checkType is
            // rejected as well.
            if (validData == null
                // 타입이 다를 경우 처리할 수 없다.
                || validData.GetType() != checkType)
            {
                // 항상 체크할 공통 Type과 실제 Type을 보여준다.
                finalResult.AddWarning(Utl.Common.StringFormat("{0}의 {1}의 타입({2})은 이어야 한다. 하지만 실제 타입은 ({3})이다", instanceName, memberInfo.Name, checkType.Name, memberProxyType.Name));
                continue;
            }

            // Stops once the accumulated result reports a non-success code; remaining members stay
            // unchecked and finalResult is returned as is.
            if (finalResult.ErrorCode != ValidTypes.ErrorCode.Success)
                break;

            // 9. 체크한다.
            var result = validData.Check(memberProxy, instanceName, memberInfo.Name);
            // On the first failing rule, warnings from earlier members are merged into that rule's
            // result and it is returned at once, so later members are not checked.
            if (result.ErrorCode != ValidTypes.ErrorCode.Success)
            {
                result.AddWarnings(finalResult.Warnings);
                return result;
            }
            // A passing rule's warnings still carry into the final result.
            finalResult.AddWarnings(result.Warnings);
        }

        return finalResult;
    }
}
