/*
 * Button control that forwards Unity UI button events to its group. Initialization adds an onClick
 * listener. When ButtonAbility is Click_Press, it also adds pointer-down and pointer-exit entries
 * to the GameObject's EventTrigger. Each handler passes this control to the matching UIGroup
 * method.
 */
namespace TORTEVIO.UI.Controls
{
    using T;
    using Group;
    using K;
    using UnityEngine;
    using UnityEngine.UI;
    using UnityEngine.Events;
    using UnityEngine.EventSystems;
    using TORTEVIO.RData;

    [RequireComponent(typeof(Button))]
    public class SIButtonControl : SIImageControl
    {
        public ButtonTransition ButtonTransition;
        public ButtonAbility ButtonAbility;

        private Button              _button;
        private EventTrigger        _eventTrigger;

        public Button               Button { get { if (_button == null)         _button = GetComponent<Button>();                    return _button; } }
        protected EventTrigger      EventTrigger { get { if (_eventTrigger == null)  _eventTrigger = GetComponent<EventTrigger>();        return _eventTrigger; } }
        public bool                 Interactable
        {
            get
            {
                return this.Button.interactable;
            }

            set
            {
                // Returns early when the value is unchanged, so the Button is written only on a
                // real change.
                if (this.Button.interactable == value) return;

                this.Button.interactable = value;
            }
        }

        protected override TORTEVIO.UI.K.ControlType InnerGetControlType()
        {
            return TORTEVIO.UI.K.ControlType.Button;
        }

        protected override void Init_Inner()
        {
            // Runs the image control's setup first. Because this is reached from IControl.Start,
            // listeners attach once per Start, and each further call would add duplicate
            // listeners.
            base.Init_Inner();

            Button.onClick.AddListener( this.OnClick );

            if (ButtonAbility == TORTEVIO.UI.K.ButtonAbility.Click_Press)
            {
                // The EventTrigger is fetched, not added, and RequireComponent covers only Button.
                // One must therefore already be on the GameObject for the Click_Press path.
                EventTrigger eventTrigger = gameObject.GetComponent<EventTrigger>();

                var entryPress = new EventTrigger.Entry();
                entryPress.eventID = EventTriggerType.PointerDown;
                entryPress.callback.AddListener(this.OnPress);
                
                var entryExit = new EventTrigger.Entry();
                entryExit.eventID = EventTriggerType.PointerExit;
                entryExit.callback.AddListener(this.OnExit);

                eventTrigger.triggers.Add(entryPress);
                eventTrigger.triggers.Add(entryExit);
            }
        }

        /// <summary>
        /// Public method with the same effect as the private OnClick handler.
        /// </summary>
        public void OnClick2()
        {
            UIGroup.OnButtonClick(this);
        }

        // https://docs.unity3d.com/kr/current/ScriptReference/Events.UnityEvent.html
        // https://gamedev.stackexchange.com/questions/103506/how-to-define-on-mouse-button-down-for-ui-image        
        private void OnClick()
        {
            UIGroup.OnButtonClick(this);
        }

        private void OnPress(BaseEventData data)
        {
            UIGroup.OnButtonPress(this);
        }

        private void OnExit(BaseEventData data)
        {
            UIGroup.OnButtonExit(this);
        }
    }
}
