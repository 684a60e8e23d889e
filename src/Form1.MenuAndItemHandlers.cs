/*
 * Handles the main form's menu commands, key presses and list taps, and edits the checklist on the
 * selected tab. Most handlers find the tab's TouchListBox by scanning the page's controls for that
 * exact type name, then change its items and call UpdateList(true) to redraw. Setting strings such
 * as "0", "1" and "2" pick between prompting and acting silently. When the master list is open,
 * numberOfMasterListItemsSelected is kept in step with checked icons. Exit sets userClickedExit
 * before Close, because Form1_Closing runs its save checks only when that flag is set. Most
 * handlers catch every exception and show it in a message box instead of letting it leave the
 * event.
 */
namespace Shopping_Cart
{
    using System;
    using System.Windows.Forms;
    using mirabyte.Mobile.TouchControls;
    using Microsoft.WindowsCE.Forms;
    using System.ComponentModel;

    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Hides panel1, then calls openCart(false). An exception thrown by openCart is caught here
        /// and shown to the user.
        /// </summary>
        private void openItem_Click(object sender, EventArgs e)
        {
            try
            {
                panel1.Visible = false;
                openCart(false);
            }
            catch (Exception ex)
            {
                // The box shows the exception message, a blank line and then the inner exception.
                // When there is no inner exception, the concatenation adds nothing after the blank
                // line.
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Hides panel1 and empties the "General" cart, asking first unless the setting says not
        /// to.
        /// </summary>
        private void clearItem_Click(object sender, EventArgs e)
        {
            try
            {
                panel1.Visible = false;

                // Only the exact string "1" skips the question. Any other value, including an
                // unset one, shows the Yes/No prompt.
                if (clearListWithoutPrompting == "1")
                {
                    clearCart("General");
                }
                else
                {
                    // Only Yes clears the cart. No, or any other result, leaves the cart as it
                    // was.
                    DialogResult response = MessageBox.Show("Clear current cart?", "Save on Exit", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    switch (response)
                    {
                        case DialogResult.Yes:
                            clearCart("General");
                            break;
                        case DialogResult.No:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Hides panel1 and saves the cart. The overwrite setting decides the second argument
        /// passed to saveCart.
        /// </summary>
        private void saveItem_Click(object sender, EventArgs e)
        {
            try
            {
                panel1.Visible = false;
                // "1" passes true as saveCart's second argument; any other value passes false. The
                // other three arguments are false in both cases.
                if (overwriteAndSaveOpenedFileWithoutPrompting == "1")
                {
                    saveCart(false, true, false, false);
                }
                else
                {
                    saveCart(false, false, false, false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Enter adds the entry box text as a new item. Unlike itemEntry_KeyDown, this handler does
        /// not check whether the text is empty.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    addNewItemToCart(itemEntry.Text, false, false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Enter in the entry box adds its text as an item, but only when the box is not empty.
        /// </summary>
        private void itemEntry_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The single '&' evaluates both sides, which does no harm here because neither
                // side has side effects.
                if (e.KeyCode == Keys.Enter & itemEntry.Text != "")
                {
                    addNewItemToCart(itemEntry.Text, false, false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void itemEntry_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter that itemEntry_KeyDown has acted on goes no further.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
            }
        }

        private void addItemToCart_Click(object sender, EventArgs e)
        {
            // A short tap has already added the item on the press (CheckCategoryContext) and emptied
            // the entry box, and a press that showed the category menu adds nothing.
            if (!m_justDidContext && itemEntry.Text != "")
            {
                addNewItemToCart(itemEntry.Text, false, false);
            }
            // Resetting the flag here means a context press suppresses only the one click that
            // follows it.
            m_justDidContext = false;
        }

        /// <summary>
        /// Marks this close as one the user asked for, then closes the form, which raises
        /// Form1_Closing.
        /// </summary>
        private void exitMenu_Click(object sender, EventArgs e)
        {
            try
            {
                userClickedExit = true;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Decides whether to save, ask or do nothing, using two string settings, and can cancel
        /// the close. Closes that did not come from the exit menu skip all of this.
        /// </summary>
        private void Form1_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                if (userClickedExit)
                {
                    // One branch handles each "0"/"1" pairing of the prompt and auto-save
                    // settings. A value other than "0" or "1" in either setting matches no branch,
                    // so nothing is saved or asked.
                    if (Shopping_Cart.Form1.promptToSaveOnExitWithNonEmptyCart == "1" & Shopping_Cart.Form1.saveOpenedFileAutomaticallyUponExit == "0")
                    {
                        // cartIsEmpty stays true only if no tab's list holds any item. For
                        // example, tabs holding 0 and 3 items make it false, so the user is asked.
                        Boolean cartIsEmpty = true;
                        if (tabControl1.TabPages.Count > 0)
                        {
                            foreach (TabPage tp in tabControl1.TabPages)
                            {
                                TouchListBox listbox = null;
                                foreach (Control control in tp.Controls)
                                {
                                    // Comparing the full runtime type name matches only
                                    // TouchListBox itself, not a type derived from it.
                                    if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                                    {
                                        listbox = (TouchListBox)control;
                                    }

                                    if (listbox.Items.Count > 0)
                                    {
                                        cartIsEmpty = false;
                                    }
                                }
                            }
                        }


                        if (!cartIsEmpty)
                        {
                            // Yes saves, No exits without saving, and Cancel keeps the form open.
                            DialogResult response = MessageBox.Show("Save current cart?", "Save on Exit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            switch (response)
                            {
                                case DialogResult.Yes:
                                    // The master list has its own save routine; any other cart
                                    // goes through saveCart with a false second argument in this
                                    // branch.
                                    if (Form1.isMasterListOpen)
                                    {
                                        saveMasterCart();
                                    }
                                    else
                                    {
                                        saveCart(false, false, false, false);
                                    }
                                    break;
                                case DialogResult.No:
                                    break;
                                case DialogResult.Cancel:
                                    // Setting Cancel on the event args stops the form from
                                    // closing.
                                    e.Cancel = true;
                                    break;
                            }
                        }
                    }
                    else if (Shopping_Cart.Form1.promptToSaveOnExitWithNonEmptyCart == "1" & Shopping_Cart.Form1.saveOpenedFileAutomaticallyUponExit == "1")
                    {
                        // This branch matches the one above, except that Yes calls saveCart with
                        // true as the second argument, following the auto-save setting.
                        Boolean cartIsEmpty = true;
                        if (tabControl1.TabPages.Count > 0)
                        {
                            foreach (TabPage tp in tabControl1.TabPages)
                            {
                                TouchListBox listbox = null;
                                foreach (Control control in tp.Controls)
                                {
                                    if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                                    {
                                        listbox = (TouchListBox)control;
                                    }

                                    if (listbox.Items.Count > 0)
                                    {
                                        cartIsEmpty = false;
                                    }
                                }
                            }
                        }

                        if (!cartIsEmpty)
                        {
                            DialogResult response = MessageBox.Show("Save current cart?", "Save on Exit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            switch (response)
                            {
                                case DialogResult.Yes:
                                    if (Form1.isMasterListOpen)
                                    {
                                        saveMasterCart();
                                    }
                                    else
                                    {
                                        saveCart(false, true, false, false);
                                    }
                                    break;
                                case DialogResult.No:
                                    break;
                                case DialogResult.Cancel:
                                    e.Cancel = true;
                                    break;
                            }
                        }
                    }
                    else if (Shopping_Cart.Form1.promptToSaveOnExitWithNonEmptyCart == "0" & Shopping_Cart.Form1.saveOpenedFileAutomaticallyUponExit == "0")
                    {
                        //DO NOTHING. DON'T SAVE OR ASK TO SAVE CURRENT CART. JUST EXIT
                    }
                    else if (Shopping_Cart.Form1.promptToSaveOnExitWithNonEmptyCart == "0" & Shopping_Cart.Form1.saveOpenedFileAutomaticallyUponExit == "1")
                    {
                        // With auto-save on and prompting off, a non-empty cart is saved with no
                        // question, and Cancel is not possible.
                        Boolean cartIsEmpty = true;
                        if (tabControl1.TabPages.Count > 0)
                        {
                            foreach (TabPage tp in tabControl1.TabPages)
                            {
                                TouchListBox listbox = null;
                                foreach (Control control in tp.Controls)
                                {
                                    if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                                    {
                                        listbox = (TouchListBox)control;
                                    }

                                    if (listbox.Items.Count > 0)
                                    {
                                        cartIsEmpty = false;
                                    }
                                }
                            }
                        }

                        // No tab's list had an item, so there is nothing to save.
                        if (!cartIsEmpty)
                        {
                            if (isMasterListOpen)
                            {
                                saveMasterCart();
                            }
                            else
                            {
                                saveCart(false, true, false, false);
                            }
                        }
                    }
                    // Runs after every branch above, including one where Cancel kept the form
                    // open.
                    inputPanel1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Sets every item on the selected tab to the checked icon.
        /// </summary>
        private void markAllItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.TabPages.Count > 0)
                {
                    // If the page holds more than one matching control, the last one found is
                    // used.
                    TouchListBox listbox = null;
                    foreach (Control control in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
                    {
                        if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                        {
                            listbox = (TouchListBox)control;
                        }
                    }

                    for (int i = 0; i < listbox.Items.Count; i++)
                    {
                        // The counter goes up only while the master list is open. For example, 5
                        // items with 2 already checked add 3.
                        if (Shopping_Cart.Form1.isMasterListOpen && listbox.Items[i].ItemIcon != iconChecked)
                        {
                            // The master-list counter goes up once for every item that was not
                            // checked before.
                            Form1.numberOfMasterListItemsSelected++;
                        }
                        listbox.Items[i].ItemIcon = iconChecked;
                    }

                    // Passing true redraws the list so the new icons appear.
                    listbox.UpdateList(true);
                }
            }
            catch (Exception ex)
            {
                // Unlike most handlers here, this message box shows only the exception message and
                // not the inner exception.
                MessageBox.Show(ex.Message, "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Sets every item on the selected tab to the unchecked icon.
        /// </summary>
        private void markNoneItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.TabPages.Count > 0)
                {
                    TouchListBox listbox = null;
                    foreach (Control control in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
                    {
                        if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                        {
                            listbox = (TouchListBox)control;
                        }
                    }

                    for (int i = 0; i < listbox.Items.Count; i++)
                    {
                        listbox.Items[i].ItemIcon = iconUnchecked;
                    }

                    listbox.UpdateList(true);
                }
                // The count resets to zero whether or not the master list is open, and even when
                // there are no tabs.
                Form1.numberOfMasterListItemsSelected = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error",
           MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Shows the settings dialog modally and disposes it once it closes.
        /// </summary>
        private void settingsItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The on-screen input panel is turned off before the dialog opens.
                inputPanel1.Enabled = false;
                Form1.settingsForm = new Form2();
                Form1.settingsForm.ShowDialog();
                // ShowDialog returns only after the dialog has closed, so Dispose runs after the
                // user is finished. The static field still refers to the disposed form afterward.
                Form1.settingsForm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Appends the selected item's text to whatever is already in the entry box.
        /// </summary>
        private void copyItemText(object sender, EventArgs e)
        {
            TouchListBox listbox = null;
            foreach (Control control in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
            {
                if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                {
                    listbox = (TouchListBox)control;
                }
            }

            itemEntry.Text += listbox.Items[listbox.SelectedIndex].Text;
            // A zero-length selection at the end puts the caret after the appended text. For
            // example, "2x " plus "Milk" gives "2x Milk" with the caret at 7.
            itemEntry.Select(itemEntry.Text.Length, 0);
        }

        /// <summary>
        /// Removes the item stored in Form1.itemToDelete, not the one at SelectedIndex, from the
        /// selected tab's list.
        /// </summary>
        private void deleteItem(object sender, EventArgs e)
        {
            TouchListBox listbox = null;
            foreach (Control control in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
            {
                if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                {
                    listbox = (TouchListBox)control;
                }
            }

            // Remove matches that stored item in the list; it does not look it up by position.
            listbox.Items.Remove(Form1.itemToDelete);
            listbox.UpdateList(true);
        }

        /// <summary>
        /// Swaps the selected item with the one above it by inserting a copy and removing the
        /// original.
        /// </summary>
        private void moveUpItem(object sender, EventArgs e)
        {
            TouchListBox listbox = null;
            foreach (Control control in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
            {
                if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                {
                    listbox = (TouchListBox)control;
                }
            }
            // The first item has nothing above it to move past.
            if (listbox.SelectedIndex < 1)
                return;

            // The copy keeps only the text and icon. It is always shown as a plain item with its
            // item icon and without a category icon.
            TouchListBox.TouchListItem tli = new TouchListBox.TouchListItem();
            tli.Text = listbox.Items[listbox.SelectedIndex].Text;
            tli.IsCategory = false;
            tli.ShowCategoryIcon = false;
            tli.ShowItemIcon = true;
            tli.ItemIcon = listbox.Items[listbox.SelectedIndex].ItemIcon;

            // With A, B, C and B selected at index 1, the copy goes in at index 0, giving B, A, B,
            // C.
            listbox.Items.Insert(listbox.SelectedIndex - 1, tli);
            // With SelectedIndex still 1, Items[2] is the original B. Removing it leaves B, A, C.
            listbox.Items.Remove(listbox.Items[listbox.SelectedIndex + 1]);

            listbox.UpdateList(true);
        }

        /// <summary>
        /// Swaps the selected item with the one below it, the same way moveUpItem does.
        /// </summary>
        private void moveDownItem(object sender, EventArgs e)
        {
            TouchListBox listbox = null;
            foreach (Control control in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
            {
                if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                {
                    listbox = (TouchListBox)control;
                }
            }
            // The last item has nothing below it to move past.
            if (listbox.SelectedIndex >= listbox.Items.Count - 1)
                return;

            TouchListBox.TouchListItem tli = new TouchListBox.TouchListItem();
            tli.Text = listbox.Items[listbox.SelectedIndex].Text;
            tli.IsCategory = false;
            tli.ShowCategoryIcon = false;
            tli.ShowItemIcon = true;
            tli.ItemIcon = listbox.Items[listbox.SelectedIndex].ItemIcon;

            // With A, B, C and B selected at index 1, the copy goes in at index 3, giving A, B, C,
            // B. Moving the second-to-last item appends at the end.
            listbox.Items.Insert(listbox.SelectedIndex + 2, tli);
            // Removing the original at SelectedIndex leaves A, C, B.
            listbox.Items.Remove(listbox.Items[listbox.SelectedIndex]);

            listbox.UpdateList(true);
        }

        /// <summary>
        /// Puts a copy of the selected item, with the same text and icon, into the list next to it.
        /// </summary>
        private void duplicateItem(object sender, EventArgs e)
        {
            TouchListBox.TouchListItem tli = new TouchListBox.TouchListItem();
            TouchListBox listbox = null;

            foreach (Control control in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
            {
                if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                {
                    listbox = (TouchListBox)control;
                }
            }

            tli.Text = listbox.Items[listbox.SelectedIndex].Text;
            tli.ItemIcon = listbox.Items[listbox.SelectedIndex].ItemIcon;
            tli.IsCategory = false;
            tli.ShowCategoryIcon = false;
            tli.ShowItemIcon = true;

            // The copy goes in at the selected position, so the original shifts down one place.
            // For example, A, B, C with B selected becomes A, B, B, C, with the copy first.
            listbox.Items.Insert(listbox.SelectedIndex, tli);

            listbox.UpdateList(true);
        }

        /// <summary>
        /// Replaces the selected item's text with the entry box text.
        /// </summary>
        private void renameItem(object sender, EventArgs e)
        {
            TouchListBox listbox = null;
            foreach (Control control in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
            {
                if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                {
                    listbox = (TouchListBox)control;
                }
            }

            listbox.Items[listbox.SelectedIndex].Text = itemEntry.Text;

            listbox.UpdateList(true);
            // Empties the entry box so the same text is not used again for the next entry or
            // rename.
            itemEntry.Text = "";
        }

        /// <summary>
        /// Toggles the tapped item's checked icon. When the setting asks for it, the item is also
        /// moved so checked items collect at the bottom.
        /// </summary>
        private void touchListBox1_ItemClick(object sender, EventArgs e)
        {

            try
            {
                // Any value other than "1" or "2" makes a tap do nothing here.
                if (longPressHoldToCheckItems == "1" | longPressHoldToCheckItems == "2")
                {
                    TouchListBox listbox = null;
                    foreach (Control control in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
                    {
                        if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                        {
                            listbox = (TouchListBox)control;
                        }
                    }
                    // The text is read before any removal so the copy made below can reuse it.
                    string listItemText = listbox.Items[listbox.SelectedIndex].Text;
                    // ItemIcon holds a path, and only the file name after the last separator is
                    // compared. With no separator, LastIndexOf returns -1, so the whole string is
                    // used.
                    string listItemIcon = listbox.Items[listbox.SelectedIndex].ItemIcon.Substring(listbox.Items[listbox.SelectedIndex].ItemIcon.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);

                    // On the master list the item is toggled in place and the selection count is
                    // changed to match. A category icon matches neither case and is left alone.
                    if (isMasterListOpen)
                    {
                        switch (listItemIcon)
                        {
                            case "unchecked.png":
                                listbox.Items[listbox.SelectedIndex].ItemIcon = iconChecked;
                                Form1.numberOfMasterListItemsSelected++;
                                break;
                            case "checked.png":
                                listbox.Items[listbox.SelectedIndex].ItemIcon = iconUnchecked;
                                Form1.numberOfMasterListItemsSelected--;
                                break;
                        }
                    }
                    else
                    {
                        // "0" toggles the icon in place; any other value moves the item.
                        if (moveMarkedItemsToBottomOfList == "0")
                        {
                            switch (listItemIcon)
                            {
                                case "unchecked.png":
                                    listbox.Items[listbox.SelectedIndex].ItemIcon = iconChecked;
                                    break;
                                case "checked.png":
                                    listbox.Items[listbox.SelectedIndex].ItemIcon = iconUnchecked;
                                    break;
                            }
                        }
                        else
                        {
                            // A new item is built because the moving cases remove the tapped item
                            // and add this one elsewhere.
                            TouchListBox.TouchListItem tli = new TouchListBox.TouchListItem();
                            tli.Text = listItemText;
                            tli.IsCategory = false;
                            tli.ShowCategoryIcon = false;
                            tli.ShowItemIcon = true;

                            switch (listItemIcon)
                            {
                                case "category.png":
                                    //categories are left in place
                                    break;
                                case "unchecked.png":
                                    tli.ItemIcon = iconChecked;
                                    listbox.Items.Remove(listbox.Items[listbox.SelectedIndex]);
                                    // Checking an item takes it out and puts it at the end of the
                                    // list.
                                    listbox.Items.Add(tli);
                                    break;
                                case "checked.png":
                                    tli.ItemIcon = iconUnchecked;
                                    // Scans from the top for the first checked item.
                                    // allMarkedItemsChecked turns false if an unchecked item comes
                                    // before it.
                                    int firstCheckedItemIndex = 0;
                                    bool allMarkedItemsChecked = true;
                                    for (int j = 0; j < listbox.Items.Count; j++)
                                    {
                                        if (listbox.Items[j].ItemIcon.Substring(listbox.Items[j].ItemIcon.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1) == "checked.png")
                                        {
                                            firstCheckedItemIndex = j;
                                            break;
                                        }
                                        else if (listbox.Items[j].ItemIcon.Substring(listbox.Items[j].ItemIcon.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1) == "unchecked.png")
                                        {
                                            allMarkedItemsChecked = false;
                                        }
                                    }

                                    // The scan ran before this removal. It stops at the first
                                    // checked item and the tapped item is itself checked, so the
                                    // removed index is at or after firstCheckedItemIndex and the
                                    // positions above it keep their numbers.
                                    listbox.Items.Remove(listbox.Items[listbox.SelectedIndex]);

                                    //if no unchecked item comes before the first checked one, move this one to the top of the list.
                                    if (allMarkedItemsChecked)
                                    {
                                        // Trace: with C1, U1, C2 and C2 tapped, the scan stops at
                                        // index 0 before any unchecked item is seen, so the copy
                                        // goes to the top, giving C2, C1, U1.
                                        listbox.Items.Insert(0, tli);
                                    }
                                    else if (firstCheckedItemIndex == 0)
                                    {
                                        // An index still at 0 with an unchecked item seen means
                                        // the scan found no checked item, so the copy goes to the
                                        // end.
                                        listbox.Items.Add(tli);
                                    }
                                    else
                                    {
                                        // Trace: with U1, U2, C1, C2 and C2 tapped,
                                        // firstCheckedItemIndex is 2 and Items[1] is U2, so the
                                        // copy goes in at index 2, giving U1, U2, C2, C1. The
                                        // unchecked item ends up just above the checked group.
                                        if (listbox.Items[firstCheckedItemIndex - 1].ItemIcon.Substring(listbox.Items[firstCheckedItemIndex - 1].ItemIcon.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1) == "checked.png")
                                        {
                                            listbox.Items.Insert(firstCheckedItemIndex - 1, tli);
                                        }
                                        else
                                        {
                                            listbox.Items.Insert(firstCheckedItemIndex, tli);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    // Redraws the list after any toggle or move.
                    listbox.UpdateList(true);
                }
            }
            catch (Exception ex)
            {
                // Exceptions whose message names the index parameter, such as an out-of-range list
                // index when nothing is selected, are silently ignored. All others are shown to
                // the user.
                if (!ex.Message.Contains("Parameter name: index"))
                {
                    MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }
    }
}
