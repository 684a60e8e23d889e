/*
 * Drives the secondary windows directly: the settings screen (Form2) and its folder picker
 * (Form3), the help screen (Form6) and the save and open dialogs (Form4, Form5). Handlers
 * registered with app.On run when their window appears and work through private controls fetched
 * by name with App.Field. Each change made inside a window is checked afterwards through the
 * stored setting or through the text the window displayed. The file dialogs are created and
 * stepped through on the UI thread, since their controls belong to it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using mirabyte.Mobile.TouchControls;
using Shopping_Cart;
using Xunit;

namespace ShoppingCart.Tests
{
    public class ScreenTests
    {
        [Fact]
        public void SettingsAreWrittenAndShownBackAndTheFolderPickerHandsItsFolderBack()
        {
            using (App app = new App("MoveMarkedItemsToBottomOfList", "1"))
            {
                string shown = null, folderShown = null;
                string[] languages = null;
                // Runs when the settings screen's folder button opens the picker: it selects tmp
                // beneath the root node and confirms with the first menu item.
                app.On<Form3>(picker =>
                {
                    TreeView folders = App.Field<TreeView>(picker, "treeView1");
                    folders.SelectedNode = folders.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "tmp");
                    picker.Menu.MenuItems[0].PerformClick();
                });
                app.On<Form2>(settings =>
                {
                    TreeView tree = App.Field<TreeView>(settings, "settingsTree");
                    // The first child of the first tree node shows the setting that moves marked
                    // items; changing it from the starting value 1 to Disabled stores 0.
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    App.Field<ComboBox>(settings, "moveMarkedItemsToBottom").SelectedItem = "Disabled";
                    // The node's text is read after the change, so it shows the new value.
                    shown = tree.Nodes[0].Nodes[0].Text;
                    tree.SelectedNode = tree.Nodes[0].Nodes[2];
                    // The folder button opens Form3, whose handler above picks /tmp/; the tree
                    // node then shows that folder.
                    App.Field<Button>(settings, "defaultSaveOpenButton").PerformClick();
                    folderShown = tree.Nodes[0].Nodes[2].Text;
                    // Selecting the first child of the second top-level node fills the language
                    // list, which is read here.
                    tree.SelectedNode = tree.Nodes[1].Nodes[0];
                    languages = App.Field<ComboBox>(settings, "langSetting").Items.Cast<string>().ToArray();
                });
                // A Notice box is accepted silently so that it does not fail the test.
                app.On("Notice", box => { });
                app.Click("settingsMenuItem");
                Assert.Equal("0", App.Registry("MoveMarkedItemsToBottomOfList"));
                Assert.Equal("Move marked items to bottom: Disabled", shown);
                Assert.Equal("/tmp/", App.Registry("DefaultSaveOpenFolder"));
                Assert.Equal("Default save/open folder: /tmp/", folderShown);
                Assert.Contains("English", languages);
            }
        }

        [Fact]
        public void HelpShowsATopicAndTheAboutBoxesShow()
        {
            using (App app = new App())
            {
                string text = null;
                bool about = false;
                // Selecting the first help topic puts its text into the detail label; the help
                // screen's first menu item then opens the About box.
                app.On<Form6>(help =>
                {
                    TreeView tree = App.Field<TreeView>(help, "topicsTree");
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    text = App.Field<Label>(help, "detailLabel").Text;
                    // Registered inside the help handler so that it is already in place when the
                    // menu item opens the box.
                    app.On("About", box => about = true);
                    help.Menu.MenuItems[0].PerformClick();
                });
                app.Click("helpHowDoIMenuItem");
                Assert.Equal("Enter the new item's name in the main input field and press the \"+\" button.", text);
                Assert.True(about);
                // Reset and registered again so that the second check relies only on the About
                // menu item.
                about = false;
                app.On("About", box => about = true);
                app.Click("helpAboutMenuItem");
                Assert.True(about);
            }
        }

        [Theory]
        [InlineData(typeof(Form4))]
        [InlineData(typeof(Form5))]
        public void FileDialogsGoIntoAFolderBackUpAndStopAtTheRoot(Type dialog)
        {
            using (App app = new App())
            {
                // The Lists folder then lists only the sub folder, and sub holds a single empty
                // file.
                Directory.CreateDirectory(app.Lists + "sub");
                File.WriteAllText(app.Lists + "sub" + Path.DirectorySeparatorChar + "x.txt", "");
                App.Ui(() =>
                {
                    Form d = (Form)Activator.CreateInstance(dialog);
                    d.Show();
                    TextBox path = App.Field<TextBox>(d, "fileSystemPath");
                    TouchListBox list = App.Field<TouchListBox>(d, "touchListBox1");
                    Assert.Equal(app.Lists, path.Text);
                    Assert.Equal(new[] { "sub" }, list.Items.Select(i => i.Text));
                    // Only Form4 has an editable path box; after Enter, the separator that was
                    // trimmed reappears, because entering sub gives Lists + "sub/".
                    if (d is Form4)
                    {
                        // A folder typed without its trailing separator.
                        path.Text = app.Lists.TrimEnd(Path.DirectorySeparatorChar);
                        App.Invoke(d, "fileSystemPath_KeyDown", null, new KeyEventArgs(Keys.Enter));
                    }
                    // Clicking row 0 opens a folder; clicking it again inside sub puts the file
                    // name into the name box instead.
                    App.Invoke(d, "tlb_Click", list, 0);
                    Assert.Equal(app.Lists + "sub/", path.Text);
                    Assert.Equal(new[] { "x.txt" }, list.Items.Select(i => i.Text));
                    App.Invoke(d, "tlb_Click", list, 0);
                    Assert.Equal("x.txt", App.Field<TextBox>(d, "fileNameInput").Text);
                    // Going up from sub returns to Lists; at the root "/" going up leaves the path
                    // at "/".
                    App.Invoke(d, "upDirectory_Click", null, EventArgs.Empty);
                    Assert.Equal(app.Lists, path.Text);
                    App.Invoke(d, "rootDirectory_Click", null, EventArgs.Empty);
                    Assert.Equal("/", path.Text);
                    Assert.Contains("tmp", list.Items.Select(i => i.Text));
                    App.Invoke(d, "upDirectory_Click", null, EventArgs.Empty);
                    Assert.Equal("/", path.Text);
                    d.Dispose();
                });
            }
        }
    }
}
