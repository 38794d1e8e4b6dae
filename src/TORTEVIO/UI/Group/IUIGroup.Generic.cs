/*
 * Typed layer over IUIGroup that ties a group's control slots to an enum TGroupKeys. Slot indices
 * are turned into enum values through GroupKeyEnums, so every button and toggle callback reaches
 * the subclass as VVUI_OnControl with a key and an event kind. Controls fill their slots through
 * VVUI_ControlInit_Inner. Once the slots are filled, the subclass's after-init hook runs and the
 * group object is hidden.
 */
using System;
using UnityEngine;
using TORTEVIO.UI.Controls;
using TORTEVIO.UI.K;

namespace TORTEVIO.UI.Group
{
    public abstract class IUIGroup<TGroupKeys> : IUIGroup where TGroupKeys : struct
    {
        private TGroupKeys[] _groupKeyEnums;
        private string[] _groupKeyTexts;

        public TGroupKeys[] GroupKeyEnums
        {
            get
            {
                // The array is rebuilt whenever it is empty, so a GroupKeyLength() of 0 repeats
                // this work on every read.
                if (_groupKeyEnums == null || _groupKeyEnums.Length == 0)
                {
                    _groupKeyEnums = new TGroupKeys[GroupKeyLength()];
                    for (int i = 0; i < _groupKeyEnums.Length; i++)
                    {
                        // Unboxing the boxed int works only when TGroupKeys is an int-backed enum;
                        // any other struct throws InvalidCastException.
                        _groupKeyEnums[i] = (TGroupKeys)(object)i;
                    }
                }
                return _groupKeyEnums;
            }
        }
        public override string[] GroupKeysText
        {
            get
            {
                // The names are rebuilt if the key count changed, so there is always one name per
                // enum value.
                if (_groupKeyTexts == null || _groupKeyTexts.Length != GroupKeyEnums.Length)
                {
                    _groupKeyTexts = new string[GroupKeyEnums.Length];
                    for (int i = 0; i < _groupKeyTexts.Length; i++)
                    {
                        _groupKeyTexts[i] = GroupKeyEnums[i].ToString();
                    }
                }
                return _groupKeyTexts;
            }
        }

        public override Type GroupKeysType()
        {
            return typeof(TGroupKeys);
        }

        public override int TextToGroupKeysIndex(Transform transform)
        {
            int ret = InnerTextToKeysIndex(typeof(TGroupKeys), transform.name);
            return ret;
        }

        protected override void MakeGroupKeysLength(ref int groupKeysLength)
        {
            // IsDefined is case-sensitive, and without an End member the length is left as passed
            // in. Example: enum { A, B, C, End } gives End = 3, so the length becomes 3.
            if (System.Enum.IsDefined(typeof(TGroupKeys), "End"))
            {
                object enumValue = System.Enum.Parse(typeof(TGroupKeys), "End", true);
                groupKeysLength = Convert.ToInt32(enumValue);
            }
        }


        protected abstract void VVUI_OnControl(TGroupKeys kind, UI.K.OnControl onControl);

        protected override void VVUI_ControlInit_Inner(UI.K.ControlType type, IControl uiControl)
        {
            // Controls nested under a ScrollControl are left out of the slots, but the scroll
            // control itself is kept.
            if (IsScrollChild(uiControl.transform))
            {
                return;
            }

            Controls[uiControl.MyIndexAtKeys] = uiControl;

            bool complete = true;
            // Slot 0 is not checked, so the group counts as complete once slots 1 and up are all
            // filled. After that, every further call repeats the completion steps.
            for (int i = 1; i < Controls.Length; i++)
            {
                IControl control = Controls[i];
                if (control == null)
                {
                    complete = false;
                }
            }

            if (complete)
            {
                if (LocalSpriteAtlas.Length > 0)
                {
                    TORTEVIO.R.Act.RegisteOrUpdateSpriteRuntimeInfos(LocalSpriteAtlas, name);
                }

                VVUI_AfterAllControlInitForAutoGen();

                gameObject.SetActive(false);
            }
        }
        protected override void OnButtonClick_Inner(SIButtonControl btn)
        {
            VVUI_OnControl(GroupKeyEnums[btn.MyIndexAtKeys], UI.K.OnControl.ClickButton);
        }
        protected override void OnButtonPressInner_Inner(SIButtonControl btn)
        {
            VVUI_OnControl(GroupKeyEnums[btn.MyIndexAtKeys], UI.K.OnControl.PressBttton);
        }
        protected override void OnButtonExitInner_Inner(SIButtonControl btn)
        {
            VVUI_OnControl(GroupKeyEnums[btn.MyIndexAtKeys], UI.K.OnControl.ExitButton);
        }
        protected override void OnValueChange_Inner(SIToggleControl toggle)
        {
            VVUI_OnControl(GroupKeyEnums[toggle.MyIndexAtKeys], UI.K.OnControl.ToggleChange);
        }

        protected abstract void VVUI_AfterAllControlInitForAutoGen();
    }
}
