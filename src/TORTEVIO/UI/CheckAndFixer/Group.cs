/*
 * Editor-side checks for UI group objects, built on reflection and the Unity hierarchy.
 * RequireComponentsType gives the component set a group root needs. PropertyCheck verifies that a
 * group type declares a property for each enum key with the expected type, and the scroll helpers
 * inspect children by the name of their parent transform. Findings are text lines ending in a
 * newline, and EditorError gathers them under one severity.
 */
using System.Collections.Generic;
using System;
using System.Text;
using UnityEngine;
using TORTEVIO.UI.Group;
using TORTEVIO.UI.Controls;
using TORTEVIO.Utl.Unity;
using System.Reflection;
using TORTEVIO.Text;
using System.Linq;


namespace TORTEVIO.UI.CheckAndFixer
{
    public static class Group
    {
        /// <summary>
        /// The group argument is not read; every group gets the same four types: RectTransform,
        /// Canvas, CanvasScaler and GraphicRaycaster.
        /// </summary>
        public static List<System.Type> RequireComponentsType(IUIGroup group)
        {
            var result = new List<System.Type>()
            {
                typeof(RectTransform),
                typeof(Canvas),
                typeof(UnityEngine.UI.CanvasScaler),
                typeof(UnityEngine.UI.GraphicRaycaster),
            };

            return result;
        }

        /// <summary>
        /// Builds a name that differs per overload: for Foo(int, string) the result is
        /// Foo__System_Int32__System_String.
        /// </summary>
        public static string MethodNameWithParameeters(MethodInfo methodInfo)
        {
            StringBuilder sb = new StringBuilder(methodInfo.Name);
            ParameterInfo[] parameeters = methodInfo.GetParameters();
            foreach (var parameeter in parameeters)
            {
                sb.Append("__" + parameeter.ParameterType.ToString().Replace(".", "_"));
            }

            return sb.ToString();
        }

        private static string TypeText(IControl control, string duplicatedCheck)
        {
            ScrollControl scrollControl = (control as ScrollControl);
            string type;
            if (scrollControl == null)
            {
                type = control.GetType().FullName;
            }
            else
            {
                // For a ScrollControl the base type is named instead of the concrete one, and '+',
                // the nested-type separator in FullName, becomes '.' as in source code:
                // "A.Outer+Inner" becomes "A.Outer.Inner".
                type = control.GetType().BaseType.FullName.Replace("+", ".");
            }

            return TORTEVIO.Text.Act.RemoveDuplicateAtStart(type, duplicatedCheck);
        }

        private static void HaveScrollItem(ScrollControl scrollControl, out bool hasFixedUpperItem, out bool hasGrowItem, out bool hasFixedBottomItem)
        {
            hasFixedUpperItem = hasGrowItem = hasFixedBottomItem = false;
            // GetComponentsInChildren also returns the scroll control's own component, hence the
            // filter. The flags only ever turn true, and only a child's direct parent name counts,
            // so a control nested deeper under GrowItem does not set hasGrowItem.
            var children = scrollControl.GetComponentsInChildren<IControl>().Where(v => v != scrollControl).ToArray();
            for(int i = 0;i < children.Length;++i)
            {
                if(children[i].transform.parent.name == "FixedUpperItem")
                {
                    hasFixedUpperItem = true;
                }
                else if(children[i].transform.parent.name == "GrowItem")
                {
                    hasGrowItem = true;
                }
                else if(children[i].transform.parent.name == "FixedBottomItem")
                {
                    hasFixedBottomItem = true;
                }
            }
        }

        private static string PropertyCheck(Type checkType, Type keyType, string enumText)
        {
            string errorText = string.Empty;

            if(enumText == "None" || enumText == "End")
            {
                return errorText;
            }

            // Public and non-public instance properties are both searched, so a private property
            // also satisfies the check.
            var property = checkType.GetProperty(enumText, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (property == null)
            {
                errorText += string.Format("{0} 프로퍼티가 없다.\n", enumText);
            }
            else
            {
                // When both the key type and the property type are ScrollControl types, the key
                // type may be any type assignable to the property type, such as a subclass;
                // otherwise the two types must be identical.
                bool bothIsScrollControl = typeof(TORTEVIO.UI.Controls.ScrollControl).IsAssignableFrom(keyType) == true && typeof(TORTEVIO.UI.Controls.ScrollControl).IsAssignableFrom(property.PropertyType) == true;
                if(bothIsScrollControl == true)
                {
                    // 원하는 타입이 ScrollControl.XXX 일 경우 true
                    // 실제 타입이 임의의 ScrollControl.INameType : ScrollControl 일 경우에도 true
                    if(property.PropertyType.IsAssignableFrom(keyType) == false)
                    {
                        errorText += string.Format("{0} 프로퍼티 타입이 잘못되었다. {1} = 원하는 타입, {2} = 실제 타임\n", enumText, keyType, property.PropertyType);
                    }
                }
                else if(keyType != property.PropertyType)
                {
                    errorText += string.Format("{0} 프로퍼티 타입이 잘못되었다. {1} = 원하는 타입, {2} = 실제 타임\n", enumText, keyType, property.PropertyType);
                }
            }

            return errorText;
        }

        private static List<IControl> FindParentMatchNameControlsName(ScrollControl scrollControl, string matchName)
        {
            List<IControl> controls = new List<IControl>();
            // Unlike HaveScrollItem, this does not filter out the scroll control itself, so it is
            // included when its own parent carries matchName.
            var children = scrollControl.gameObject.GetComponentsInChildren<IControl>();
            foreach (var child in children)
            {
                if (child.transform.parent.name == matchName)
                {
                    controls.Add(child);
                }
            }

            return controls;
        }
        
        public static EditorError DoEditorError(IUIGroup group, bool isFix)
        {
            var edError = new EditorError();

            return edError;
        }

        public class EditorError
        {
            public EditorError()
            {
                _editorKind = EditorKind.Success;
                _errorText = string.Empty;
            }

            private EditorKind _editorKind;
            private string _errorText;

            public EditorKind EditorKind { get { return _editorKind; } }
            public string ErrorText { get { return _errorText; } }
            /// <summary>
            /// Severity only rises: AutoFix outranks ManualFix, which outranks CodeGenFix, which
            /// outranks Success, an order that differs from the enum's numeric values. Text is
            /// appended for any kind. Example: CodeGenFix "a", then AutoFix "b", then ManualFix "c"
            /// leaves AutoFix with "a\nb\nc\n".
            /// </summary>
            public void SetError(EditorKind kind, string text)
            {
                if (kind == EditorKind.AutoFix)
                {
                    if (_editorKind == EditorKind.Success || _editorKind == EditorKind.ManualFix || _editorKind == EditorKind.CodeGenFix)
                    {
                        _editorKind = EditorKind.AutoFix;
                    }
                }
                else if (kind == EditorKind.ManualFix)
                {
                    if (_editorKind == EditorKind.Success || _editorKind == EditorKind.CodeGenFix)
                    {
                        _editorKind = EditorKind.ManualFix;
                    }
                }
                else if (kind == EditorKind.CodeGenFix)
                {
                    if (_editorKind == EditorKind.Success)
                    {
                        _editorKind = EditorKind.CodeGenFix;
                    }
                }

                _errorText = _errorText + text + "\n";
            }
        }

        public enum EditorKind
        {
            Success = 0,
            AutoFix = 1,
            ManualFix = 2,
            CodeGenFix = 3,
        }
    }
}
