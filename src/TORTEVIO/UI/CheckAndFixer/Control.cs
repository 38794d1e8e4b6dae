/*
 * Checks UI controls and returns the problems found as newline-joined Korean messages, where an
 * empty string means no problem. RequireComponentsType builds the list of Unity component types a
 * control must have. It starts from RectTransform and adds types for each SI control class the
 * control matches. GetManualFixError reports problems it does not repair: a missing UIGroup, a
 * missing image sprite, and button transition and sprite-state settings. ScrollStaticChectRect
 * compares a source and a destination RectTransform, and when isFix is true it writes the expected
 * anchors, pivot, size and position. GetAutoFixError returns an empty string for any control.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TORTEVIO.CheckAndFixer;
using TORTEVIO.Math;
using TORTEVIO.UI;
using TORTEVIO.UI.Controls;

namespace TORTEVIO.UI.CheckAndFixer
{
    public static class Control
    {

        /// <summary>
        /// Each object-name constant pairs by position with the member-name constant below it.
        /// </summary>
        public const string kFixedUpperItemName = "FixedUpperItem";
        public const string kFixedBottomItemName = "FixedBottomItem";
        public const string kGrowItemName = "GrowItem";

        public const string kFixedUpperItemMemberName = "_fixedUpperItem";
        public const string kFixedBottomItemMemberName = "_fixedBottomItem";
        public const string kGrowItemMemberName = "_growItem";


        /// <summary>
        /// Each failed rule appends one line. With isFix false, the method only reports and changes
        /// nothing.
        /// </summary>
        static string ScrollStaticChectRect( RectTransform srcTransfrom, RectTransform destTransform, bool isContent, bool isFix)
        {
            string check = string.Empty;

            // A null transform ends the check with just its own message. If both are null, only
            // the srcTransfrom message is returned.
            if (srcTransfrom == null)
            {
                check += string.Format( "{0}은 RectTransform이 아니다\n", "srcTransfrom");
                return check;
            }

            if (destTransform == null)
            {
                check += string.Format("{0}은 RectTransform이 아니다\n", "destTransform");
                return check;
            }

            // The destination's expected pivot is centred, or top-centre (0.5, 1) when it is
            // scroll content.
            Vector2 pivot = Vector2.one * 0.5f;
            if (isContent)
            {
                pivot = new Vector2( 0.5f, 1.0f);
            }

            // The source only has to have centred anchors. Its pivot is not checked.
            if (srcTransfrom.anchorMin != Vector2.one * 0.5f ||
                srcTransfrom.anchorMax != Vector2.one * 0.5f )
            {
                check += string.Format("{0}은 잘못된 RectTransform값을 가지고 있다\n", srcTransfrom.name);

                if (isFix)
                {
                    srcTransfrom.anchorMin = Vector2.one * 0.5f;
                    srcTransfrom.anchorMax = Vector2.one * 0.5f;
                }
            }


            if (destTransform.anchorMin != Vector2.one * 0.5f ||
                destTransform.anchorMax != Vector2.one * 0.5f ||
                destTransform.pivot != pivot)
            {
                check += string.Format("{0}은 잘못된 RectTransform값을 가지고 있다\n", destTransform.name);

                if (isFix)
                {
                    destTransform.anchorMin = Vector2.one * 0.5f;
                    destTransform.anchorMax = Vector2.one * 0.5f;
                    destTransform.pivot = pivot;
                }
            }


            // The size fix copies the source size into the destination before the position is
            // worked out, so the expected position below uses the corrected height.
            if (Math.Act.Equal(srcTransfrom.sizeDelta, destTransform.sizeDelta) == false)
            {
                check += string.Format("{0}의 크기는 {1}과 같아야 한다.\n", destTransform.name, srcTransfrom.name);

                if (isFix)
                {
                    destTransform.sizeDelta = srcTransfrom.sizeDelta;
                }
            }


            // With a top pivot, content must sit half its height above the origin. For example, a
            // height of 400 expects (0, 200, 0), which spans y from −200 to 200. Non-content
            // expects the origin.
            Vector3 position = Vector3.zero;
            if (isContent)
            {
                position = new Vector3(
                    0.0f,
                    destTransform.sizeDelta.y * 0.5f,
                    0.0f);
            }
            if (Math.Act.Equal(destTransform.localPosition, position) == false)
            {
                check += string.Format("{0}의 위치는 {1}이어야 한다.\n", destTransform.name, position);

                if (isFix)
                {
                    destTransform.localPosition = position;
                }
            }


            return check;
        }

        /// <summary>
        /// The checks are independent ifs, not else-ifs, so a control matching several classes gets
        /// every set. The list can then hold the same type twice, such as CanvasRenderer. The casts
        /// to Component require control to be a Component.
        /// </summary>
        public static List< Type> RequireComponentsType(IControl control)
        {
            List< Type> said = new List<Type>()
            {
                typeof(RectTransform),
            };

            // Animator is required only when at least one animation is listed. A null or empty
            // list needs none.
            if (control.ControlAnimations != null && control.ControlAnimations.Count > 0)
            {
                said.Add(typeof(Animator));
            }

            // A panel needs a LayoutElement only when its parent has an SIContentSizeFitter.
            if (control as SIPanelControl != null)
            {
                var panel = control as SIPanelControl;
                
                
                var parent = panel.transform.parent;
                if (parent != null)
                {
                    var contentSizeFitter = parent.gameObject.GetComponent<SIContentSizeFitter>();
                    if (contentSizeFitter != null)
                    {
                        said.Add(typeof(LayoutElement));
                    }
                }
            }
            if (control as SITextControl != null)
            {
                said.Add(typeof(UnityEngine.UI.Text));
                said.Add(typeof(CanvasRenderer));

                // A ContentSizeFitter is listed only when one is already attached, so an existing
                // fitter is counted as required rather than added.
                var ctrl = ((Component)control).GetComponent<ContentSizeFitter>();
                if (ctrl != null)
                {
                    said.Add(typeof(ContentSizeFitter));
                }
            }
            if (control as SIToggleControl != null)
            {
                said.Add(typeof(Toggle));
            }
            if (control as SIToggleGroupControl != null)
            {
                said.Add(typeof(ToggleGroup));
            }
            if (control as ScrollControl != null)
            {
                said.Add(typeof(ScrollRect));
            }
            if (control as SIImageControl != null)
            {
                said.Add(typeof(Image));
                said.Add(typeof(CanvasRenderer));

                var ctrl = ((Component)control).GetComponent<Mask>();
                if (ctrl != null)
                {
                    said.Add(typeof(Mask));
                }

            }
            if (control as SIContentSizeFitter != null)
            {
                var contentSizeFitter = control as SIContentSizeFitter;
                // Horizontal adds a HorizontalLayoutGroup and Vertical adds a VerticalLayoutGroup.
                // Any other direction adds neither, but ContentSizeFitter is always required.
                if ( contentSizeFitter.Direction == SIContentSizeFitter.DirectionKind.Horizontal)
                {
                    said.Add(typeof(HorizontalLayoutGroup));
                }
                else if ( contentSizeFitter.Direction == SIContentSizeFitter.DirectionKind.Vertical)
                {
                    said.Add(typeof(VerticalLayoutGroup));
                }
                said.Add(typeof(ContentSizeFitter));
            }
            if (control as SIButtonControl != null)
            {
                said.Add(typeof(Button));

                // The Click_Press ability also needs an EventTrigger, and any attached
                // ContentSizeFitter is kept as required.
                if (((SIButtonControl)control).ButtonAbility == K.ButtonAbility.Click_Press)
                {
                    said.Add(typeof(EventTrigger));
                }

                {
                    var g = ((Component)control).GetComponent< ContentSizeFitter>();
                    if ( g != null)
                    {
                        said.Add(typeof(ContentSizeFitter));
                    }
                }
            }
            if (control as SISliderControl != null)
            {
                said.Add(typeof(Slider));
            }
            if (control as SIInputFieldControl != null)
            {
                said.Add(typeof(InputField));
            }

            return said;
        }

        /// <summary>
        /// IsAssignableFrom makes these checks apply to subclasses of the image and button controls
        /// too.
        /// </summary>
        public static string GetManualFixError(IControl control)
        {
            string check = string.Empty;

            if (control.UIGroup == null)
            {
                check += string.Format("{0}는 UIGroup의 자식이 아니다.\n", ((Component)control).gameObject.name);
            }

            if (typeof(SIImageControl).IsAssignableFrom( control.GetType()))
            {
                var c = (SIImageControl)control;
                if (c.Image != null)
                {
                    if (c.Image.sprite == null)
                    {
                        check += "Sprite를 Source Image에 존재해야 한다.\n";
                    }
                }
            }

            if (typeof(SIButtonControl).IsAssignableFrom(control.GetType()))
            {
                var c = (SIButtonControl)control;
                // The button messages carry no newline, so they run straight into whatever message
                // follows.
                if (c.ButtonTransition == K.ButtonTransition.None)
                {
                    check += "ButtonTransition 값을 선택해야 한다.";
                }
                
                // Sprite-state rules are checked only when the Button, the Image and its sprite
                // all exist. Otherwise none of them is reported.
                if (c.Button != null && c.Image != null && c.Image.sprite != null)
                {
                    if (c.Button.targetGraphic == null)
                    {
                        check += "unity ui 컴포넌트의 targetGraphic값이 존재하지 않는다.";
                    }

                    // These checks form an else-if chain, so at most one sprite-state message is
                    // reported per call. The highlighted and disabled sprites must equal the image
                    // sprite, and the pressed sprite must differ. For example, a wrong disabled
                    // sprite is reported and the pressed sprite is not checked.
                    if (c.ButtonTransition == K.ButtonTransition.SpriteSwap)
                    {
                        if (c.Image.sprite != c.Button.spriteState.highlightedSprite)
                        {
                            check += "unity ui 컴포넌트의 highlightedSprite는 image source image와 값이 일치해야 한다.";
                        }
                        else if (c.Image.sprite != c.Button.spriteState.disabledSprite)
                        {
                            check += "unity ui 컴포넌트의 disabledSprite는 image source image와 값이 일치해야 한다.";
                        }
                        else if (c.Image.sprite == c.Button.spriteState.pressedSprite)
                        {
                            check += "unity ui 컴포넌트의 pressedSprite는 image source image와 값이 달라야 한다.";
                        }
                    }
                }
            }

            return check;
        }

        /// <summary>
        /// No rule is checked here, so the result is always empty and isFix is ignored.
        /// </summary>
        public static string GetAutoFixError(IControl control, bool isFix)
        {
            string check = string.Empty;
            
            return check;
        }


        /// <summary>
        /// Component holding a parent GameObject, a Type and an IsAdd flag, with no behaviour of
        /// its own.
        /// </summary>
        public class ScrollReplacer : MonoBehaviour
        {
            public GameObject ParantObject;

            public Type AddType;

            public bool IsAdd;
        }
    }
}
