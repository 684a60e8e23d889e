/*
 * Checks the list editing of Form1 through App: adding items, toggling marks by tap or through the
 * item menu handler, the item and category menu commands, sorting, and where new or unmarked items
 * are placed. Each test starts its own App with the settings its result depends on. It reads the
 * list back through App.Items, where a trailing + marks a checked item.
 */
using System;
using System.Windows.Forms;
using Shopping_Cart;
using Xunit;

namespace ShoppingCart.Tests
{
    public class ItemTests
    {
        [Fact]
        public void EnterAndThePlusButtonAddAnItemOnce()
        {
            using (App app = new App("ShowUserFriendlyInterface", "0"))
            {
                app.Add("MILK");
                Assert.Equal(new[] { "MILK" }, app.Items);
                Assert.Equal("", app.Form.itemEntry.Text);
                // A short tap on "+": the press adds the item, the click that follows adds nothing more.
                app.Type("EGGS");
                app.Call("addItemToCart_OnMouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                app.Call("addItemToCart_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "MILK", "EGGS" }, app.Items);
            }
        }

        [Fact]
        public void TapTogglesAndMovesMarkedItemsDown()
        {
            using (App app = new App("MoveMarkedItemsToBottomOfList", "1", "LongPressHoldToCheckItems", "0"))
            {
                app.Add("A", "B", "C");
                // With marked items moved down, tapping A marks it and sends it to the bottom, so
                // A,B,C becomes B,C,A+. Tapping it again at index 2 unmarks it, and it stays last
                // because no marked item is left for it to go above.
                app.Call("touchListBox1_ItemClick", app.List, 0);
                Assert.Equal(new[] { "B", "C", "A+" }, app.Items);
                app.Call("touchListBox1_ItemClick", app.List, 2);
                Assert.Equal(new[] { "B", "C", "A" }, app.Items);
            }
        }

        [Fact]
        public void LongPressSettingTogglesThroughTheItemMenuHandler()
        {
            using (App app = new App("MoveMarkedItemsToBottomOfList", "0", "LongPressHoldToCheckItems", "1"))
            {
                app.Add("A", "B");
                // A tap does nothing when long press checks items.
                app.Call("touchListBox1_ItemClick", app.List, 1);
                Assert.Equal(new[] { "A", "B" }, app.Items);
                app.Select(1);
                // This overload gets no index and acts on the selected row. With index 1 selected
                // it marks B, and since moving marked items is off, B stays last.
                app.Call("touchListBox1_ItemClick", app.List, EventArgs.Empty);
                Assert.Equal(new[] { "A", "B+" }, app.Items);
            }
        }

        [Fact]
        public void ItemMenuDeletesDuplicatesRenamesMovesAndCopies()
        {
            using (App app = new App())
            {
                app.Add("A", "B", "C", "D");
                app.Select(1);
                // deleteItem gets its item through the static Form1.itemToDelete, here B at index
                // 1.
                Form1.itemToDelete = app.List.Items[1];
                app.Call("deleteItem", null, EventArgs.Empty);
                Assert.Equal(new[] { "A", "C", "D" }, app.Items);
                app.Select(1);
                // Duplicating C at index 1 puts the copy right after it.
                app.Call("duplicateItem", null, EventArgs.Empty);
                Assert.Equal(new[] { "A", "C", "C", "D" }, app.Items);
                app.Select(0);
                app.Type("Z");
                // Rename takes the new text from the entry box, replaces the selected item and
                // clears the box.
                app.Call("renameItem", null, EventArgs.Empty);
                Assert.Equal(new[] { "Z", "C", "C", "D" }, app.Items);
                Assert.Equal("", app.Form.itemEntry.Text);
                app.Select(3);
                // Moving index 3 up swaps C and D; moving index 0 down then swaps Z and C.
                app.Call("moveUpItem", null, EventArgs.Empty);
                Assert.Equal(new[] { "Z", "C", "D", "C" }, app.Items);
                app.Select(0);
                app.Call("moveDownItem", null, EventArgs.Empty);
                Assert.Equal(new[] { "C", "Z", "D", "C" }, app.Items);
                // The first item does not move up, nor the last one down.
                app.Select(0);
                app.Call("moveUpItem", null, EventArgs.Empty);
                app.Select(3);
                app.Call("moveDownItem", null, EventArgs.Empty);
                Assert.Equal(new[] { "C", "Z", "D", "C" }, app.Items);
                app.Select(2);
                // Copying puts the text of the selected item, D at index 2, into the entry box.
                app.Call("copyItemText", null, EventArgs.Empty);
                Assert.Equal("D", app.Form.itemEntry.Text);
            }
        }

