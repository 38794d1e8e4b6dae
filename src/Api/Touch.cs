/*
 * Turns raw touch or left-mouse input into per-finger begin, move and end events posted through
 * Events, using a fixed pool of 30 slots. Each frame, Update advances slot states left from the
 * previous frame, matches this frame's input to slots, and then ends any active slot that got no
 * input. Moves and ends are matched by the nearest stored position, not by Unity's finger id. Each
 * begin gets a fresh TouchId, so successive touches in one slot carry different ids.
 */
using UnityEngine;
using System.Collections;

namespace Api
{
    public class Touch : MonoBehaviour
    {
        private static Touch gInstance;
        public static Touch Instance
        {
            get
            {
                Utl.DevCheck.AssertSingtonInstanceMustBeInitialized(gInstance);
                return gInstance;
            }
        }

        /// <summary>
        /// Slots are created once in Awake and reused. _currentTouchCount is the number of slots
        /// active this frame.
        /// </summary>
        private TouchValue[] _touches = new TouchValue[30];
        private int _currentTouchCount = 0;

        void Awake()
        {
            for (int ii = 0; ii < _touches.Length; ++ii)
            {
                _touches[ii] = new TouchValue(ii);
            }
            _currentTouchCount = 0;
        }

        private class TouchValue
        {
            /// <summary>
            /// Shared by every slot. BeginTouch adds IdGen times 100 to the slot index, so the slot
            /// is recoverable as TouchId % 100.
            /// </summary>
            private static int IdGen = 1;

            public enum TouchState
            {
                TouchBegin,
                Touching,
                TouchEnd,
                NotUse
            }
            public int TouchId;
            public int TouchIndex;
            public bool IsUpdated;
            public TouchState State;
            public Vector2 ScPosition;

            public TouchValue(int index)
            {
                this.TouchIndex = index;
                this.TouchId = index;
                MakeStateNotUse();
            }

            public void BeginTouch(Vector2 scTouchPosition)
            {
                // Example: slot 3 with IdGen at 7 gets TouchId 703. IdGen returns to 1 once it
                // passes 100000, so ids repeat after 100000 begins. The largest id is 29 + 100000
                // * 100.
                this.TouchId = this.TouchIndex + IdGen * 100;
                ++IdGen;
                if(IdGen > 100000)
                {
                    IdGen = 1;
                }
                
                this.IsUpdated = true;
                this.State = TouchState.TouchBegin;
                this.ScPosition = scTouchPosition;
                Events.AddEvent(E.BeginTouch.GetFromPool(this.TouchId, this.ScPosition));
            }

            public void Touching(Vector2 scTouchPosition)
            {
                this.IsUpdated = true;
                this.State = TouchState.Touching;
                // The delta is measured against the position stored at this slot's last update:
                // moving from (100, 200) to (110, 195) sends (10, -5).
                Vector2 deltaPosition = scTouchPosition - this.ScPosition;
                this.ScPosition = scTouchPosition;
                Events.AddEvent(E.Touching.GetFromPool(this.TouchId, this.ScPosition, deltaPosition));
            }

            public void EndTouch(Vector2 scTouchPosition)
            {
                this.IsUpdated = true;
                this.State = TouchState.TouchEnd;
                this.ScPosition = scTouchPosition; 
                Events.AddEvent(E.EndTouch.GetFromPool(this.TouchId, this.ScPosition));
            }

            public void MakeStateNotUse()
            {
                this.IsUpdated = false;
                this.State = TouchState.NotUse;
                this.ScPosition = Vector2.zero;
            }
        }

        /// <summary>
        /// The singleton is assigned here, not in Awake, so Instance is not usable from other
        /// scripts' Awake methods.
        /// </summary>
        IEnumerator Start()
        {
            Utl.DevCheck.AssertSingtonInstanceMustBeNull(gInstance);
            gInstance = this;

            Process.SendSignal<Touch>();
            yield return null;
        }

