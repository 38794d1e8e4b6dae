/*
 * Base component for a UI group that lives on its own Canvas. It holds one control slot per group
 * key and drives show and hide by moving the canvas between a fixed on-screen position and an
 * off-screen grid cell. It also plays per-control animations by kind. On Start the group registers
 * itself with IUIVVMgr under GroupIndex(); the manager then advances State through SetState and
 * calls OccureOnDisplayEvent, DisplayGameScreen, PlayBasicAnimation and IsAnimationDone. Controls
 * report in through InitControl, which collects their animations before the typed subclass fills
 * its slot. Input events are forwarded to abstract handlers, and LateUpdate holds registered
 * controls at a fixed visual scale while their state is active.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TORTEVIO.UI.Controls;
using TORTEVIO.UI.K;
using TORTEVIO.UI.T;
using TORTEVIO.UnityShare;

namespace TORTEVIO.UI.Group
{
    [DisallowMultipleComponent]
    [RequireComponent(typeof(Canvas))]
    [RequireComponent(typeof(CanvasScaler))]
    [RequireComponent(typeof(GraphicRaycaster))]
    public abstract class IUIGroup : MonoBehaviour, IMakeEditorInitState
    {
        private IControl[] _controls;
        private Canvas _canvas;
        private CanvasScaler _canvasScaler;
        private RectTransform _rectTransform;
        /// <summary>
        /// RowLine and ColumnLine space the off-screen grid cells used by UndisplayGameScreen, with
        /// MaxRow cells per row.
        /// </summary>
        private const int RowLine = 2000;
        private const int ColumnLine = -3000;
        private const int MaxRow = 9;
        #region Abstract
        public abstract int GroupKind();
        public abstract int GroupIndex();
        public abstract int GroupKeyLength();
        public abstract string[] GroupKeysText { get; }
        protected abstract void MakeGroupKeysLength(ref int groupKeysLength);
        public abstract int TextToGroupKeysIndex(Transform transform);
        public abstract Type GroupKeysType();
        protected abstract void OnButtonClick_Inner(SIButtonControl btn);
        protected abstract void OnButtonPressInner_Inner(SIButtonControl btn);
        protected abstract void OnButtonExitInner_Inner(SIButtonControl btn);
        protected abstract void OnValueChange_Inner(SIToggleControl toggle);
        protected abstract void VVUI_OnUpdate();
        protected abstract void VVUI_OnDisplay(OnDisplay onDisplay);
        protected abstract void VVUI_ControlInit_Inner(ControlType type, IControl uiControl);
        #endregion Abstract
        #region Property
        public IControl[] Controls
        {
            get
            {
                // The array is sized once from GroupKeyLength(); while that value is 0 the
                // property returns null.
                if (_controls == null && GroupKeyLength() > 0)
                {
                    _controls = new IControl[GroupKeyLength()];
                }
                return _controls;
            }
        }
        public Canvas Canvas
        {
            get
            {
                if (_canvas == null)
                {
                    _canvas = GetComponent<Canvas>();
                }
                return _canvas;
            }
        }
        public CanvasScaler CanvasScaler
        {
            get
            {
                if (_canvasScaler == null)
                {
                    _canvasScaler = GetComponent<CanvasScaler>();
                }
                return _canvasScaler;
            }
        }
        public RectTransform RectTransform
        {
            get
            {
                if (_rectTransform == null)
                {
                    _rectTransform = GetComponent<RectTransform>();
                }
                return _rectTransform;
            }
        }
        public K.State State { get; private set; }        
        public bool IsInitComplete { get; private set; }

        private K.State _lastState;

        public UnityEngine.Sprite[] LocalSpriteAtlas;

        public RData.T.UIGroupProperty Property;

        /// <summary>
        /// Holds a control's recorded local scale and position, plus the state during which
        /// LateUpdate stops that control from being rescaled by its ancestors.
        /// </summary>
        public class AnimationIndependent  {
            public K.State State;
            public Vector3 Scale;
            public Vector3 Position;
            public IControl Control;
        }

        private List<AnimationIndependent> _animationIndependentControls = new List<AnimationIndependent>();

        /// <summary>
        /// Records the control's current localScale and localPosition as the values to hold while
        /// the group is in the given state. Registering the same control twice adds two entries.
        /// </summary>
        public void RegistefixedScaleFromRootControl(K.State state,IControl control)
        {
            AnimationIndependent registeData = new AnimationIndependent();
            registeData.State = state;
            registeData.Scale = control.transform.localScale;
            registeData.Position = control.transform.localPosition;
            registeData.Control = control;
            _animationIndependentControls.Add(registeData);
        }

        public void SetInitComplete(bool rhs)
        {
            IsInitComplete = rhs;
        }
        #endregion Property

        protected virtual void MakeScrollKeysLength(ref int scrollKeysLength)
        {
            scrollKeysLength = -1;
        }

        /// <summary>
        /// Returns true only when the transform has no ScrollControl of its own but one sits on an
        /// ancestor. GetComponentInParent also checks the object itself, which the first test has
        /// already ruled out.
        /// </summary>
        protected bool IsScrollChild(Transform trans)
        {
            bool v = true;
            if (trans.gameObject.GetComponent<ScrollControl>() != null)
            {
                v = false;
            }
            else if (trans.gameObject.GetComponentInParent<ScrollControl>() == null)
            {
                v = false;
            }
            return v;
        }

        #region Util
        /// <summary>
        /// Maps a key name to its enum value, or to 0 when the enum has no member with exactly that
        /// name. The cast to int requires an int-backed enum.
        /// </summary>
        public static int InnerTextToKeysIndex(Type enumType, string name)
        {
            if (!System.Enum.IsDefined(enumType, name))
            {
                return 0;
            }

            int key = (int)System.Enum.Parse(enumType, name);
            return key;
        }
        #endregion Util

        private List<ControlAnimation> _controlAnimations = new List<ControlAnimation>();

        /// <summary>
        /// Adds an Animator to the control if it has none, swaps in the controller and restarts its
        /// first clip at normalized time 0. A controller with no clips is assigned, but nothing is
        /// played.
        /// </summary>
        private void InnerPlayAnimation(ControlAnimation controlAnimation)
        {
            if (controlAnimation == null || controlAnimation.AnimationKind == UI.K.Animation.None 
                    || controlAnimation.AnimationControl == null || controlAnimation.Control == null)
            {
                return;
            }

            Animator animator = controlAnimation.Control.GetOrAddComponent<Animator>();
            animator.runtimeAnimatorController = controlAnimation.AnimationControl;

            if (animator.runtimeAnimatorController.animationClips != null && animator.runtimeAnimatorController.animationClips.Length > 0)
            {
                AnimationClip aniClip = animator.runtimeAnimatorController.animationClips[0];
                animator.Play(aniClip.name, -1, 0);
            }
        }

        /// <summary>
        /// Group animation kinds map one to one onto control animation kinds, except Unshowing,
        /// which plays the PreUnshow animations.
        /// </summary>
        public void PlayBasicAnimation(UI.K.GroupBasicAnimation animation)
        {
            for (int i = 0; i < _controlAnimations.Count; i++)
            {
                ControlAnimation controlAnimation = _controlAnimations[i];
                if (controlAnimation == null)
                {
                    continue;
                }
                if (animation == UI.K.GroupBasicAnimation.PreShow && controlAnimation.AnimationKind == UI.K.Animation.PreShow)
                {
                    InnerPlayAnimation(controlAnimation);
                }
                else if (animation == UI.K.GroupBasicAnimation.Show && controlAnimation.AnimationKind == UI.K.Animation.Show)
                {
                    InnerPlayAnimation(controlAnimation);
                }
                else if(animation == UI.K.GroupBasicAnimation.Unshowing && controlAnimation.AnimationKind == UI.K.Animation.PreUnshow)
                {
                    InnerPlayAnimation(controlAnimation);
                }
            }
        }

        public void OccureOnDisplayEvent(UI.K.OnDisplay display)
        {
                // Init counts as a show event, so SetState(Init) activates the object. Values
                // other than these four leave the active state unchanged, and the display hook
                // runs in every case.
                bool go_show = display == UI.K.OnDisplay.PreVisible || display == UI.K.OnDisplay.Visible || display == UI.K.OnDisplay.Init;
                bool go_hide = display == UI.K.OnDisplay.Invisible;

                
                if (go_show && !gameObject.activeSelf)
                {
                    gameObject.SetActive(true);
                }
                if (go_hide && gameObject.activeSelf)
                {
                    gameObject.SetActive(false);
                }
   
                VVUI_OnDisplayForAutoGen(display);
        }

        protected virtual void VVUI_OnDisplayForAutoGen(OnDisplay onDisplay)
        {
            VVUI_OnDisplay(onDisplay);
        }

        public void DisplayGameScreen(int sortingOrder)
        {
                // The on-screen slot is (360, 640), and z carries the sorting order.
                RectTransform.localPosition = new Vector3(360f, 640f, sortingOrder);
                if (Canvas.sortingOrder != sortingOrder)
                {
                    Canvas.sortingOrder = sortingOrder;
                }
        }
        public void UndisplayGameScreen(bool forceUndisplayForEditorMode = false)
        {
            if (!forceUndisplayForEditorMode )
            {
            } 
            Canvas.sortingOrder = -1;

            // Each group gets its own off-screen cell from its index. Example: index 10 gives x =
            // 1 and y = 1, so posx = 2000 + 2000 + 360 = 4360 and posy = -3000 + 640 = -2360;
            // index 0 gives (2360, 640).
            int index = GroupIndex();
            {
                int x = index % MaxRow;
                int y = index / MaxRow;

                float posx = RowLine + RowLine * (x) + 360f;
                float posy = ColumnLine * (y) + 640f;
                RectTransform.localPosition = new Vector3(posx, posy, RectTransform.localPosition.z);
            }  
        }

        public bool IsDisplayGameScreen()
        {
            // The Canvas sits on this same object, so this reads the group's own position.
            // Off-screen cells always have an x of at least 2360, so only the DisplayGameScreen
            // position matches.
            if (Canvas.transform.localPosition.x == 360f)
            {
                if (Canvas.transform.localPosition.y == 640f)
                {
                    return true;
                }
            }

            return false;

        }

        public void SetState(K.State rhs)
        {
            // Any state change clears the root child's Animator controller, so the previous
            // state's animation stops driving it.
            if (State != rhs)
            {
                GameObject root = GetRootGameObject();
                Animator anim = root.GetComponent<Animator>();
                if (anim != null)
                {
                    anim.runtimeAnimatorController = null;
                }
            }
            // Init fires the display event even when the state was already Init.
            if (rhs == K.State.Init)
            {
                OccureOnDisplayEvent(UI.K.OnDisplay.Init);
            }
            State = rhs;
        }

        public Ty GetControl<Ty>(int index) where Ty : IControl
        {
            // Returns null when the slot is empty or holds a different control type.
            Ty ret = Controls[index] as Ty;
            return ret;
        }

        /// <summary>
        /// Returns true when every animation of this kind either has no Animator or has reached
        /// normalized time 1 on layer 0. With no animations of this kind, it returns true at once.
        /// </summary>
        public bool IsAnimationDone(UI.K.Animation kind)
        {
            for (int i = 0; i < _controlAnimations.Count; i++)
            {
                ControlAnimation controlAnimation = _controlAnimations[i];
                if (controlAnimation.AnimationKind != kind)
                {
                    continue;
                }
                Animator animator = controlAnimation.Control.GetComponent<Animator>();

                if (animator != null && animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each non-null animation is bound to this control and collected for PlayBasicAnimation
        /// and IsAnimationDone before the subclass fills its slot.
        /// </summary>
        public void InitControl(ControlType type, IControl control)
        {
           
            if (control.ControlAnimations != null)
            {
                for (int i = 0; i < control.ControlAnimations.Count; i++)
                {
                    ControlAnimation controlAnimation = control.ControlAnimations[i];
                    if (controlAnimation == null)
                    {
                        continue;
                    }
                    controlAnimation.SetControl(control);
                    _controlAnimations.Add(controlAnimation);
                }
            }

            // Auto gen
            VVUI_ControlInit_Inner(type, control);
        }

        public void OnButtonClick(SIButtonControl btn)
        {
            OnButtonClick_Inner(btn);
        }

        public void OnButtonPress(SIButtonControl btn)
        {
            OnButtonPressInner_Inner(btn);
        }

        public void OnButtonExit(SIButtonControl btn)
        {
            OnButtonExitInner_Inner(btn);
        }
        public void OnValueChange(SIToggleControl toggle, bool isOn)
        {
            // The toggle's value is set before dispatch, so the handler reads the new state.
            toggle.SetIsOn(isOn);
            OnValueChange_Inner(toggle);
        }

        #region UnityEvent
        /// <summary>
        /// The group's root is its single child; with zero or several children there is no root and
        /// null is returned.
        /// </summary>
        public GameObject GetRootGameObject()
        {
            if( transform.childCount != 1)
            {
                return null;
            }

            return gameObject.transform.GetChild(0).gameObject;
        }
        #endregion UnityEvent
        #region MonobehaviourEvent
        private void LateUpdate()
        {
            Transform root = GetRootGameObject().transform;

            for (int i = 0; i < _animationIndependentControls.Count; i++)
            {

                var d = _animationIndependentControls[i];

                // _lastState holds the previous frame's state, so this branch runs only on the
                // frame after the group leaves d.State and restores the recorded scale and
                // position.
                if (_lastState != State && _lastState == d.State )
                {
                    d.Control.transform.localScale = d.Scale;
                    d.Control.transform.localPosition = d.Position;
                }
                else if( State == d.State )
                {
					if( d.Control.transform.localScale != d.Scale )
                    	d.Control.transform.localScale = d.Scale;
								

                    Transform parent = d.Control.transform.parent;
                    Vector3 inv_localScale = Vector3.one;
                    // Multiplies together the scales of every ancestor up to and including the
                    // root, capped at 100 levels.
                    for (int j = 0; j < 100; j++)
                    {
                        if (parent == null) break;

                        inv_localScale = new Vector3(inv_localScale.x * parent.localScale.x, inv_localScale.y *parent.localScale.y, inv_localScale.z * parent.localScale.z);

                        if( parent == root ) break;

                        parent = parent.parent;
                    }
    
                    
                    // A zero factor would cause division by zero, so that control is left
                    // untouched this frame.
                    if( inv_localScale.x == 0 || inv_localScale.y == 0 || inv_localScale.z == 0 )
                        continue;

                    // Dividing by the accumulated ancestor scale cancels it. Example: a root
                    // scaled to 0.5 and a recorded scale of 1 give a localScale of 2, and a
                    // recorded position of (10, 0, 0) becomes (20, 0, 0).
                    Vector3 v1 = new Vector3(d.Scale.x / inv_localScale.x, d.Scale.y / inv_localScale.y, d.Scale.z / inv_localScale.z);
                    Vector3 v2 = new Vector3(1 / inv_localScale.x, 1 / inv_localScale.y, 1 / inv_localScale.z);
                    d.Control.transform.localScale = v1;

                    d.Control.transform.localPosition = new Vector3(v2.x * d.Position.x, v2.y * d.Position.y, v2.z * d.Position.z);
                }
            }

            _lastState = State;
        }
        
        private void Update()
        {
            VVUI_OnUpdate();
        }

        private void Start()
        {
            // Requires the UI scene to be loaded, since GetMgr returns null otherwise.
            IUIVVMgr.GetMgr().RegisteGroup(GroupIndex(), this);
        }

        /// <summary>
        /// IUIVVMgr counts this up on frames where the PreShow animations are done, and resets it
        /// to 0 when the group moves to Show.
        /// </summary>
        [HideInInspector]
        public int PreShowToShowStateChangeCount { get; set; }

        #endregion MonobehaviourEvent
    }
}
