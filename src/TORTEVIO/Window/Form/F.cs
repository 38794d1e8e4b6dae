using System;

namespace TORTEVIO.Window.Form
{
    /// <summary>
    /// Opens message boxes without knowing who draws them: the drawing side registers its handler
    /// with Init (Interface.Form.MessageBox at game start), and MessageBox hands each box to it.
    /// </summary>
    public static class F
    {
        static Action<T.MessageBox> _showHandler;

        public static void Init(Action<T.MessageBox> showHandler)
        {
            _showHandler = showHandler;
        }

        public static void MessageBox(string message, string caption, K.MessageBoxButtons buttons, Action yesDelegate, Action noDelegate, Action cancelDelegate)
        {
            var data = new T.MessageBox();
            data.Message = message;
            data.Caption = caption;
            data.Buttons = buttons;
            data.YesDelegate = yesDelegate;
            data.NoDelegate = noDelegate;
            data.CancelDelegate = cancelDelegate;

            _showHandler(data);
        }
    }
}
