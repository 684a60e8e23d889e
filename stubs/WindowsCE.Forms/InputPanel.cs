// Stand-in for the device's soft input panel (Microsoft.WindowsCE.Forms.InputPanel), written
// from the program's calls. There is no on-screen keyboard here: Enabled only records the state
// and raises EnabledChanged, and Bounds is the strip where the keyboard would sit.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        private bool enabled;

        public event EventHandler EnabledChanged;

        public InputPanel()
        {
        }

        public InputPanel(IContainer container)
        {
            container.Add(this);
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled != value)
                {
                    enabled = value;
                    if (EnabledChanged != null)
                    {
                        EnabledChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        // The bottom quarter of the primary screen.
        public Rectangle Bounds
        {
            get
            {
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                int height = screen.Height / 4;
                return new Rectangle(screen.X, screen.Bottom - height, screen.Width, height);
            }
        }
    }
}