        [Fact]
        public void CategoriesAreAddedRenamedAndRemoved()
        {
            using (App app = new App())
            {
                app.Add("MILK");
                app.Type("DAIRY");
                // The new category takes its name from the entry text and becomes the selected
                // tab, so CHEESE is added to DAIRY's list.
                app.Click("addNewCategoryMenuItem");
                Assert.Equal(new[] { "General", "DAIRY" }, app.Tabs);
                Assert.Equal("DAIRY", app.Form.tabControl1.SelectedTab.Text);
                app.Add("CHEESE");
                app.Type("FRIDGE");
                app.Click("renameCurrentCategoryMenuItem");
                Assert.Equal(new[] { "General", "FRIDGE" }, app.Tabs);
                // General holds MILK; removing it leaves only the renamed tab, which holds CHEESE.
                App.Ui(() => app.Form.tabControl1.SelectedIndex = 0);
                app.Click("removeCurrentCategoryMenuItem");
                Assert.Equal(new[] { "FRIDGE" }, app.Tabs);
                // The remaining page shows its list at once.
                Assert.True(app.Form.tabControl1.SelectedTab.Visible);
                Assert.Equal(new[] { "CHEESE" }, app.Items);
                // Removing the last category leaves a fresh, empty General.
                app.Click("removeCurrentCategoryMenuItem");
                Assert.Equal(new[] { "General" }, app.Tabs);
                Assert.Empty(app.Items);
            }
        }

        [Fact]
        public void SortKeepsMarks()
        {
            using (App app = new App("MoveMarkedItemsToBottomOfList", "0"))
            {
                app.Add("B", "C", "A");
                // Index 1 is C. With marked items left in place it does not move, so the two sorts
                // show that the mark travels with C.
                app.Call("touchListBox1_ItemClick", app.List, 1);
                app.Click("sortAscendingMenuItem");
                Assert.Equal(new[] { "A", "B", "C+" }, app.Items);
                app.Click("sortDescendingMenuItem");
                Assert.Equal(new[] { "C+", "B", "A" }, app.Items);
            }
        }

        [Fact]
        public void MarkAllMarkNoneAndDeleteMarked()
        {
            using (App app = new App("MoveMarkedItemsToBottomOfList", "0"))
            {
                app.Add("A", "B", "C");
                app.Click("markAllMenuItem");
                Assert.Equal(new[] { "A+", "B+", "C+" }, app.Items);
                app.Click("markNoneMenuItem");
                Assert.Equal(new[] { "A", "B", "C" }, app.Items);
                // After Mark None only B is marked, so deleting all marked items removes B alone.
                app.Call("touchListBox1_ItemClick", app.List, 1);
                app.Click("deleteAllMarked");
                Assert.Equal(new[] { "A", "C" }, app.Items);
            }
        }

        /// <summary>
        /// Rows: with new items at the top, A,B plus C gives C,B,A. With marked items moved down, D
        /// goes just above the first marked item B+, and a lone marked A still gets B above it.
        /// With neither setting, C goes to the end even though A+ is marked and comes first.
        /// </summary>
        [Theory]
        [InlineData("1", "0", new[] { "A", "B" }, -1, "C", new[] { "C", "B", "A" })]
        [InlineData("0", "1", new[] { "A", "B", "C" }, 1, "D", new[] { "A", "C", "D", "B+" })]
        [InlineData("0", "1", new[] { "A" }, 0, "B", new[] { "B", "A+" })]
        [InlineData("0", "0", new[] { "A", "B" }, 0, "C", new[] { "A+", "B", "C" })]
        public void NewItemsGoToTopBottomOrBeforeTheFirstMarked(string toTop, string moveMarked, string[] items, int mark, string added, string[] expected)
        {
            using (App app = new App("AddNewItemsToTop", toTop, "MoveMarkedItemsToBottomOfList", moveMarked))
            {
                app.Add(items);
                // A mark of -1 leaves every item unmarked.
                if (mark >= 0)
                    app.Call("touchListBox1_ItemClick", app.List, mark);
                app.Add(added);
                Assert.Equal(expected, app.Items);
            }
        }

        /// <summary>
        /// First row: tapping index 1 twice marks B and then C, giving A,B+,C+; unmarking C at
        /// index 2 puts it above B+, giving A,C,B+. Second row: A,B becomes B,A+ and then A+,B+,
        /// and unmarking B gives B,A+.
        /// </summary>
        [Theory]
        [InlineData(new[] { "A", "B", "C" }, new[] { 1, 1 }, 2, new[] { "A", "C", "B+" })]
        [InlineData(new[] { "A", "B" }, new[] { 0, 0 }, 1, new[] { "B", "A+" })]
        public void UnmarkedItemGoesBackAboveTheMarkedOnes(string[] items, int[] marks, int unmark, string[] expected)
        {
            using (App app = new App("MoveMarkedItemsToBottomOfList", "1"))
            {
                app.Add(items);
                foreach (int mark in marks)
                    app.Call("touchListBox1_ItemClick", app.List, mark);
                app.Call("touchListBox1_ItemClick", app.List, unmark);
                Assert.Equal(expected, app.Items);
            }
        }
    }
}
