/*
 * Reads and writes a field or property through its MemberInfo, optionally reaching one element of
 * a list or array held there. The index parameter defaults to int.MinValue, which selects the
 * whole member; any other value, including other negatives, means element access, where an
 * out-of-range index yields null on read and is ignored on write.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Collections;
using TORTEVIO.App;

namespace Utl {
    public sealed class Reflection {
        /// <summary>
        /// 리플렉션방식으로, 클래스의 필드와 프로퍼티를 한번에 가져옵니다.
        /// </summary>
        static public List<MemberInfo> GetMemberInfos(Type type, BindingFlags flag) {
            // Fields come first, then properties; the list can be passed item by item straight to
            // GetValue and SetValue.
            FieldInfo[] fields = type.GetFields(flag);
            PropertyInfo[] properties = type.GetProperties(flag);

            List<MemberInfo> list = new List<MemberInfo>();
            list.AddRange(fields);
            list.AddRange(properties);
            return list;
        }
        /// <summary>
        /// MemberInfo 인자로 값을 가져옵니다.
        /// 객체타입이 배열(list, array)이면 index를 사용해 접근합니다.
        /// list객체가 index를 넘어서면 null을 리턴합니다.
        /// array객체가 index를 넘어서면 null을 리턴합니다.
        /// </summary>          
        static public object GetValue(MemberInfo memberInfo, object obj, int index = int.MinValue)  {
            // A member that is neither property nor field, such as a method, makes every path
            // return null.
            PropertyInfo prop = memberInfo as PropertyInfo;
            FieldInfo field = memberInfo as FieldInfo;

            if(int.MinValue == index)  {
                return (prop != null) ? prop.GetValue(obj, null) : (field != null) ? field.GetValue(obj) : null;
            }  else  {
                object _value = (prop != null) ? prop.GetValue(obj, null) : (field != null) ? field.GetValue(obj) : null;
                // Arrays also implement IList, so they are indexed here; an array index out of
                // range throws IndexOutOfRangeException, hence the second catch.
                if(_value is IList) {
                    try {
                        return (_value as IList)[index];
                    } catch(ArgumentOutOfRangeException) {
                        return null;
                    } catch(IndexOutOfRangeException) {
                        return null;
                    }
                } else if(_value is Array) {
                    try {
                        return (_value as Array).GetValue(index);
                    } catch(ArgumentOutOfRangeException) {
                        return null;
                    }
                }
            }
            // Reached when the member value is null or not a collection.
            return null;
        }
        /// <summary>
        /// MemberInfo 인자로 값을 설정합니다.
        /// 객체타입이 배열(list, array)이면 index를 사용해 접근합니다.
        /// list객체가 index를 넘어서면 무시됩니다.
        /// array객체가 index를 넘어서면 무시됩니다.
        /// member객체가 배열이면 내부에서 obj.member의 인덱스 객체에 접근합니다.
        /// </summary>        
        static public void SetValue(MemberInfo memberInfo,object obj,object value, int index = int.MinValue) {
            PropertyInfo prop = memberInfo as PropertyInfo;
            FieldInfo field = memberInfo as FieldInfo;
            
            if(index == int.MinValue) {
                if(prop != null) {
                    prop.SetValue(obj, value, null);
                } else if(field != null) {
                    field.SetValue(obj, value);
                }
            }  else  {
                // Element writes read the current collection, set the element, then store the
                // collection back through the member, so a property setter runs even when the
                // index was out of range.
                object _value = (prop != null) ? prop.GetValue(obj, null) : (field != null) ? field.GetValue(obj) : null;
                if(_value is IList) {
                    try  {
                        (_value as IList)[index] = value;
                    } catch(ArgumentOutOfRangeException)
                    {}
                    catch(IndexOutOfRangeException)
                    {}
                }  else if(_value is Array)   {
                    try {
                        (_value as Array).SetValue(value, index);
                    } catch(ArgumentOutOfRangeException)
                    {}
                }
                // A null member value is left as is; nothing is created.
                if(_value != null) {
                    if(prop != null) {
                        prop.SetValue(obj, _value, null);
                    }  else if(field != null) {
                        field.SetValue(obj, _value);
                    }
                }
            }            
        }      
    }
}
