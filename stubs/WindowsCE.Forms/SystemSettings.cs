// Stand-in for the device's Microsoft.WindowsCE.Forms.SystemSettings: the screen orientation is
// read off the primary screen's shape. The desktop's System.Windows.Forms.ScreenOrientation has
// the same members as the device's enum, so the program's code names that one.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public static class SystemSettings
    {
        public static ScreenOrientation ScreenOrientation
        {
            get
            {
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                return screen.Width > screen.Height ? ScreenOrientation.Angle90 : ScreenOrientation.Angle0;
            }
        }
    }
}
