/*
 * Reflection helpers that find concrete subclasses and read numbered properties such as Slot1,
 * Slot2 and so on by building the property name from a base and an index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TORTEVIO.Reflection
{
    public static partial class F
    {
        public static List<Type> GetAllInheritedTypes(Type parentType)
        {
            // The search covers only the assembly that declares parentType. It keeps only
            // non-abstract classes that derive from it, and parentType itself is excluded.
            var types = Assembly.GetAssembly(parentType).GetTypes().Where(myType => myType.IsClass && !myType.IsAbstract && myType.IsSubclassOf(parentType)).ToList();

            return types;
        }
        public static Ty GetValueByIndex<Ty>(object instance, string pureName, int index)
        {
           
            var type = instance.GetType();
            // The property name is the base name followed by the index, so ("Slot", 3) looks up
            // "Slot3". When no such property exists, the default of Ty is returned.
            var propInfo = type.GetProperty(pureName+index, BindingFlags.Public | BindingFlags.Instance);

            if (null==propInfo)
            {
                return default(Ty);
            }
            var obj=propInfo.GetValue(instance, null);

            return (Ty)obj;
        }

        /// <summary>
        /// 이름 끝에 있는 숫자만큼 찾는다 
        /// </summary>
        /// <param name="type"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int MaxNumber(Type type, string name)
        {
            // Trailing digits are stripped first, so "Slot12" becomes "Slot". Properties Slot1,
            // Slot2 and onward are then counted until the first one that is missing. If Slot1,
            // Slot2 and Slot4 exist, the result is 2.
            var dotIndex = name.Length - 1;

            while (dotIndex>=0)
            {
                var t = name[dotIndex].ToString();
                if (int.TryParse(t, out var _)==true)
                {
                    --dotIndex;
                }
                else
                {
                    break;
                }
            }

            var ret = 0;
            var pureName = name.Substring(0, dotIndex + 1);
         

            while (true)
            {
                var propInfo = type.GetProperty(pureName + (ret + 1), BindingFlags.Public | BindingFlags.Instance);
                if (null==propInfo)
                {
                    return ret;
                }

                ++ret;
            }

        }
    }
}
