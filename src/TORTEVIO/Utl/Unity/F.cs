/*
 * Unity helpers for comparing lists and checking a GameObject's components. ComponentCheck
 * collects the exact runtime types of every component on the object. It uses MatchResult to find
 * required types that are missing and present types that are not required, and returns one text
 * line per finding. With isFix it adds missing components and destroys extra ones.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System; 

namespace TORTEVIO.Utl.Unity
{
    public class F
    {
        public F() { }

        /// <summary>
        /// 두 리스트의 차이점을 골라낸다.
        /// </summary>
        public static void MatchResult<Ty>(IList<Ty> lhs, IList<Ty> rhs, ref List<Ty> lessLhs, ref List<Ty> lessRhs)
        {
            // Compares presence only, using object.Equals in nested loops: lhs [1,2,3] and rhs
            // [2,4] give lessLhs [1,3] and lessRhs [4], and lhs [5,5] with rhs [5] give nothing.
            // An unmatched value is added once per occurrence. An output list stays null until its
            // first entry, and a list passed in non-null is appended to.
            foreach (var lhsValue in lhs)
            {
                bool isFind = false;
                foreach (var rhsValue in rhs)
                {
                    if (object.Equals(lhsValue, rhsValue) == true)
                    {
                        isFind = true;
                        break;
                    }
                }

                if(isFind == false)
                {
                    if(lessLhs == null)
                    {
                        lessLhs = new List<Ty>();
                    }

                    lessLhs.Add(lhsValue);
                }
            }
            
            foreach (var rhsValue in rhs)
            {
                bool isFind = false;
                foreach (var lhsValue in lhs)
                {
                    if (object.Equals(lhsValue, rhsValue) == true)
                    {
                        isFind = true;
                        break;
                    }
                }

                if(isFind == false)
                {
                    if(lessRhs == null)
                    {
                        lessRhs = new List<Ty>();
                    }

                    lessRhs.Add(rhsValue);
                }
            }
        }
        /// <summary>
        /// 체크해야하는 컴포넌트의 타입들
        /// </summary>
        public static string ComponentCheck(List<System.Type> requireComponentsType, GameObject checkGo, bool isFix)
        {
            string errorText = string.Empty;

            Component[] components = checkGo.GetComponents<Component>();
            List<System.Type> componentsType = new List<Type>();
            foreach(var component in components)
            {
                componentsType.Add(component.GetType());
            }

            List<Type> lessRequireComponentsType = null;
            List<Type> lessComponentsType = null;
            MatchResult<Type>(requireComponentsType, componentsType, ref lessRequireComponentsType, ref lessComponentsType);

            // Counts include duplicates: RectTransform, Canvas, CanvasScaler, GraphicRaycaster and
            // an Image against the four required types report 4 versus 5 here, and Image is
            // reported again below as not needed.
            if(requireComponentsType.Count != componentsType.Count)
            {
                errorText += string.Format("요구되는 컴포넌트의 수가 잘못 되었다. {0}개 여야 하지만 실제로는 {1}개 이다\n", requireComponentsType.Count, componentsType.Count);
            }

            if(lessRequireComponentsType != null)
            {
                foreach(var result in lessRequireComponentsType)
                {
                    errorText += string.Format("컴포넌트 {0}가 없다\n", result.FullName);

                    if(isFix == true)
                    {
                        checkGo.AddComponent(result);
                    }
                }
            }

            if(lessComponentsType != null)
            {
                foreach(var result in lessComponentsType)
                {
                    errorText += string.Format("컴포넌트 {0}는 필요없다\n", result.FullName);

                    if(isFix == true)
                    {
                        // GetComponent returns the first component of that type, so a type listed
                        // twice is removed one instance per pass.
                        Component component = checkGo.GetComponent(result);
                        if(component != null)
                        {
                            GameObject.DestroyImmediate(component);
                        }
                    }
                }
            }

            return errorText;
        }
    }
}
