/*
 * Draws an immediate-mode GUI message box from a Window.Form.T.MessageBox description and removes
 * itself after a button is pressed. Show creates a new GameObject carrying this component under a
 * shared root object. A State field drives the lifecycle: VV_Start moves it from Init to Visible,
 * VV_OnGUI draws the window only while Visible, a button click sets NeedDestory and runs the
 * matching delegate, and the next VV_Update destroys the GameObject.
 */
using UnityEngine;
using TORTEVIO.Client.K;
using TORTEVIO.Client.T;
using TORTEVIO.UnityShare;
using TORTEVIO.Window.Form;
using TORTEVIO.Window.Form.T;
using static TORTEVIO.Window.Form.K;
using TORTEVIO.Utl.Unity;


namespace TORTEVIO.Interface.Form
{
    public sealed class MessageBox : VVBehaviour_A_S_U_G<MessageBox>
    {
        enum State
        {
            None = 0,
            Init,
            Visible,
            NeedDestory,
            End,
        };

        // 뷰
        Rect windowRect = new Rect((Screen.width - 400) / 2, (Screen.height - 300) / 2, 400, 300);

        // 막기 관련
        private State CurrentState = State.Init;
        
        private TORTEVIO.Window.Form.T.MessageBox messageBoxData = new TORTEVIO.Window.Form.T.MessageBox();

        /// <summary>
        /// 프로그램 시작시
        /// </summary>
        public static void CallWhenGameStart()
        {
            // Registers Show as the callback passed to TORTEVIO.Window.Form.F.Init; VV_Awake calls
            // this again for each instance created.
            TORTEVIO.Window.Form.F.Init(TORTEVIO.Interface.Form.MessageBox.Show);
        }

        /// <summary>
        /// MessageXBox 열기
        /// </summary>
        public static void Show(TORTEVIO.Window.Form.T.MessageBox data)
        {
            // All boxes share one parent found by the name "MessageBoxRoot", which is created on
            // first use.
            string name = typeof(TORTEVIO.Interface.Form.MessageBox).Name + "Root";
            GameObject parentObj = GameObject.Find(name);
            if (parentObj == null)
            {
                parentObj = new GameObject(name);
            }

            GameObject messageBoxGo = new GameObject(typeof(TORTEVIO.Interface.Form.MessageBox).Name);
            TORTEVIO.Interface.Form.MessageBox messageBox = messageBoxGo.AddComponent<TORTEVIO.Interface.Form.MessageBox>();
            messageBox.messageBoxData = data;

            messageBox.transform.SetParent(parentObj.transform);
        }

        protected override void VV_Start()
        {
            using (new Scope(ScopeKind.EventNotify, (object)11))
            {
                CurrentState = State.Visible;
            }
        }

        protected override void VV_Update()
        {
            // Destruction happens here, one update after the click recorded in DialogWindow, not
            // inside the GUI callback.
            if (CurrentState == State.NeedDestory)
            {
                GameObject.DestroyObject(gameObject);
            }
        }

        protected override void VV_OnGUI()
        {
            if (messageBoxData != null && CurrentState == State.Visible)
            {
                // The window starts centered at 400×300, computed once when the component is
                // created: on a 1920×1080 screen it sits at x 760, y 390. The rect returned by
                // GUI.Window is stored and used on the next frame.
                windowRect = GUI.Window(0, windowRect, DialogWindow, messageBoxData.Caption);
            }
        }

        void DialogWindow(int windowID)
        {
            if(messageBoxData == null)
            {
                return;
            }

            // Positions are relative to the window. The message label is at y 20 and the Yes
            // button at y 40 for any Yes variant. A button labelled Cancel at y 60, shown for
            // YesNo and YesNoCancel, calls NoDelegate. An x button in the top-left corner, shown
            // for Cancel, YesCancel and YesNoCancel, calls CancelDelegate.
            float yPos = 20;
            GUI.Label(new Rect(5, yPos, windowRect.width, 20), messageBoxData.Message);

            if (messageBoxData.Buttons == MessageBoxButtons.Yes || messageBoxData.Buttons == MessageBoxButtons.YesCancel || messageBoxData.Buttons == MessageBoxButtons.YesNo || messageBoxData.Buttons == MessageBoxButtons.YesNoCancel)
            {
                if (GUI.Button(new Rect(5, yPos + 20, windowRect.width - 10, 20), "Yes"))
                {
                    // The state is set before the delegate runs, so the box is still destroyed on
                    // the next update if the delegate throws.
                    CurrentState = State.NeedDestory;

                    if (messageBoxData.YesDelegate != null)
                    {
                        messageBoxData.YesDelegate();
                    }
                }
            }
            if (messageBoxData.Buttons == MessageBoxButtons.YesNo || messageBoxData.Buttons == MessageBoxButtons.YesNoCancel)
            {
                if (GUI.Button(new Rect(5, yPos + 40, windowRect.width - 10, 20), "Cancel"))
                {
                    CurrentState = State.NeedDestory;

                    if (messageBoxData.NoDelegate != null)
                    {
                        messageBoxData.NoDelegate();
                    }
                }
            }

            if (messageBoxData.Buttons == MessageBoxButtons.Cancel || messageBoxData.Buttons == MessageBoxButtons.YesCancel || messageBoxData.Buttons == MessageBoxButtons.YesNoCancel)
            {
                if (GUI.Button(new Rect(0, 0, 20, 20), "x"))
                {
                    CurrentState = State.NeedDestory;

                    if (messageBoxData.CancelDelegate != null)
                    {
                        messageBoxData.CancelDelegate();
                    }
                }
            }
        }

        protected override void VV_OnEventRegiste()
        {
        }

        protected override void VV_Awake()
        {
            CallWhenGameStart();
        }
    }
}
