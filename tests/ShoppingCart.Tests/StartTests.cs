/*
 * Checks the main form's start-up: first-run settings, texts loaded from a language file,
 * reopening the last list, the home screen's tiles and the room made for the on-screen input
 * panel. Settings are passed to each App as name and value pairs. panel1 is the home screen: it is
 * shown by default, and a tile or ShowUserFriendlyInterface 0 hides it, revealing the tabbed
 * lists.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Shopping_Cart;
using Xunit;

namespace ShoppingCart.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstRunStoresTheFolderAndTextsComeFromTheLanguageFile()
        {
            // A language whose every text differs from the designer's, so each one shows where it came from.
            string[] english = File.ReadAllLines(Path.Combine(App.Dir, "Languages", "English.txt"));
            // The first two lines are copied as they are; every later line containing " = " gets
            // T: before its value, so a line such as "key = Exit" becomes "key = T:Exit". Test.txt
            // stays in the Languages folder.
            File.WriteAllLines(Path.Combine(App.Dir, "Languages", "Test.txt"),
                english.Select((line, i) => i > 1 && line.Contains(" = ") ? line.Replace(" = ", " = T:") : line));
            using (App app = new App("FirstRun", "1", "Language", "Test"))
            {
                // The first run turns FirstRun off and stores the Lists folder beside the program
                // as the default folder.
                Assert.Equal("0", App.Registry("FirstRun"));
                Assert.Equal(App.Dir + "/Lists/", App.Registry("DefaultSaveOpenFolder"));
                Assert.Equal("T:Menu", app.Get<MenuItem>("mainMenu").Text);
                Assert.Equal("T:Add selected items to new list", app.Get<MenuItem>("masterListAddSelectedMenuItem").Text);
                Assert.Equal("T:Exit", app.Get<MenuItem>("exitMenu").Text);
                Assert.Equal("T:Enter new shopping item", app.Form.Controls["enterNewShoppingItem"].Text);
                Assert.Equal("T:Status", app.Form.Controls["status"].Text);
                Assert.True(app.Form.Controls["panel1"].Visible);
            }
            using (App app = new App("ShowUserFriendlyInterface", "0"))
            {
                Assert.False(app.Form.Controls["panel1"].Visible);
            }
        }

        [Fact]
        public void TheLastListOpensAtStart()
        {
            string file = Path.Combine(Path.GetTempPath(), "sc-last.txt");
            File.WriteAllText(file, ";Shopping Cart v 4.0 saved cart file\r\nDairy||MILK||1\r\nGeneral||BREAD||0\r\n");
            using (App app = new App("OpenLastFileAutomatically", "1", "LastFile", file))
            {
                // Tabs follow the order in which categories first appear in the file; Items lists
                // only the first tab, where MILK's mark 1 shows as "+".
                Assert.Equal(new[] { "Dairy", "General" }, app.Tabs);
                Assert.Equal(new[] { "MILK+" }, app.Items);
            }
            File.Delete(file);
        }

        [Fact]
        public void HomeScreenTilesLeadToTheirScreens()
        {
            using (App app = new App())
            {
                // pictureBox3, the third tile, goes back to the lists.
                App.Ui(() => App.Invoke(app.Get<PictureBox>("pictureBox3"), "OnClick", System.EventArgs.Empty));
                Assert.False(app.Form.Controls["panel1"].Visible);
                Assert.True(app.Form.tabControl1.Visible);
            }
            using (App app = new App())
            {
                // pictureBox4, the fourth tile, opens the master list, empty while none is stored.
                App.Ui(() => App.Invoke(app.Get<PictureBox>("pictureBox4"), "OnClick", System.EventArgs.Empty));
                Assert.False(app.Form.Controls["panel1"].Visible);
                // With no MasterListFile stored, the master list opens holding only an empty
                // Master category.
                Assert.Equal(new[] { "Master" }, app.Tabs);
                Assert.True(Form1.isMasterListOpen);
            }
            using (App app = new App())
            {
                // pictureBox1, the first tile, opens a list through the open dialog.
                bool asked = false;
                // The handler records that the open dialog appeared, then calls its menuItem2
                // handler so that the dialog closes without choosing a file.
                app.On<Form5>(d => { asked = true; App.Invoke(d, "menuItem2_Click", null, System.EventArgs.Empty); });
                App.Ui(() => App.Invoke(app.Get<PictureBox>("pictureBox1"), "OnClick", System.EventArgs.Empty));
                Assert.True(asked);
                Assert.False(app.Form.Controls["panel1"].Visible);
            }
        }

        [Fact]
        public void InputPanelShrinksTheListsWhileShown()
        {
            // ShowUserFriendlyInterface 0 starts on the lists rather than the home screen.
            using (App app = new App("ShowSIPAutomaticallyWhenEntering", "1", "ShowUserFriendlyInterface", "0"))
            {
                int tabs = app.Form.tabControl1.Height;
                int list = app.List.Height;
                // The input panel is taken as a quarter of the screen height, so a 320-pixel
                // screen takes 80 pixels from both the tab control and the list.
                int panel = Screen.PrimaryScreen.Bounds.Height / 4;
                app.Call("itemEntry_GotFocus", null, System.EventArgs.Empty);
                Assert.Equal(tabs - panel, app.Form.tabControl1.Height);
                Assert.Equal(list - panel, app.List.Height);
                // Losing focus gives both controls back exactly the height they had before.
                app.Call("itemEntry_LostFocus", null, System.EventArgs.Empty);
                Assert.Equal(tabs, app.Form.tabControl1.Height);
                Assert.Equal(list, app.List.Height);
            }
        }
    }
}
