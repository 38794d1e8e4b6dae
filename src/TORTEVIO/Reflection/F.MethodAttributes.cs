/*
 * Scans a type's methods and returns one entry for each TAttribute instance found on a method,
 * inherited attributes included. By default the scan covers public and non-public, instance and
 * static methods. Each entry pairs the method with the text of the attribute's Comment field.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace TORTEVIO.Reflection
{
    public static partial class F
    {
        public static List<GetMethodAttrebute> GetMethodAttrebute<TAttribute>(Type type, BindingFlags flag = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy) where TAttribute:Attribute
        {
            var ret = new List<GetMethodAttrebute>();
           
            var infos=type.GetMethods(flag);
            foreach (var info in infos)
            {
                var attrs=info.GetCustomAttributes(true);
                foreach (var attr in attrs)
                {
                    if (attr is TAttribute)
                    {
                        // The Comment value is looked up by name as a public instance field. If
                        // TAttribute has no such field, the comment is an empty string.
                        var fieldInfo = typeof(TAttribute).GetField("Comment", BindingFlags.Public|BindingFlags.Instance);
                        var comment = fieldInfo==null ? string.Empty : fieldInfo.GetValue(attr) as string;

                        ret.Add(new GetMethodAttrebute() { MethodInfo = info ,Comment= comment});
                    }
                }
            }

            return ret;
        }
    }
}
