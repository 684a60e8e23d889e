/*
 * Checks that shopping lists are saved to and opened from text files through the main form's menu
 * items, with each file dialog answered by Pick instead of by a user. Each App is built from
 * setting name and value pairs, and App.Registry reads them back afterwards. A saved file starts
 * with a header line, followed by one line per item of the form category||item||mark, where mark 1
 * means marked; a category with no items is written as category||||. The tests also cover exit
 * saving, the refusal of master files and the LastFile setting, which follows whichever list is
 * open.
 */
using System;
using System.IO;
using Shopping_Cart;
using Xunit;

namespace ShoppingCart.Tests
{
    public class ListFileTests
    {
        const string Saved = ";Shopping Cart v 4.0 saved cart file\r\n";
        const string Master = ";Shopping Cart v 4.0 master cart file\r\n";

        /// <summary>
        /// Fills in both dialog types because saving shows a Form4 and opening shows a Form5, so a
        /// single call before either menu click is enough; the folder is the test's Lists folder
        /// and the name is given bare.
        /// </summary>
        static void Pick(App app, string name)
        {
            app.On<Form4>(d => { d.fileSystemPath.Text = app.Lists; d.fileNameInput.Text = name; });
            app.On<Form5>(d => { d.fileSystemPath.Text = app.Lists; d.fileNameInput.Text = name; });
        }

        [Fact]
        public void SavedListOpensWithItsMarksAndPlainListsOpenToo()
        {
            // MoveMarkedItemsToBottomOfList 0 keeps the marked MILK above BREAD, so the saved
            // order matches the order the items were added; ClearListWithoutPrompting 1 lets the
            // clear run without a confirmation box.
            using (App app = new App("MoveMarkedItemsToBottomOfList", "0", "ClearListWithoutPrompting", "1"))
            {
                app.Add("MILK", "BREAD");
                app.Call("touchListBox1_ItemClick", app.List, 0);
                Pick(app, "week.txt");
                app.Click("listSaveMenuItem");
                // Clicking item 0 marked MILK, so its line ends in 1 and BREAD's ends in 0.
                Assert.Equal(Saved + "General||MILK||1\r\nGeneral||BREAD||0\r\n", File.ReadAllText(app.Lists + "week.txt"));
                Assert.Equal(app.Lists + "week.txt", App.Registry("LastFile"));
                app.Click("listClearMenuItem");
                Assert.Equal(new[] { "General" }, app.Tabs);
                Assert.Empty(app.Items);
                Pick(app, "week.txt");
                app.Click("listOpenMenuItem");
                // A marked item is listed with a trailing "+", so MILK's mark survived the save
                // and reopen.
                Assert.Equal(new[] { "MILK+", "BREAD" }, app.Items);
                // A file without the header is read as one item per line, all of them in a single
                // General category.
                File.WriteAllText(app.Lists + "plain.txt", "EGGS\r\nHAM\r\n");
                Pick(app, "plain.txt");
                app.Click("listOpenMenuItem");
                Assert.Equal(new[] { "General" }, app.Tabs);
                Assert.Equal(new[] { "EGGS", "HAM" }, app.Items);
            }
        }

        [Fact]
        public void SaveOverwritesTheOpenedFileAndANewListSavesUnderAnAutomaticName()
        {
            // SaveNewListAutomatically 1 is what produces the second file once the list is
            // cleared.
            using (App app = new App("OverwriteAndSaveOpenedFileWithoutPrompting", "1", "SaveNewListAutomatically", "1", "ClearListWithoutPrompting", "1"))
            {
                app.Add("MILK");
                Pick(app, "week.txt");
                app.Click("listSaveAsMenuItem");
                app.Add("BREAD");
                // No dialog this time: a dialog here would fail the test as an unexpected window.
                app.Click("listSaveMenuItem");
                // The file holds both items, so the second save replaced week.txt with the whole
                // list rather than appending BREAD.
                Assert.Equal(Saved + "General||MILK||0\r\nGeneral||BREAD||0\r\n", File.ReadAllText(app.Lists + "week.txt"));
                app.Click("listClearMenuItem");
                // Exactly two files: week.txt and one written under a name the program chose,
                // holding only an empty General category.
                string[] files = Directory.GetFiles(app.Lists);
                Assert.Equal(2, files.Length);
                Assert.Contains(files, f => File.ReadAllText(f) == Saved + "General||||\r\n");
            }
        }

