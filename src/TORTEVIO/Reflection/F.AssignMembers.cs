/*
 * Copies member values onto an existing object by reflection. The source is either a JSON token
 * keyed by member name or another object of exactly the same runtime type. Each combined method
 * assigns properties first and then fields. A JSON array is never assigned directly: the member's
 * existing collection is cleared and refilled through its Clear and Add methods, so that member
 * must already hold such an instance. GetPropertyName returns a member's name from a lambda body.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace TORTEVIO.Reflection
{
    public static partial class F
    {
        public static string GetPropertyName<T>(Expression<Func<T>> propertyLambda)
        {
            // Only a lambda whose body is a plain member access gives a MemberExpression. For
            // example, () => obj.Prop.ToString() has a method call as its body, so it throws.
            MemberExpression me = propertyLambda.Body as MemberExpression;

            if (me == null)
            {
                throw new ArgumentException("You must pass a lambda of the form: '() => Class.Property' or '() => object.Property'");
            }

            return me.Member.Name;
        }
        public static void AssignMemberValuesByJsonObject(object lhs, JToken rhs, BindingFlags bindingAttr = BindingFlags.Public | BindingFlags.Instance)
        {
            AssignPropertiesByJsonObject(lhs, rhs, bindingAttr);
            AssignFieldsByJsonObject(lhs, rhs, bindingAttr);
        }
        public static void AssignMemberValues(object lhs, object rhs, BindingFlags bindingAttr = BindingFlags.Public | BindingFlags.Instance)
        {
            AssignProperties(lhs, rhs, bindingAttr);
            AssignFields(lhs, rhs, bindingAttr);
        }

        public static void AssignPropertiesByJsonObject(object lhs, JToken rhs, BindingFlags bindingAttr = BindingFlags.Public | BindingFlags.Instance)
        {
            if (lhs == null || rhs == null)
            {
                return;
            }

            var lhsType = lhs.GetType();
            var allProp = lhsType.GetProperties(bindingAttr);

            foreach (var info in allProp)
            {

                // The token is indexed by the exact property name, and a key that is missing gives
                // null, so that property is left unchanged.
                var token= rhs[info.Name];

                if (null==token)
                {
                    continue;
                }

                // Only a nested JSON object is converted to the declared property type. Scalars
                // and arrays are converted to plain object.
                var value = token is JObject ? token.ToObject(info.PropertyType) : token.ToObject(typeof(object));

                //리스트가 아닐경우
                if (!(token is JArray))
                {
                    info.SetValue(lhs, value, null);
                }
                else
                {
                    var jarr = token as JArray;
                    // The collection instance already on the target is reused and refilled, so
                    // other references to it see the new contents.
                    var toObj=info.GetValue(lhs, null);

                    toObj.GetType().GetMethod("Clear").Invoke(toObj,null);

                    var method = toObj.GetType().GetMethod("Add");

                    foreach (var item in jarr)
                    {
                            // A nested array becomes a List<string> of each element's text. For
                            // example, the element [1,2] is added as a list holding "1" and "2".
                            if (item.GetType()==typeof(JArray))
                        {
                            var jArr = item as JArray;
                            var values = new List<string>();

                            for (int i = 0; i < jArr.Count; ++i)
                            {
                                var jv = jArr[i] as JValue;
                                var v = jv.ToString();

                                values.Add(v);
                            }

                            method.Invoke(toObj, new object[] { values });
                        }
                        else
                        {
                            var toItem = item.ToObject(typeof(object));
                            method.Invoke(toObj, new object[] { toItem });

                        }
                     
                    }

                    
                }
            }
        }

        public static void AssignFieldsByJsonObject(object lhs, JToken rhs, BindingFlags bindingAttr = BindingFlags.Public | BindingFlags.Instance)
        {
            if (lhs == null || rhs == null)
            {
                return;
            }

            var lhsType = lhs.GetType();
            var allProp = lhsType.GetFields(bindingAttr);

            foreach (var info in allProp)
            {
                var token = rhs[info.Name];

                if (null == token)
                {
                    continue;
                }

                var value = token is JObject ? token.ToObject(info.FieldType) : token.ToObject(typeof(object));

                //리스트가 아닐경우
                if (!(token is JArray))
                {
                    info.SetValue(lhs, value);
                }
                else
                {
                    var jarr = token as JArray;

                    // Unlike the property version, every array element here, nested arrays
                    // included, goes through ToObject(typeof(object)) before Add.
                    var toObj = info.GetValue(lhs);

                    toObj.GetType().GetMethod("Clear").Invoke(toObj, null);

                    var method = toObj.GetType().GetMethod("Add");

                    foreach (var item in jarr)
                    {
                        var toItem = item.ToObject(typeof(object));
                        method.Invoke(toObj, new object[] { toItem });
                    }
                }
            }
        }

        public static void AssignProperties(object lhs, object rhs, BindingFlags bindingAttr = BindingFlags.Public | BindingFlags.Instance)
        {
            // Null inputs or different runtime types make this return without copying anything. A
            // subclass instance counts as a different type.
            if (lhs == null || rhs == null || lhs.GetType() != rhs.GetType())
            {
                return;
            }

            var lhsType = lhs.GetType();
            var allProp = lhsType.GetProperties(bindingAttr);

            foreach (var info in allProp)
            {
                // Read-only properties are skipped, so their values stay as they were on the
                // target.
                if (!info.CanWrite)
                {
                    continue;
                }

                var value = info.GetValue(rhs, null);

                //리스트가 아닐경우
                if (!(value is IList))
                {
                    info.SetValue(lhs, value, null);
                }
                else
                {
                    // A list value is rebuilt as a new instance of the same runtime type, which
                    // needs a public parameterless constructor. The two objects then hold separate
                    // lists that share the same items.
                    var newList= Activator.CreateInstance(value.GetType()) as IList;

                    foreach (var item in value as IList)
                    {
                        newList.Add(item);
                    }

                    info.SetValue(lhs, newList, null);
                }


            }
        }

        public static void AssignFields(object lhs, object rhs, BindingFlags bindingAttr = BindingFlags.Public | BindingFlags.Instance)
        {
            if (lhs == null || rhs == null || lhs.GetType() != rhs.GetType())
            {
                return;
            }

            var lhsType = lhs.GetType();
            var allFields = lhsType.GetFields(bindingAttr);

            foreach (var info in allFields)
            {
                // Fields are copied as they are, with no list rebuilding, so a reference-type
                // field ends up pointing at the same object on both sides.
                var value = info.GetValue(rhs);
                info.SetValue(lhs, value);
            }
        }




    }
}
