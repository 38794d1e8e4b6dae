// Stand-in for uGUI's controls (UnityEngine.UI.Selectable, SpriteState, Button, Toggle, ToggleGroup,
// Slider, InputField): not Unity, only the members the game's code calls, with the behaviour the game
// relies on. A player's taps and typing arrive through the host (Host.Tap/Hold/Release/Type in HostUI.cs).
using System;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [Serializable]
    public struct SpriteState
    {
        [SerializeField] Sprite m_HighlightedSprite;
        [SerializeField] Sprite m_PressedSprite;
        [SerializeField] Sprite m_DisabledSprite;

        public Sprite highlightedSprite { get { return m_HighlightedSprite; } set { m_HighlightedSprite = value; } }
        public Sprite pressedSprite { get { return m_PressedSprite; } set { m_PressedSprite = value; } }
        public Sprite disabledSprite { get { return m_DisabledSprite; } set { m_DisabledSprite = value; } }
    }

    // A control a player can use while it is interactable and its object is active.
    public class Selectable : UIBehaviour
    {
        [SerializeField] bool m_Interactable = true;
        [SerializeField] Graphic m_TargetGraphic;
        [SerializeField] SpriteState m_SpriteState;

        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
        public Graphic targetGraphic { get { return m_TargetGraphic; } set { m_TargetGraphic = value; } }
        public Image image { get { return m_TargetGraphic as Image; } set { m_TargetGraphic = value; } }
        public SpriteState spriteState { get { return m_SpriteState; } set { m_SpriteState = value; } }

        internal bool IsUsable() { return isActiveAndEnabled && m_Interactable; }
    }

    public class Button : Selectable
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        [SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }

        // A click: calls the listeners when the button is usable.
        internal void Press()
        {
            if (!IsUsable()) return;
            m_OnClick.Invoke();
        }
    }

    public class Toggle : Selectable
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        [SerializeField] bool m_IsOn;
        [SerializeField] ToggleGroup m_Group;
        [SerializeField] Graphic m_Graphic;
        [SerializeField] ToggleEvent m_OnValueChanged = new ToggleEvent();

        // The mark shown while the toggle is on.
        public Graphic graphic { get { return m_Graphic; } set { m_Graphic = value; ShowMark(); } }
        public ToggleEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public ToggleGroup group
        {
            get { return m_Group; }
            set
            {
                m_Group = value;
                // Joining a group while on turns the group's other toggles off.
                if (m_IsOn && GroupInForce()) m_Group.TurnOthersOff(this);
            }
        }

        // Setting the value it already has does nothing (no callback). Within an active group a toggle
        // that is on stays on when switching it off would leave none on and the group does not allow
        // that; turning one on turns the others off (each reporting its change).
        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value) return;
                bool inGroup = GroupInForce();
                if (!value && inGroup && !m_Group.allowSwitchOff && !m_Group.AnyOtherOn(this)) return;
                m_IsOn = value;
                ShowMark();
                if (value && inGroup) m_Group.TurnOthersOff(this);
                m_OnValueChanged.Invoke(m_IsOn);
            }
        }

        bool GroupInForce()
        {
            return m_Group != null && m_Group.isActiveAndEnabled && isActiveAndEnabled;
        }

        void OnEnable()
        {
            ShowMark();
            // A toggle that comes back on screen while on turns the other toggles of its group off.
            if (m_IsOn && GroupInForce()) m_Group.TurnOthersOff(this);
        }

        // The mark is shown while on and faded out while off.
        void ShowMark()
        {
            if (m_Graphic != null) m_Graphic.m_CrossFadeAlpha = m_IsOn ? 1f : 0f;
        }

        // A click: flips the value when the toggle is usable.
        internal void Click()
        {
            if (!IsUsable()) return;
            isOn = !isOn;
        }
    }

    // The toggles of a group are those that name it as their group and are active.
    public class ToggleGroup : UIBehaviour
    {
        [SerializeField] bool m_AllowSwitchOff;

        // Whether all toggles of the group may be off at once.
        public bool allowSwitchOff { get { return m_AllowSwitchOff; } set { m_AllowSwitchOff = value; } }

        Toggle[] Members()
        {
            return FindObjectsOfType<Toggle>().Where(t => t.group == this && t.isActiveAndEnabled).ToArray();
        }

        internal bool AnyOtherOn(Toggle toggle)
        {
            return Members().Any(t => t != toggle && t.isOn);
        }

        internal void TurnOthersOff(Toggle toggle)
        {
            foreach (var t in Members())
                if (t != toggle) t.isOn = false;
        }
    }

    public class Slider : Selectable
    {
        [SerializeField] RectTransform m_FillRect;
        [SerializeField] RectTransform m_HandleRect;
        [SerializeField] float m_MinValue = 0f;
        [SerializeField] float m_MaxValue = 1f;
        [SerializeField] float m_Value;

        public RectTransform fillRect { get { return m_FillRect; } set { m_FillRect = value; } }
        public RectTransform handleRect { get { return m_HandleRect; } set { m_HandleRect = value; } }

        public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; m_Value = Clamp(m_Value); } }

        // Always within minValue..maxValue.
        public float value { get { return m_Value; } set { m_Value = Clamp(value); } }

        float Clamp(float v)
        {
            return Mathf.Clamp(v, m_MinValue, m_MaxValue);
        }
    }

    public class InputField : Selectable
    {
        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }

        [SerializeField] Text m_TextComponent;
        [SerializeField] Graphic m_Placeholder;
        [SerializeField] string m_Text = string.Empty;
        [SerializeField] OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        [SerializeField] SubmitEvent m_OnEndEdit = new SubmitEvent();

        // The Text that shows what was entered, and the graphic shown instead while nothing is.
        public Text textComponent { get { return m_TextComponent; } set { m_TextComponent = value; UpdateLabel(); } }
        public Graphic placeholder { get { return m_Placeholder; } set { m_Placeholder = value; UpdateLabel(); } }

        public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }

        // Setting the text shows it and reports a change (only when it differs).
        public string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? string.Empty;
                if (m_Text == value) return;
                m_Text = value;
                UpdateLabel();
                m_OnValueChanged.Invoke(m_Text);
            }
        }

        void OnEnable()
        {
            UpdateLabel();
        }

        void UpdateLabel()
        {
            if (m_TextComponent != null) m_TextComponent.text = m_Text;
            if (m_Placeholder != null) m_Placeholder.enabled = m_Text.Length == 0;
        }

        // The player typed `value` and finished editing.
        internal void Enter(string value)
        {
            text = value;
            m_OnEndEdit.Invoke(m_Text);
        }
    }
}