        void Update()
        {
            FirstUpdate();

            // A Canceled phase matches no branch, so that finger's slot is ended by FinalUpdate at
            // position zero.
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                for (int ii = 0; ii < UnityEngine.Input.touchCount; ++ii)
                {
                    var touch = UnityEngine.Input.GetTouch(ii);
                    if (touch.phase == TouchPhase.Began) { BeginTouch(touch.position); }
                    else if (touch.phase == TouchPhase.Ended) { EndTouch(touch.position); }
                    else if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary) { Touching(touch.position); }
                }
            }
            else if (Application.platform == RuntimePlatform.WindowsEditor ||
                Application.platform == RuntimePlatform.WindowsPlayer ||
                Application.platform == RuntimePlatform.OSXEditor ||
                Application.platform == RuntimePlatform.OSXPlayer)
            {
                if (UnityEngine.Input.GetMouseButtonDown(0)) { BeginTouch(UnityEngine.Input.mousePosition); }
                if (UnityEngine.Input.GetMouseButtonUp(0)) { EndTouch(UnityEngine.Input.mousePosition); }
                // GetMouseButton is also true on the press frame, which BeginTouch already covers.
                if (UnityEngine.Input.GetMouseButton(0) && !UnityEngine.Input.GetMouseButtonDown(0)) { Touching(UnityEngine.Input.mousePosition); }
            }
            else
            {
            }
            FinalUpdate();
        }

        /// <summary>
        /// Returns the slot nearest to scPosition among slots not yet updated this frame, whatever
        /// their state, or -1 when all 30 were updated. Marking slots as updated stops two fingers
        /// from claiming the same slot in one frame.
        /// </summary>
        int FindBestTouchIndex(Vector2 scPosition)
        {
            int retIndex = -1;
            float minDistance = 1000000.0f;
            for (int ii = 0; ii < _touches.Length; ++ii)
            {
                var touch = _touches[ii];
                if (touch.IsUpdated == false)
                {
                    float distance = Vector2.Distance(scPosition, touch.ScPosition);
                    if (distance < minDistance)
                    {
                        retIndex = ii;
                        minDistance = distance;
                    }
                }
            }
            return retIndex;
        }

        void BeginTouch(Vector2 scPosition)
        {
            // Refuses new fingers once 28 slots are counted active. A begin is also dropped when
            // no slot is NotUse.
            if (_currentTouchCount >= 28) { return; }
            for (int ii = 0; ii < _touches.Length; ++ii)
            {
                if (_touches[ii].State == TouchValue.TouchState.NotUse)
                {
                    ++_currentTouchCount;
                    _touches[ii].BeginTouch(scPosition);  
                    break;
                }
            }
        }
        void EndTouch(Vector2 scPosition)
        {
            int index = FindBestTouchIndex(scPosition);
            if (index == -1) { return; }            
            _touches[index].EndTouch(scPosition);
        }

        void Touching(Vector2 scPosition)
        {
            int index = FindBestTouchIndex(scPosition);
            if (index == -1) { return; }            
            _touches[index].Touching(scPosition);
        }

        /// <summary>
        /// Must run before input handling. It clears every IsUpdated flag, promotes last frame's
        /// TouchBegin to Touching, and frees slots that ended last frame, so TouchEnd lasts exactly
        /// one frame.
        /// </summary>
        void FirstUpdate()
        {
            for (int ii = 0; ii < _touches.Length; ++ii)
            {
                TouchValue touch = _touches[ii];
                touch.IsUpdated = false;
                if (touch.State == TouchValue.TouchState.TouchBegin)
                {
                    touch.State = TouchValue.TouchState.Touching;
                }
                else if (touch.State == TouchValue.TouchState.TouchEnd)
                {
                    touch.State = TouchValue.TouchState.NotUse;
                    --_currentTouchCount;
                }
            }
        }

        /// <summary>
        /// Recounts active slots from IsUpdated instead of keeping the running count. A slot still
        /// in TouchBegin or Touching with no input this frame gets an EndTouch event at position
        /// zero and is freed at once.
        /// </summary>
        void FinalUpdate()
        {
            _currentTouchCount = 0;
            for (int ii = 0; ii < _touches.Length; ++ii)
            {
                TouchValue touch = _touches[ii];
                if (touch.IsUpdated == true)
                {
                    ++_currentTouchCount;
                    continue;
                }
                else if(touch.State == TouchValue.TouchState.NotUse)
                {
                    continue;
                }

                if (touch.State == TouchValue.TouchState.TouchBegin ||
                    touch.State == TouchValue.TouchState.Touching)
                {
                    touch.EndTouch(Vector2.zero);
                }
                touch.State = TouchValue.TouchState.NotUse;
            }
        }
    }
}
