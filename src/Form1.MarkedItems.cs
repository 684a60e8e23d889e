/*
 * Handles three actions on the tabbed shopping lists, using the shared itemsTable field as a
 * scratch buffer that each action replaces. masterListAddSelected_Click copies every ticked item
 * from all tabs into a Category/Item table, calls clearCart, builds one new tab and touch list per
 * distinct category, then re-adds each row by selecting its tab and calling addNewItemToCart.
 * RenameCurrentCategory_Click passes the selected tab index to renameCategory when itemEntry holds
 * text. deleteAllMarked_Click keeps the unchecked items of the current tab's list, empties the
 * list and re-adds the kept items.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using mirabyte.Mobile.TouchControls;
using System.Collections;

namespace Shopping_Cart
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads the ticked items into itemsTable before clearCart runs, so the table still holds
        /// the selection when the tabs are rebuilt.
        /// </summary>
        private void masterListAddSelected_Click(object sender, EventArgs e)
        {
            try
            {
                // panel1 is hidden even when nothing is selected and the rest is skipped.
                this.panel1.Visible = false;

                // With a count of zero or less, no tab or item changes.
                if (numberOfMasterListItemsSelected > 0)
                {
                    //  Load category/items into table
                    this.itemsTable = new DataTable();
                    DataColumn column;
                    column = new DataColumn();
                    column.ColumnName = "Category";
                    this.itemsTable.Columns.Add(column);
                    column = new DataColumn();
                    column.ColumnName = "Item";
                    this.itemsTable.Columns.Add(column);

                    // listBox1 is not reset per page, so a page with several touch lists yields
                    // the last one found in its Controls.
                    mirabyte.Mobile.TouchControls.TouchListBox listBox1 = null;
                    ArrayList Categories = new ArrayList();
                    foreach (TabPage tp in tabControl1.TabPages)
                    {
                        foreach (Control c in tp.Controls)
                        {
                            // The runtime type's full name must match exactly, so a subclass of
                            // TouchListBox is not picked up here.
                            if (c.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                            {
                                listBox1 = (mirabyte.Mobile.TouchControls.TouchListBox)c;
                            }
                        }

                        string file = "";

                        foreach (TouchListBox.TouchListItem item in listBox1.Items)
                        {
                            // Only the icon's file name after the last separator is compared, so
                            // an item counts as ticked whatever folder its checked.png comes from.
                            file = item.ItemIcon.Substring(item.ItemIcon.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                            switch (file)
                            {
                                case "checked.png":
                                    DataRow row = itemsTable.NewRow();
                                    // Items ticked on the "Master" tab are filed under the
                                    // "General" category instead of the tab's own text.
                                    if (tp.Text == "Master")
                                    {
                                        row["Category"] = "General";
                                        Categories.Add("General");
                                    }
                                    else
                                    {
                                        row["Category"] = tp.Text;
                                        Categories.Add(tp.Text);
                                    }
                                    row["Item"] = item.Text;
                                    this.itemsTable.Rows.Add(row);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    // Categories gets one entry per ticked item, so three ticked items on a
                    // "Dairy" tab add "Dairy" three times, and RemoveDups cuts this to one so only
                    // one tab is built per category.
                    Categories = RemoveDups(Categories);

                    clearCart("");

                    //  Build new tab(s)
                    foreach (string cat in Categories)
                    {
                        // Each category gets a fresh tab appended after the tabs already in
                        // tabControl1.
                        TabPage newTabPage = new TabPage();
                        newTabPage.Text = cat;
                        newTabPage.BackColor = Color.FromArgb(233, 233, 233);
                        this.tabControl1.TabPages.Add(newTabPage);
                        listBox1 = new mirabyte.Mobile.TouchControls.TouchListBox();
                        listBox1.Font = itemFont;
                        // The list box is named from itemEntry's text with spaces removed, not
                        // from the category.
                        listBox1.Name = this.itemEntry.Text.Replace(" ", "");
                        listBox1.BackColor = Color.FromArgb(233, 233, 233);
                        listBox1.ForeColor = Color.Black;
                        listBox1.HorizontalAlignment = System.Drawing.StringAlignment.Near;
                        listBox1.ItemBackgroundColor = Color.FromArgb(233, 233, 233);
                        listBox1.ItemBackgroundColor2 = Color.FromArgb(233, 233, 233);
                        listBox1.ItemBackgroundColorSelected = Color.FromArgb(233, 233, 233);
                        // Location and Size are set only for five exact screen sizes; for example
                        // a 240 by 400 screen gets a 240 by 240 list, and any other resolution
                        // keeps the control's default bounds.
                        if (Screen.PrimaryScreen.Bounds.Width == 240 && Screen.PrimaryScreen.Bounds.Height == 320 )
                        {
                            listBox1.Location = new System.Drawing.Point(0, 0);
                            listBox1.Size = new System.Drawing.Size(240, 160);
                        } 
                        if (Screen.PrimaryScreen.Bounds.Width == 240 && Screen.PrimaryScreen.Bounds.Height == 400)
                        {
                            listBox1.Location = new System.Drawing.Point(0, 0);
                            listBox1.Size = new System.Drawing.Size(240, 240);
                        }
                        if (Screen.PrimaryScreen.Bounds.Width == 320 && Screen.PrimaryScreen.Bounds.Height == 320)
                        {
                            listBox1.Location = new System.Drawing.Point(0, 0);
                            listBox1.Size = new System.Drawing.Size(320, 120);
                        }
                        if (Screen.PrimaryScreen.Bounds.Width == 480 && Screen.PrimaryScreen.Bounds.Height == 640)
                        {
                            listBox1.Location = new System.Drawing.Point(0, 0);
                            listBox1.Size = new System.Drawing.Size(480, 330);
                        }
                        if (Screen.PrimaryScreen.Bounds.Width == 480 && Screen.PrimaryScreen.Bounds.Height == 800)
                        {
                            listBox1.Location = new System.Drawing.Point(0, 0);
                            listBox1.Size = new System.Drawing.Size(480, 490);
                        }
                        // itemSize, spaceBetweenIconAndText and itemFont are the same form-level
                        // settings the other lists use, so the new lists look like them.
                        listBox1.ItemHeight = itemSize;

                        listBox1.SpaceBetweenIconAndText = spaceBetweenIconAndText;
                        listBox1.Font = itemFont;
                        listBox1.MoveThreshold = 15;
                        listBox1.ShowCategoryIcons = true;
                        listBox1.ShowIcons = true;
                        listBox1.ShowSubText = false;
                        listBox1.SpaceBetweenCategoryIconAndText = 0;
                        listBox1.TextColor = System.Drawing.Color.Black;
                        listBox1.TextColorSelected = System.Drawing.Color.Black;
                        listBox1.VerticalAlignment = System.Drawing.StringAlignment.Center;
                        listBox1.Visible = true;
                        listBox1.Enabled = true;
                        // These handlers are the ones the other lists use, so ticking and touch
                        // handling behave the same on the rebuilt tabs.
                        listBox1.ItemClick += new TouchListBox.OnItemClick(this.touchListBox1_ItemClick);
                        listBox1.MouseDown += new MouseEventHandler(this.touchListBox1_OnMouseDown);
                        listBox1.MouseUp += new MouseEventHandler(this.touchListBox1_OnMouseUp);
                        newTabPage.Controls.Add(listBox1);
                    }//  end setup new tab(s)

                    //  Load Items into their correct tabs
                    foreach (DataRow row in itemsTable.Rows)
                    {
                        // Tabs are matched by their text, so each tab whose text equals the row's
                        // category receives the item.
                        foreach (TabPage tp in tabControl1.TabPages)
                        {
                            if (tp.Text == row["Category"].ToString())
                            {
                                // The only category information passed to addNewItemToCart is the
                                // selected tab, so the tab is selected before each call.
                                tabControl1.SelectedIndex = tabControl1.TabPages.IndexOf(tp);
                                addNewItemToCart(row["Item"].ToString(), true, false);
                            }
                        }
                    }
                }  //  end passed selected item check
            }
            catch (Exception itemException)
            {
                // A null InnerException adds nothing to the concatenated text, so the message then
                // ends with two blank lines.
                MessageBox.Show(itemException.Message + "\r\n\r\n" + itemException.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// An empty itemEntry means no rename is attempted.
        /// </summary>
        private void RenameCurrentCategory_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.itemEntry.Text != "")
                {
                    renameCategory(tabControl1.SelectedIndex);
                }
            }
            catch (Exception itemException)
            {
                MessageBox.Show(itemException.Message + "\r\n\r\n" + itemException.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Rebuilds the selected tab's list from its unchecked items only, dropping every other
        /// item.
        /// </summary>
        private void deleteAllMarked_Click(object sender, EventArgs e)
        {
            try
            {
                //  Get current list
                mirabyte.Mobile.TouchControls.TouchListBox listBox1 = null;
                // Only the selected tab is searched, and the last touch list on it wins if there
                // are several.
                foreach (Control c in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
                {
                    if (c.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                    {
                        listBox1 = (mirabyte.Mobile.TouchControls.TouchListBox)c;
                    }
                }

                // Without a touch list on the current tab, nothing is changed.
                if (listBox1 != null)
                {
                    //  Clear item's table
                    this.itemsTable = new DataTable();
                    DataColumn column;
                    column = new DataColumn();
                    column.ColumnName = "Item";
                    this.itemsTable.Columns.Add(column);

                    //  Load items into temp table
                    foreach (TouchListBox.TouchListItem item in listBox1.Items)
                    {
                        // The full icon path must equal iconUnchecked exactly, unlike the
                        // file-name-only comparison used for checked.png above.
                        if (item.ItemIcon == iconUnchecked)
                        {
                            DataRow row = itemsTable.NewRow();
                            row["Item"] = item.Text;
                            this.itemsTable.Rows.Add(row);
                        }
                    }
                    //  clear list
                    listBox1.Items.Clear();

                    //  load items from table
                    foreach (DataRow row in itemsTable.Rows)
                    {
                        addNewItemToCart(row["Item"].ToString(), true, false);
                    }
                    // UpdateList runs once after all items are re-added instead of after each one.
                    listBox1.UpdateList(false);
                }
            }
            catch (Exception accesserror)
            {
                // Only the exception's message is shown here, without the inner exception.
                MessageBox.Show(accesserror.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
