// Stand-in for the third-party touch list control (mirabyte.Mobile.TouchControls)
// used by the program, written from its callers. It only holds the licence key;
// nothing checks or validates it.

namespace mirabyte.Mobile.TouchControls
{
    public class LicenseManager
    {
        private static readonly LicenseManager instance = new LicenseManager();

        private LicenseManager()
        {
        }

        public static LicenseManager Instance
        {
            get { return instance; }
        }

        public string LicenseKey { get; set; }
    }
}