        [Fact]
        public void ExitSavesTheOpenedListWithoutAsking()
        {
            string file = Path.Combine(Path.GetTempPath(), "sc-exit.txt");
            File.WriteAllText(file, Saved + "General||MILK||0\r\n");
            // The temporary file is opened at start through LastFile; no prompt is shown on exit,
            // and the opened file is saved when the program exits.
            using (App app = new App("OpenLastFileAutomatically", "1", "LastFile", file,
                "PromptToSaveOnExitWithNonEmptyCart", "0", "SaveOpenedFileAutomaticallyUponExit", "1"))
            {
                app.Add("BREAD");
                // A save that is to exit as well leaves the window open when its dialog is cancelled.
                app.On<Form4>(d => d.fileNameInput.Text = "");
                // An empty file name cancels the Form4 dialog, and the window must still be open
                // afterwards.
                app.Call("saveCart", true, false, false, true);
                Assert.False(app.Form.IsDisposed);
                app.Click("exitMenu");
                Assert.True(app.Form.IsDisposed);
                // The exit wrote BREAD into the file that was opened at start, and no dialog
                // appeared.
                Assert.Equal(Saved + "General||MILK||0\r\nGeneral||BREAD||0\r\n", File.ReadAllText(file));
            }
            // Deletion happens only after the app is disposed; if an assertion fails, the leftover
            // file is simply overwritten by the next run.
            File.Delete(file);
        }

        [Fact]
        public void OpenReadsCategoriesAndEmptyCategoriesAndRefusesMasterFiles()
        {
            // RetainMarkedStatus 0 drops marks while a file is read, so APPLE, which is saved with
            // mark 1, is listed without "+".
            using (App app = new App("ClearListWithoutPrompting", "1", "OverwriteAndSaveOpenedFileWithoutPrompting", "1", "RetainMarkedStatus", "0"))
            {
                File.WriteAllText(app.Lists + "cats.txt", Saved + "Fruit||APPLE||1\r\nDairy||MILK||0\r\nEmpty||||\r\n");
                Pick(app, "cats.txt");
                app.Click("listOpenMenuItem");
                // Opening again, over its three categories, leaves only the file's.
                Pick(app, "cats.txt");
                app.Click("listOpenMenuItem");
                Assert.Equal(new[] { "Fruit", "Dairy", "Empty" }, app.Tabs);
                Assert.Equal(new[] { "APPLE" }, app.Items);
                // The tab change runs on the form's thread; the Empty category has a tab but no
                // items.
                App.Ui(() => app.Form.tabControl1.SelectedIndex = 2);
                Assert.Empty(app.Items);

                File.WriteAllText(app.Lists + "master.txt", Master + "Master||SALT||0\r\n");
                // LastFile is pointed at the master file, so the empty value checked below shows
                // that refusing the open cleared the setting.
                Form1.writeRegistry(App.Key, "LastFile", app.Lists + "master.txt", false);
                bool noted = false;
                Pick(app, "master.txt");
                // The refusal is shown as a Note box; this handler counts it and stops it from
                // failing the test.
                app.On("Note", box => noted = true);
                app.Click("listOpenMenuItem");
                Assert.True(noted);
                Assert.Equal(new[] { "Fruit", "Dairy", "Empty" }, app.Tabs);
                Assert.Equal("", App.Registry("LastFile"));
                // The save that follows writes the list that stays opened, not the refused file.
                app.Click("listSaveMenuItem");
                // The master file is byte for byte unchanged, so the save went to cats.txt, the
                // list that is still open.
                Assert.Equal(Master + "Master||SALT||0\r\n", File.ReadAllText(app.Lists + "master.txt"));
                // Clearing removes every category.
                app.Click("listClearMenuItem");
                Assert.Equal(new[] { "General" }, app.Tabs);
            }
        }
    }
}
