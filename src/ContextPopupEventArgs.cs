using System;

namespace Shopping_Cart
{
    /// <summary>
    /// Carries the press point of a long press to the context menu events. Setting Cancel in
    /// BeforeContextPopup stops the menu from being offered.
    /// </summary>
    public class ContextPopupEventArgs : EventArgs
    {
        private int x;
        private int y;
        private bool cancel = false;

        public ContextPopupEventArgs(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public int X
        {
            get { return x; }
        }

        public int Y
        {
            get { return y; }
        }

        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }
    }
}
