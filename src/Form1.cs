/*
 * Holds the form's settings, its language texts, and the registry and file helpers they rely on.
 * getStartupSettings reads every setting from the application's key under HKEY_LOCAL_MACHINE,
 * mostly as strings and the colors and sizes as integers. It then chooses an image folder from the
 * exact screen resolution and loads the backgrounds and icons from that folder. It also builds
 * languagePath, so it must run before getLanguage, which reads the language file line by line in a
 * fixed order into the text fields. readRegistry and writeRegistry open and close one subkey per
 * call, and writeLogFile replaces a file with the given text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Drawing;

namespace Shopping_Cart
{
    public partial class Form1 : Form
    {
        // Settings read by getStartupSettings, kept as the registry's strings ("1" is on).
        public static string applicationLocation;
        /// <summary>
        /// Comes from the DefaultSaveOpenFolder registry value. saveCart also places automatically
        /// named lists in this folder.
        /// </summary>
        public static string defaultSaveOpenFolder;
        public static string overwriteAutomatically;
        public static string promptToSaveOnExitWithNonEmptyCart;
        public static string saveOpenedFileAutomaticallyUponExit;
        /// <summary>
        /// Static, so all Form1 instances share one flag. saveCart refuses a regular save while it
        /// is true, and clearCart sets it back to false.
        /// </summary>
        public static bool isMasterListOpen;
        public static Form2 settingsForm;
        /// <summary>
        /// Loaded from label_background.png in the resolution folder by getStartupSettings.
        /// </summary>
        public static Bitmap labelBackground;
        /// <summary>
        /// Each of these strings holds the raw registry value; saveCart, for example, compares
        /// saveNewListAutomatically with "1".
        /// </summary>
        private string multiColorFonts;
        private string strikethroughText;
        private string openLastFileAutomatically;
        private string retainMarkedStatus;
        private string moveMarkedItemsToBottomOfList;
        private string overwriteAndSaveOpenedFileWithoutPrompting;
        private string showSIPAutomaticallyOnStartup;
        private string showSIPAutomaticallyWhenEntering;
        private string addNewItemsToTop;
        private string clearListWithoutPrompting;
        private string longPressHoldToCheckItems;
        private string retainMasterListMarkedStatus;
        private string showUserFriendlyInterface;
        private string saveNewListAutomatically;
        /// <summary>
        /// Full path of the language file, built in getStartupSettings from the Language registry
        /// value and read by getLanguage.
        /// </summary>
        private string languagePath;
        /// <summary>
        /// Starts as the LastFile registry value, and saveCart updates it along with that value
        /// after each write.
        /// </summary>
        private string lastFile;
        private string masterListFile;
        /// <summary>
        /// An empty string means no file is current. saveCart reuses this name only when
        /// File.Exists finds it, and clearCart empties it.
        /// </summary>
        private string currentOpenedFileName = "";
        /// <summary>
        /// Color components read as integers from the R, G and B values of the CheckedItemColor and
        /// UncheckedItemColor subkeys.
        /// </summary>
        private int checkedItemColorR;
        private int checkedItemColorG;
        private int checkedItemColorB;
        private int uncheckedItemColorR;
        private int uncheckedItemColorG;
        private int uncheckedItemColorB;
        /// <summary>
        /// Integers from the Sizes subkey. addCategory applies itemSize and spaceBetweenIconAndText
        /// to every new list box.
        /// </summary>
        private int itemSize;
        private int itemFontSize;
        private int tabFontSize;
        private int spaceBetweenIconAndText;
        /// <summary>
        /// Integer form of the FirstRun registry value.
        /// </summary>
        private int firstRun;
        private Font itemFont;
        private Font tabFont;
        /// <summary>
        /// Portrait and Landscape background.png images from the resolution folder.
        /// </summary>
        private Bitmap backgroundPortrait;
        private Bitmap backgroundLandscape;
        /// <summary>
        /// Bitmaps of checked.png and unchecked.png, loaded from the same files whose paths
        /// iconChecked and iconUnchecked hold.
        /// </summary>
        private Bitmap itemChecked;
        private Bitmap itemUnChecked;
        /// <summary>
        /// Full paths of the two icon files. saveCart tells a checked item from an unchecked one by
        /// the last part of its icon path.
        /// </summary>
        private string iconChecked;
        private string iconUnchecked;
        private System.Data.DataTable itemsTable;
        /// <summary>
        /// saveCart creates a new Form4 for each save that goes through the dialog and disposes it
        /// once the dialog closes.
        /// </summary>
        private Form4 saveForm;
        private Form5 openForm;
        private Form6 helpForm;
        private ContextMenu m_context;
        private bool m_justDidContext;

        // Texts of the language file, filled by getLanguage.
        private string mainMenuL;
        private string itemsMenuL;
        private string sortMenuL;
        private string sortListAscendingMenuItemL;
        private string sortListDescendingMenuItemL;
        private string markMenuL;
        private string markAllMenuItemL;
        private string markNoneMenuItemL;
        private string deleteAllMarkedMenuItemL;
        private string categoriesMenuItemL;
        private string addNewCategoryMenuItemL;
        private string renameCurrentCategoryMenuItemL;
        private string removeCurrentCategoryMenuItemL;
        private string masterListMenuItemL;
        private string masterListOpenMenuItemL;
        private string masterListSaveMenuItemL;
        private string masterListCreateMenuItemL;
        private string masterListAddSelectedMenuItemL;
        private string listMenuL;
        private string listOpenMenuItemL;
        private string listSaveMenuItemL;
        private string listSaveAsMenuItemL;
        private string listClearMenuItemL;
        private string helpMenuL;
        private string helpAboutMenuItemL;
        private string helpHowDoIMenuItemL;
        private string settingsMenuItemL;
        private string exitMenuL;
        private string itemContextMenuItemL;
        private string copyItemContextMenuItemL;
        private string deleteItemL;
        private string duplicateItemL;
        private string renameItemL;
        private string checkItemContextMenuItemL;
        private string uncheckItemContextMenuItemL;
        private string moveUpItemContextMenuItemL;
        private string moveDownItemContextMenuItemL;
        private string categoryContextMenuItemL;
        private string renameCategoryContextMenuItemL;
        private string addNewCategoryContextMenuItemL;
        private string enterNewShoppingItemL;
        private string addL;
        private string itemListL;
        private string statusL;

        /// <summary>
        /// Only builds the designer controls; the settings and language texts are loaded separately
        /// by getStartupSettings and getLanguage.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the setting fields from the registry and loads the images for the screen. Each
        /// readRegistry call opens and closes its own key, and a missing key or value throws, so
        /// every value named here must exist. Integer settings go through Convert.ToInt32, so a
        /// value that is not a whole number, an empty one included, throws FormatException.
        /// applicationLocation must already hold the program folder, because both the language path
        /// and the image paths are built from it.
        /// </summary>
        public void getStartupSettings()
        {
            multiColorFonts = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "MultiColorFonts");
            promptToSaveOnExitWithNonEmptyCart = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "PromptToSaveOnExitWithNonEmptyCart");
            strikethroughText = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "StrikethroughText");
            // Each color is stored as three separate values, R, G and B, under its own subkey, and
            // each component is read and converted on its own.
            checkedItemColorR = Convert.ToInt32(readRegistry("Software\\Fendalor Solutions\\Shopping Cart\\CheckedItemColor", "R"));
            checkedItemColorG = Convert.ToInt32(readRegistry("Software\\Fendalor Solutions\\Shopping Cart\\CheckedItemColor", "G"));
            checkedItemColorB = Convert.ToInt32(readRegistry("Software\\Fendalor Solutions\\Shopping Cart\\CheckedItemColor", "B"));
            uncheckedItemColorR = Convert.ToInt32(readRegistry("Software\\Fendalor Solutions\\Shopping Cart\\UncheckedItemColor", "R"));
            uncheckedItemColorG = Convert.ToInt32(readRegistry("Software\\Fendalor Solutions\\Shopping Cart\\UncheckedItemColor", "G"));
            uncheckedItemColorB = Convert.ToInt32(readRegistry("Software\\Fendalor Solutions\\Shopping Cart\\UncheckedItemColor", "B"));
            // The Language value names a file without its extension under the Languages folder,
            // for example "English" gives "Languages/English.txt".
            languagePath = applicationLocation + Path.DirectorySeparatorChar + "Languages" + Path.DirectorySeparatorChar + readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "Language") + ".txt";
            openLastFileAutomatically = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "OpenLastFileAutomatically");
            lastFile = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "LastFile");
            masterListFile = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "MasterListFile");
            retainMarkedStatus = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "RetainMarkedStatus");
            moveMarkedItemsToBottomOfList = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "MoveMarkedItemsToBottomOfList");
            saveOpenedFileAutomaticallyUponExit = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "SaveOpenedFileAutomaticallyUponExit");
            overwriteAndSaveOpenedFileWithoutPrompting = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "OverwriteAndSaveOpenedFileWithoutPrompting");
            defaultSaveOpenFolder = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "DefaultSaveOpenFolder");
            showSIPAutomaticallyOnStartup = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "ShowSIPAutomaticallyOnStartup");
            showSIPAutomaticallyWhenEntering = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "ShowSIPAutomaticallyWhenEntering");
            addNewItemsToTop = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "AddNewItemsToTop");
            // Sizes are kept in the Sizes subkey. A DWORD value is returned by readRegistry as
            // decimal digits and converted back to an integer here.
            itemSize = Convert.ToInt32(readRegistry("Software\\Fendalor Solutions\\Shopping Cart\\Sizes", "ItemSize"));
            itemFontSize = Convert.ToInt32(readRegistry("Software\\Fendalor Solutions\\Shopping Cart\\Sizes", "ItemFontSize"));
            tabFontSize = Convert.ToInt32(readRegistry("Software\\Fendalor Solutions\\Shopping Cart\\Sizes", "TabFontSize"));
            spaceBetweenIconAndText = Convert.ToInt32(readRegistry("Software\\Fendalor Solutions\\Shopping Cart\\Sizes", "SpaceBetweenIconAndText"));
            firstRun = Convert.ToInt32(readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "FirstRun"));
            clearListWithoutPrompting = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "ClearListWithoutPrompting");
            longPressHoldToCheckItems = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "LongPressHoldToCheckItems");
            retainMasterListMarkedStatus = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "RetainMasterListMarkedStatus");
            showUserFriendlyInterface = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "ShowUserFriendlyInterface");
            overwriteAutomatically = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "OverwriteAutomatically");
            saveNewListAutomatically = readRegistry("Software\\Fendalor Solutions\\Shopping Cart", "SaveNewListAutomatically");


            // The folder is chosen by exact screen size, and a landscape screen uses the folder
            // named for its portrait form. So 320x240 uses 240x320, 400x240 uses 240x400, 640x480
            // uses 480x640 and 800x480 uses 480x800. For a 480x800 screen, imageLocation becomes
            // applicationLocation, then Images, then 480x800, each joined by a separator and
            // ending in one. An unlisted size leaves imageLocation unchanged.
            if ((Screen.PrimaryScreen.Bounds.Width == 240) && (Screen.PrimaryScreen.Bounds.Height == 320))
            {
                imageLocation = applicationLocation + Path.DirectorySeparatorChar + "Images" + Path.DirectorySeparatorChar + "240x320" + Path.DirectorySeparatorChar;
            }
            if ((Screen.PrimaryScreen.Bounds.Width == 320) && (Screen.PrimaryScreen.Bounds.Height == 240))
            {
                imageLocation = applicationLocation + Path.DirectorySeparatorChar + "Images" + Path.DirectorySeparatorChar + "240x320" + Path.DirectorySeparatorChar;
            }
            else if ((Screen.PrimaryScreen.Bounds.Width == 320) && (Screen.PrimaryScreen.Bounds.Height == 320))
            {
                imageLocation = applicationLocation + Path.DirectorySeparatorChar + "Images" + Path.DirectorySeparatorChar + "320x320" + Path.DirectorySeparatorChar;
            }
            else if ((Screen.PrimaryScreen.Bounds.Width == 240) && (Screen.PrimaryScreen.Bounds.Height == 400))
            {
                imageLocation = applicationLocation + Path.DirectorySeparatorChar + "Images" + Path.DirectorySeparatorChar + "240x400" + Path.DirectorySeparatorChar;
            }
            else if ((Screen.PrimaryScreen.Bounds.Width == 400) && (Screen.PrimaryScreen.Bounds.Height == 240))
            {
                imageLocation = applicationLocation + Path.DirectorySeparatorChar + "Images" + Path.DirectorySeparatorChar + "240x400" + Path.DirectorySeparatorChar;
            }
            else if ((Screen.PrimaryScreen.Bounds.Width == 480) && (Screen.PrimaryScreen.Bounds.Height == 640))
            {
                imageLocation = applicationLocation + Path.DirectorySeparatorChar + "Images" + Path.DirectorySeparatorChar + "480x640" + Path.DirectorySeparatorChar;
            }
            else if ((Screen.PrimaryScreen.Bounds.Width == 640) && (Screen.PrimaryScreen.Bounds.Height == 480))
            {
                imageLocation = applicationLocation + Path.DirectorySeparatorChar + "Images" + Path.DirectorySeparatorChar + "480x640" + Path.DirectorySeparatorChar;
            }
            else if ((Screen.PrimaryScreen.Bounds.Width == 480) && (Screen.PrimaryScreen.Bounds.Height == 800))
            {
                imageLocation = applicationLocation + Path.DirectorySeparatorChar + "Images" + Path.DirectorySeparatorChar + "480x800" + Path.DirectorySeparatorChar;
            }
            else if ((Screen.PrimaryScreen.Bounds.Width == 800) && (Screen.PrimaryScreen.Bounds.Height == 480))
            {
                imageLocation = applicationLocation + Path.DirectorySeparatorChar + "Images" + Path.DirectorySeparatorChar + "480x800" + Path.DirectorySeparatorChar;
            }
            // The background paths add an extra separator after imageLocation, which already ends
            // in one. Each resolution folder needs Portrait and Landscape subfolders holding
            // background.png.
            backgroundPortrait = new Bitmap(imageLocation + Path.DirectorySeparatorChar + "Portrait" + Path.DirectorySeparatorChar + "background.png");
            backgroundLandscape = new Bitmap(imageLocation + Path.DirectorySeparatorChar + "Landscape" + Path.DirectorySeparatorChar + "background.png");
            // The remaining images sit directly in the resolution folder: the label background,
            // the two item icons and the add button image. A missing file makes the Bitmap
            // constructor throw.
            labelBackground = new Bitmap(imageLocation + "label_background.png");
            itemUnChecked = new Bitmap(imageLocation + "unchecked.png");
            itemChecked = new Bitmap(imageLocation + "checked.png");
            addItemToCart.Image = new Bitmap(imageLocation + "add_button.png");

            iconChecked = imageLocation + "checked.png";
            iconUnchecked = imageLocation + "unchecked.png";
        }
        public void getLanguage()
        {
            StreamReader languageFile = new StreamReader(languagePath);
            string tempString = languageFile.ReadLine();
            tempString = languageFile.ReadLine();
            tempString = languageFile.ReadLine();
            // A value starts two characters after the first "=", which drops the one separator
            // character after it. For "Menu = Main", IndexOf gives 5 and the value starts at 7,
            // giving "Main". A line with no "=" keeps everything after its first character. In a
            // file with fewer lines, ReadLine returns null and the next Substring call throws.
            mainMenuL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            itemsMenuL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            sortMenuL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            sortListAscendingMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            sortListDescendingMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            markMenuL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            markAllMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            markNoneMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            deleteAllMarkedMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            categoriesMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            addNewCategoryMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            renameCurrentCategoryMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            removeCurrentCategoryMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            masterListMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            masterListOpenMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            masterListSaveMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            masterListCreateMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            masterListAddSelectedMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            listMenuL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            listOpenMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            listSaveMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            listSaveAsMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            listClearMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            helpMenuL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            helpAboutMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            helpHowDoIMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            settingsMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            exitMenuL = tempString.Substring(tempString.IndexOf("=") + 2);
            // This skipped line separates the main menu texts from the item and category context
            // menu texts.
            tempString = languageFile.ReadLine();
            tempString = languageFile.ReadLine();
            itemContextMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            copyItemContextMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            deleteItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            duplicateItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            renameItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            checkItemContextMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            uncheckItemContextMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            moveUpItemContextMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            moveDownItemContextMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            categoryContextMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            renameCategoryContextMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            addNewCategoryContextMenuItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            // Another skipped line comes before the last four texts: the entry prompt, the add
            // button, the item list and the status.
            tempString = languageFile.ReadLine();
            tempString = languageFile.ReadLine();
            enterNewShoppingItemL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            addL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            itemListL = tempString.Substring(tempString.IndexOf("=") + 2);
            tempString = languageFile.ReadLine();
            statusL = tempString.Substring(tempString.IndexOf("=") + 2);
            languageFile.Close();
        }
        /// <summary>
        /// Replaces the contents of logFile with inputText, written as UTF-16. FileMode.Create
        /// truncates an existing file, so each call overwrites the file instead of appending to it.
        /// </summary>
        public void writeLogFile(string logFile, string inputText)
        {
            FileStream logFileHandle = new FileStream(logFile, FileMode.Create, FileAccess.Write);
            StreamWriter logWriter = new StreamWriter(logFileHandle, Encoding.Unicode);
            logWriter.Write(inputText);
            logWriter.Close();
            logFileHandle.Close();
        }
        /// <summary>
        /// Returns one value from a subkey of HKEY_LOCAL_MACHINE in its string form, so a DWORD
        /// comes back as decimal digits. OpenSubKey returns null for a missing key and GetValue
        /// returns null for a missing value, so either case throws a NullReferenceException here.
        /// </summary>
        public static string readRegistry(string registryPath, string registryKey)
        {
            string registryValue = "";
            RegistryKey registryGet;
            // A trailing backslash is dropped: Mono caches each key by the name it was opened
            // with, so "Key\" and "Key" would hold two copies of the same values.
            registryGet = Registry.LocalMachine.OpenSubKey(registryPath.TrimEnd('\\'));
            registryValue = registryGet.GetValue(registryKey).ToString();
            registryGet.Close();
            return registryValue;
        }
        /// <summary>
        /// Opens the subkey for writing, trimming a trailing backslash as readRegistry does. It
        /// stores registryValue as a string value when dWord is false and asks for a DWORD value
        /// when dWord is true. The subkey must already exist, because OpenSubKey does not create it
        /// and returns null for a missing key.
        /// </summary>
        public static void writeRegistry(string registryPath, string registryKey, string registryValue, bool dWord)
        {
            RegistryKey registryWrite;
            registryWrite = Registry.LocalMachine.OpenSubKey(registryPath.TrimEnd('\\'), true);
            switch (dWord)
            {
                case false:
                    registryWrite.SetValue(registryKey, registryValue, RegistryValueKind.String);
                    break;

                case true:
                    if (dWord == true)
                    {
                        registryWrite.SetValue(registryKey, registryValue, RegistryValueKind.DWord);
                    }
                    break;
            }
            registryWrite.Close();
            
        }

    }
}
