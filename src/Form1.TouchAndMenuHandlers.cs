/*
 * Handles taps, presses and menu commands for the shopping list form, working on the touch list
 * box found on the selected tab page. A tap toggles an item between the checked and unchecked
 * icons. Depending on the settings strings, the toggle happens in place, is counted while the
 * master list is open, or moves the item so checked entries collect at the bottom. A press builds
 * a new context menu in m_context and passes it to CheckContext or CheckCategoryContext. Other
 * menu handlers rename, add and remove categories, sort the current list through the shared
 * itemsTable, and create, save or open the master list, which sets isMasterListOpen and resets
 * numberOfMasterListItemsSelected. Showing or hiding the soft input panel resizes the tab control
 * and every tab's list by the panel's height.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using mirabyte.Mobile.TouchControls;
using System.Drawing;
using Microsoft.WindowsCE.Forms;

namespace Shopping_Cart
{
    public partial class Form1 : Form
    {
        // itemClick event handler.
        private void touchListBox1_ItemClick(object sender, int SelectedIndex)
        {
            try
            {

                // Tap handling runs only when longPressHoldToCheckItems is "0". With any other
                // value a tap changes nothing here.
                if (longPressHoldToCheckItems == "0")
                {
                    TouchListBox TLB = null;
                    // The list is found by comparing each child control's full runtime type name.
                    // If a page held more than one list, the last one found would be used.
                    foreach (Control c in this.tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
                    {
                        if (c.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                        {
                            TLB = (TouchListBox)c;
                        }
                    }

                    string itemText = TLB.Items[SelectedIndex].Text;
                    // Icons are compared by file name only, the part after the last separator, so
                    // the folder they are loaded from does not matter.
                    String itemIconName = TLB.Items[SelectedIndex].ItemIcon.Substring(TLB.Items[SelectedIndex].ItemIcon.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);

                    // While the master list is open, every toggle keeps
                    // numberOfMasterListItemsSelected in step. For example, checking three items
                    // and then unchecking one leaves it at 2. Items with any other icon, such as
                    // category.png, are left untouched.
                    if (isMasterListOpen)
                    {
                        switch (itemIconName)
                        {
                            case "unchecked.png":
                                TLB.Items[SelectedIndex].ItemIcon = iconChecked;
                                numberOfMasterListItemsSelected = numberOfMasterListItemsSelected + 1;
                                break;
                            case "checked.png":
                                TLB.Items[SelectedIndex].ItemIcon = iconUnchecked;
                                numberOfMasterListItemsSelected = numberOfMasterListItemsSelected - 1;
                                break;
                        }
                    }

                    else if (moveMarkedItemsToBottomOfList == "0")
                    {
                        // When moving marked items is off, the icon is swapped in place and the
                        // order of the list stays as it is.
                        switch (itemIconName)
                        {
                            case "unchecked.png":
                                TLB.Items[SelectedIndex].ItemIcon = iconChecked;
                                break;
                            case "checked.png":
                                TLB.Items[SelectedIndex].ItemIcon = iconUnchecked;
                                break;
                        }
                    }

                    else
                    {
                        // A new item is built because the tapped one is removed and reinserted
                        // somewhere else. The replacement carries only the text and the new icon.
                        TouchListBox.TouchListItem tl = new TouchListBox.TouchListItem();

                        tl.Text = itemText;
                        tl.IsCategory = false;
                        tl.ShowCategoryIcon = false;
                        tl.ShowItemIcon = true;

                        switch (itemIconName)
                        {
                            case "category.png":
                                break;
                            // A newly checked item is removed and appended at the end, so checked
                            // items gather at the bottom of the list.
                            case "unchecked.png":
                                tl.ItemIcon = iconChecked;
                                TLB.Items.Remove(TLB.Items[SelectedIndex]);
                                TLB.Items.Add(tl);
                                break;
                            case "checked.png":
                                tl.ItemIcon = iconUnchecked;

                                // The scan looks for the first checked item, and the tapped item
                                // is itself still checked.png at this point. So idx ends at or
                                // before SelectedIndex, and move stays true only if no unchecked
                                // item comes before that first checked one.
                                int idx = 0;
                                Boolean move = true;
                                for (int k = 0; k < TLB.Items.Count; k++)
                                {
                                    if (TLB.Items[k].ItemIcon.Substring(TLB.Items[k].ItemIcon.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1) == "checked.png")
                                    {
                                        idx = k;
                                        break;
                                    }
                                    else
                                    {
                                        if (TLB.Items[k].ItemIcon.Substring(TLB.Items[k].ItemIcon.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1) == "unchecked.png") move = false;
                                    }
                                }
                                // Removing the tapped item first is safe for idx because idx is
                                // never after SelectedIndex, so the position of the first checked
                                // item does not shift.
                                TLB.Items.Remove(TLB.Items[SelectedIndex]);
                                // With no unchecked item ahead of the first checked one, the
                                // unchecked item goes to index 0. For example, in [category, C
                                // checked, D checked], tapping D gives [D, category, C].
                                if (move)
                                {
                                    TLB.Items.Insert(0, tl);
                                }
                                else
                                {
                                    if (idx == 0)
                                    {
                                        TLB.Items.Add(tl);
                                    }
                                    else
                                    {
                                        // Every item before idx failed the checked.png test in the
                                        // scan, so the insert lands at idx, which is the end of
                                        // the unchecked block. Example: in [A, B, C checked, D
                                        // checked], tapping D gives idx 2 and the result [A, B, D,
                                        // C].
                                        if (TLB.Items[idx - 1].ItemIcon.Substring(TLB.Items[idx - 1].ItemIcon.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1) == "checked.png")
                                        {
                                            TLB.Items.Insert(idx - 1, tl);
                                        }
                                        else
                                        {
                                            TLB.Items.Insert(idx, tl);
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    // The list is redrawn once, after whichever branch changed its items or icons.
                    TLB.UpdateList(true);
                }
            }
            catch (Exception ex)
            {
                // Exceptions whose message contains "Parameter name: index" are dropped without a
                // message. Any other exception is shown together with its inner exception.
                if (!ex.Message.Contains("Parameter name: index"))
                    MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void touchListBox1_OnMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // This calls the form's own OnMouseDown, not the list's.
                base.OnMouseDown(e);
                TouchListBox TLB = null;
                foreach (Control c in this.tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
                {
                    if (c.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                    {
                        TLB = (TouchListBox)c;
                    }
                }
                // A fresh ContextMenu is created on every press and stored in m_context.
                // CheckContext then receives the list control and its window handle.
                m_context = new ContextMenu();
                CheckContext(e, TLB, TLB.Handle);
            }
            catch (Exception ex)
            {
                if (!ex.Message.Contains("Parameter name: index"))
                    MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

        }

        private void touchListBox1_OnMouseUp(object sender, MouseEventArgs e)
        {
            // The mouse-up handler does nothing; its try block is empty.
            try
            {
            }
            catch (Exception ex)
            {
                if (!ex.Message.Contains("Parameter name: index"))
                    MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void itemEntry_GotFocus(object sender, EventArgs e)
        {
            // A setting of "1" always shows the input panel when the entry box gets focus. A
            // setting of "3" shows it only in the Angle0 or Angle180 orientations, and any other
            // value leaves the panel as it is.
            if (showSIPAutomaticallyWhenEntering == "1")
            {
                inputPanel1.Enabled = true;
            }
            else if (showSIPAutomaticallyWhenEntering == "3")
            {
                if (SystemSettings.ScreenOrientation == ScreenOrientation.Angle0 || SystemSettings.ScreenOrientation == ScreenOrientation.Angle180)
                {
                    inputPanel1.Enabled = true;
                }
            }
        }

        private void itemEntry_LostFocus(object sender, EventArgs e)
        {
            // Losing focus always hides the panel, whatever the setting, which in turn fires
            // inputPanel1_EnabledChanged.
            inputPanel1.Enabled = false;
        }

        //Context Menu Event Handlers
        private void renameCurrentCategory(object sender, System.EventArgs e)
        {
            try
            {
                // Renaming is skipped while the entry box is empty.
                if (itemEntry.Text != "")
                {
                    renameCategory(tabControl1.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void addNewCategory_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Adding a category is skipped while the entry box is empty.
                if (itemEntry.Text != "")
                {
                    addCategory("");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void removeCurrentCategory_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (tabControl1.TabPages.Count > 0)
                {
                    // The count check that follows relies on disposing the selected page removing
                    // it from tabControl1.TabPages.
                    this.tabControl1.TabPages[tabControl1.SelectedIndex].Dispose();

                    if (tabControl1.TabPages.Count == 0)
                    {
                        // Removing the last tab hands over to clearCart with "General".
                        clearCart("General");
                    }
                    else
                    {
                        // This host selects the next page but leaves it hidden.
                        tabControl1.SelectedTab.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }


        private void addItemToCart_OnMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // As with the list, this runs the form's OnMouseDown. Then a new menu is stored in
                // m_context, and CheckCategoryContext receives the add button and its handle.
                base.OnMouseDown(e);
                m_context = new ContextMenu();
                CheckCategoryContext(e, addItemToCart, addItemToCart.Handle);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

        }

        private void inputPanel1_EnabledChanged(object sender, EventArgs e)
        {
            // Resizing happens only in the Angle0 orientation; in other orientations the layout is
            // left alone.
            if (SystemSettings.ScreenOrientation == ScreenOrientation.Angle0)
            {
                int inputPanelHeight = inputPanel1.Bounds.Height;
                int tc_height = tabControl1.Size.Height;
                int lb_height = 0;
                // Enabling the panel shrinks the tab control and every tab's list by the panel
                // height, and disabling it grows them by the same amount, so an enable followed by
                // a disable cancels out. For example, a 268-pixel tab control with an 80-pixel
                // panel becomes 188 and then 268 again.
                if (inputPanel1.Enabled)
                {
                    tabControl1.Size = new Size(tabControl1.Size.Width, tc_height - inputPanelHeight);
                    // All tab pages are resized, not only the visible one, so switching tabs while
                    // the panel is up keeps the lists above it.
                    foreach (TabPage TP in this.tabControl1.TabPages)
                    {
                        TouchListBox TLB = null;
                        foreach (Control c in TP.Controls)
                        {
                            if (c.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                            {
                                TLB = (TouchListBox)c;
                                lb_height = TLB.Size.Height;
                                TLB.Size = new Size(TLB.Size.Width, lb_height - inputPanelHeight);
                                // Each list is also pinned to the top-left of its page.
                                TLB.Location = new Point(0, 0);
                            }
                        }
                    }
                }
                else
                {
                    tabControl1.Size = new Size(tabControl1.Size.Width, tc_height + inputPanelHeight);
                    foreach (TabPage TP in this.tabControl1.TabPages)
                    {
                        TouchListBox TLB = null;
                        foreach (Control c in TP.Controls)
                        {
                            if (c.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                            {
                                TLB = (TouchListBox)c;
                                lb_height = TLB.Size.Height;
                                TLB.Size = new Size(TLB.Size.Width, lb_height + inputPanelHeight);
                                TLB.Location = new Point(0, 0);
                            }
                        }
                    }
                }

            }
        }

        private void sortAscendingMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                TouchListBox TLB = null;
                foreach (Control c in this.tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
                {
                    if (c.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                    {
                        TLB = (TouchListBox)c;
                    }
                }

                //add items in list to a datatable
                itemsTable = new DataTable();
                // The columns are given no DataType, so they hold strings and the sort is by text.
                // For example, "10" sorts before "9".
                DataColumn dc;
                dc = new DataColumn();
                dc.ColumnName = "Item";
                itemsTable.Columns.Add(dc);

                dc = new DataColumn();
                dc.ColumnName = "Status";
                itemsTable.Columns.Add(dc);

                foreach (TouchListBox.TouchListItem tli in TLB.Items)
                {
                    DataRow dr;
                    dr = itemsTable.NewRow();
                    dr["Item"] = tli.Text;
                    dr["Status"] = tli.ItemIcon.Substring(tli.ItemIcon.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                    itemsTable.Rows.Add(dr);
                }

                //sort datatable
                itemsTable = SortDataTable(itemsTable, "Item ASC");

                //refill checklist with sorted items
                TLB.Items.Clear();
                foreach (DataRow dr in itemsTable.Rows)
                {
                    switch (dr["Status"].ToString())
                    {
                        case "unchecked.png":
                            addNewItemToCart(dr["Item"].ToString(), true, false);
                            break;
                        case "checked.png":
                            addNewItemToCart(dr["Item"].ToString(), true, true);
                            break;
                    }
                }
                // After the rebuild, the list on the current page is looked up again and refreshed
                // with UpdateList.
                TLB = null;
                foreach (Control c in this.tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
                {
                    if (c.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                    {
                        TLB = (TouchListBox)c;
                        TLB.UpdateList(true);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void sortDescendingMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                TouchListBox TLB = null;
                foreach (Control c in this.tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
                {
                    if (c.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                    {
                        TLB = (TouchListBox)c;
                    }
                }

                //add items in list to a datatable
                itemsTable = new DataTable();
                DataColumn dc;
                dc = new DataColumn();
                dc.ColumnName = "Item";
                itemsTable.Columns.Add(dc);

                dc = new DataColumn();
                dc.ColumnName = "Status";
                itemsTable.Columns.Add(dc);

                foreach (TouchListBox.TouchListItem tli in TLB.Items)
                {
                    DataRow dr;
                    dr = itemsTable.NewRow();
                    dr["Item"] = tli.Text;
                    dr["Status"] = tli.ItemIcon.Substring(tli.ItemIcon.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                    itemsTable.Rows.Add(dr);
                }

                //sort datatable
                itemsTable = SortDataTable(itemsTable, "Item DESC");

                //refill checklist with sorted items
                TLB.Items.Clear();
                foreach (DataRow dr in itemsTable.Rows)
                {
                    switch (dr["Status"].ToString())
                    {
                        case "unchecked.png":
                            addNewItemToCart(dr["Item"].ToString(), true, false);
                            break;
                        case "checked.png":
                            addNewItemToCart(dr["Item"].ToString(), true, true);
                            break;
                    }
                }
                TLB = null;
                foreach (Control c in this.tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
                {
                    if (c.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                    {
                        TLB = (TouchListBox)c;
                        TLB.UpdateList(true);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        //Menu Bar Event Handlers
        private void masterListCreate_Click(object sender, System.EventArgs e)
        {
            try
            {
                // panel1 is hidden before clearCart("Master") runs. The open flag and the
                // selection counter are set only after the cart has been cleared, so master-list
                // taps start counting from zero.
                panel1.Visible = false;
                clearCart("Master");
                isMasterListOpen = true;
                numberOfMasterListItemsSelected = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void masterListSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                panel1.Visible = false;
                // Saving only proceeds after masterListCreate_Click has set isMasterListOpen;
                // otherwise the user gets a note instead.
                if (isMasterListOpen) // ensure "create" has been selected before "save"
                    saveMasterCart();
                else
                    MessageBox.Show("The master list is not open or has not been created.","Note", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void masterListOpen_Click(object sender, System.EventArgs e)
        {
            try
            {
                panel1.Visible = false;
                openMasterCart(false);
                // The selection counter is reset after openMasterCart returns, so taps are counted
                // from the opened list onward.
                numberOfMasterListItemsSelected = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

        }

        private void helpAboutMenuItem_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("Shopping Cart \r\nversion 5.3 \r\nCopyright Fendalor Solutions © 2009", "About", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        private void helpHowDoIMenuItem_Click(object sender, System.EventArgs e)
        {
            helpForm = new Form6();
            // The help form is shown modally and disposed once it closes, because closing a dialog
            // shown with ShowDialog does not dispose it.
            helpForm.ShowDialog();
            helpForm.Dispose();
        }
    }
}
