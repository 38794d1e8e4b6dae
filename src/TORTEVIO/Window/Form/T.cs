using System;

namespace TORTEVIO.Window.Form.T
{
    /// <summary>
    /// What one message box shows, and what each of its buttons calls (a null delegate does nothing).
    /// </summary>
    public class MessageBox
    {
        public string Caption;
        public string Message;
        public K.MessageBoxButtons Buttons;
        public Action YesDelegate;
        public Action NoDelegate;
        public Action CancelDelegate;
    }
}
