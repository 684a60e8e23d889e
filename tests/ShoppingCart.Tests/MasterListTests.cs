/*
 * Checks the master list, a separate list that starts with a single Master category and is saved
 * with a master-file header. It is created, saved to the path recorded in MasterListFile and
 * reopened from that path without a dialog. Items marked in it can be copied into a fresh list.
 * Form1.isMasterListOpen is static, so each test reads it to see whether the master list is
 * currently shown. Files with the saved-list header are refused as master lists, while headerless
 * files open with no categories.
 */
using System;
using System.IO;
using Shopping_Cart;
using Xunit;

namespace ShoppingCart.Tests
{
    public class MasterListTests
    {
        [Fact]
        public void MasterListIsCreatedSavedOpenedAndItsSelectionStartsANewList()
        {
            using (App app = new App("ClearListWithoutPrompting", "1"))
            {
                app.Click("masterListCreateMenuItem");
                Assert.Equal(new[] { "Master" }, app.Tabs);
                app.Add("SALT", "RICE");
                // Text typed into the entry field becomes the name of the new category, which
                // stays empty.
                app.Type("SPARE");
                app.Click("addNewCategoryMenuItem");
                app.On<Form4>(d => { d.fileSystemPath.Text = app.Lists; d.fileNameInput.Text = "master.txt"; });
                app.Click("masterListSaveMenuItem");
                // The empty SPARE category is saved as SPARE||||, after the two Master items in
                // the order they were added.
                Assert.Equal(";Shopping Cart v 4.0 master cart file\r\nMaster||SALT||0\r\nMaster||RICE||0\r\nSPARE||||\r\n", File.ReadAllText(app.Lists + "master.txt"));
                Assert.Equal(app.Lists + "master.txt", App.Registry("MasterListFile"));
                // Clearing the list also closes the master list.
                app.Click("listClearMenuItem");
                Assert.False(Form1.isMasterListOpen);

                // No open dialog is answered here, so the list is read straight from the
                // MasterListFile path saved above.
                app.Click("masterListOpenMenuItem");
                Assert.True(Form1.isMasterListOpen);
                // The empty category comes back empty.
                Assert.Equal(new[] { "Master", "SPARE" }, app.Tabs);
                App.Ui(() => app.Form.tabControl1.SelectedIndex = 1);
                Assert.Empty(app.Items);
                App.Ui(() => app.Form.tabControl1.SelectedIndex = 0);
                Assert.Equal(new[] { "SALT", "RICE" }, app.Items);
                app.Call("touchListBox1_ItemClick", app.List, 1);
                Assert.Equal(new[] { "SALT", "RICE+" }, app.Items);
                // Only the marked RICE moves to the new list, unmarked and under General; the
                // master list is closed as the new list replaces it.
                app.Click("masterListAddSelectedMenuItem");
                Assert.Equal(new[] { "General" }, app.Tabs);
                Assert.Equal(new[] { "RICE" }, app.Items);
                Assert.False(Form1.isMasterListOpen);
            }
        }

        [Fact]
        public void OpeningASavedListAsTheMasterListIsRefused()
        {
            string file = Path.Combine(Path.GetTempPath(), "sc-notmaster.txt");
            // The header marks this as a saved cart file, not a master file.
            File.WriteAllText(file, ";Shopping Cart v 4.0 saved cart file\r\nGeneral||MILK||0\r\n");
            using (App app = new App("MasterListFile", file))
            {
                bool noted = false;
                app.On("Note", box => noted = true);
                app.Click("masterListOpenMenuItem");
                Assert.True(noted);
                // The refusal clears MasterListFile, so the next master save asks for a file name.
                Assert.Equal("", App.Registry("MasterListFile"));
                Assert.False(Form1.isMasterListOpen);
                Assert.Equal(new[] { "General" }, app.Tabs);
                // The refused file is forgotten: a new master list is saved under a name asked for.
                app.Click("masterListCreateMenuItem");
                app.Add("OIL");
                app.On<Form4>(d => { d.fileSystemPath.Text = app.Lists; d.fileNameInput.Text = "master.txt"; });
                app.Click("masterListSaveMenuItem");
                // The temporary file is untouched because the save went to the dialog's
                // master.txt.
                Assert.Equal(";Shopping Cart v 4.0 saved cart file\r\nGeneral||MILK||0\r\n", File.ReadAllText(file));
            }
            File.Delete(file);
            using (App app = new App())
            {
                // A plain list has no master lines: it opens to no category, and one can be added.
                File.WriteAllText(app.Lists + "plain.txt", "SALT\r\n");
                app.On<Form5>(d => { d.fileSystemPath.Text = app.Lists; d.fileNameInput.Text = "plain.txt"; });
                app.Click("masterListOpenMenuItem");
                app.NoBoxes();
                // A headerless file gives no Master lines, so no tab exists at all until a
                // category is added.
                Assert.Empty(app.Tabs);
                app.Type("DAIRY");
                app.Click("addNewCategoryMenuItem");
                Assert.Equal(new[] { "DAIRY" }, app.Tabs);
            }
        }
    }
}
