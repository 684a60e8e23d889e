/*
 * Converts shopping-cart tabs to and from "||"-separated text files and rebuilds the tab pages
 * from them. saveMasterCart walks every tab's TouchListBox and writes one line per item. Each line
 * holds the tab text, the item text and a 0 or 1 status taken from the item's icon file name.
 * openCart and openMasterCart each read a file into a fresh itemsTable, check the header, and
 * rebuild one tab per category. They then hand each row to addNewItemToCart while its tab is
 * selected. Besides the file they update registry values, masterListFile, currentOpenedFileName
 * and lastFile.
 */
namespace Shopping_Cart
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Media;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;
    using mirabyte.Mobile.TouchControls;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds the whole master-file text in memory and then writes it in one go. It writes to
        /// masterListFile if that file exists, and otherwise to a path picked in Form4. The output
        /// is the format openMasterCart reads back.
        /// </summary>
        private void saveMasterCart()
        {
            string checkedIcon;
            string fileNameToSave;
            // This header must match the string openMasterCart compares, character for character.
            // openCart refuses any file that starts with it.
            string text = ";Shopping Cart v 4.0 master cart file\r\n";
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                TouchListBox box = null;
                foreach (Control control in page.Controls)
                {
                    // Controls are matched by full type name, so a page holding no TouchListBox
                    // writes no line at all. That tab will not come back when the file is
                    // reopened.
                    if (control.GetType().ToString() != "mirabyte.Mobile.TouchControls.TouchListBox")
                    {
                        continue;
                    }
                    box = (TouchListBox) control;
                    if (box.Items.Count > 0)
                    {
                        for (int i = 0; i < box.Items.Count; i++)
                        {
                            // Keeps only the icon's file name: "icons\checked.png" becomes
                            // "checked.png". With no separator, LastIndexOf gives -1, +1 gives 0,
                            // and the whole string is kept.
                            checkedIcon = box.Items[i].ItemIcon.Substring(box.Items[i].ItemIcon.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                            text = text + page.Text;
                            text = text + "||" + box.Items[i].Text;
                            // An icon named anything else appends no status, which gives a line
                            // such as "Dairy||Milk". openMasterCart reads that as status "0".
                            switch (checkedIcon)
                            {
                                case "unchecked.png":
                                    text = text + "||0";
                                    break;

                                case "checked.png":
                                    text = text + "||1";
                                    break;
                            }
                            text = text + "\r\n";
                        }
                    }
                    else
                    {
                        // An empty list still gets a line, "Bakery||||", so the tab survives a
                        // reload. openMasterCart reads it as item "" and status "", which adds no
                        // item.
                        text = text + page.Text + "||||\r\n";
                    }
                }
            }
            // FileMode.Create truncates the existing file before writing. Encoding.Unicode writes
            // UTF-16 with a byte-order mark, and the StreamReader(Stream) constructor used by the
            // readers detects that mark.
            if (File.Exists(masterListFile))
            {
                FileStream stream = new FileStream(masterListFile, FileMode.Create, FileAccess.Write);
                StreamWriter writer = new StreamWriter(stream, Encoding.Unicode);
                writer.Write(text);
                writer.Close();
                stream.Close();
                writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "MasterListFile", masterListFile, false);
            }
            else
            {
                // With no usable master file, the user picks a location, and nothing is saved if
                // the file-name box is left empty.
                saveForm = new Form4();
                saveForm.ShowDialog();
                if (saveForm.fileNameInput.Text != "")
                {
                    fileNameToSave = saveForm.fileSystemPath.Text;
                    // The name is appended with no separator added. If the path text is not an
                    // existing directory, that text alone becomes the target file.
                    if (Directory.Exists(fileNameToSave))
                    {
                        fileNameToSave = fileNameToSave + saveForm.fileNameInput.Text;
                    }
                    FileStream stream = new FileStream(fileNameToSave, FileMode.Create, FileAccess.Write);
                    StreamWriter writer = new StreamWriter(stream, Encoding.Unicode);
                    writer.Write(text);
                    writer.Close();
                    stream.Close();
                    // The registry and masterListFile are updated only after a write, so a
                    // cancelled dialog leaves both as they were.
                    writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "MasterListFile", fileNameToSave, false);
                    masterListFile = fileNameToSave;
                }
                // The dialog is disposed whether or not a file was written.
                saveForm.Dispose();
            }
        }

        /// <summary>
        /// Loads a saved cart, either from the Form5 dialog or from lastFile when loadAutomatically
        /// is true. A master file is refused, and nothing happens if the resulting name is not an
        /// existing file.
        /// </summary>
        private void openCart(bool loadAutomatically)
        {
            // A refused file gives the list back the name it had before.
            string previousFileName = currentOpenedFileName;
            // currentOpenedFileName changes only when the dialog gives a name and its path is an
            // existing directory. Otherwise the old name is checked below.
            if (!loadAutomatically)
            {
                openForm = new Form5();
                openForm.ShowDialog();
                if (openForm.fileNameInput.Text != "")
                {
                    string fileName = openForm.fileSystemPath.Text;
                    if (Directory.Exists(fileName))
                    {
                        fileName = fileName + openForm.fileNameInput.Text;
                        currentOpenedFileName = fileName;
                    }
                }
                openForm.Dispose();
            }
            else
            {
                // lastFile comes from earlier successful opens. An empty or missing path fails
                // File.Exists, and nothing is loaded.
                currentOpenedFileName = lastFile;
            }
            // Remembers the name being opened so it can be put back after clearCart below.
            string openedFileName = currentOpenedFileName;
            if (File.Exists(currentOpenedFileName))
            {
                FileStream stream = new FileStream(currentOpenedFileName, FileMode.Open, FileAccess.Read);
                StreamReader reader = new StreamReader(stream);
                // The table is rebuilt on every open, so rows from an earlier file never mix in.
                this.itemsTable = new DataTable();
                DataColumn column = new DataColumn {
                    ColumnName = "Category"
                };
                this.itemsTable.Columns.Add(column);
                column = new DataColumn {
                    ColumnName = "Item"
                };
                this.itemsTable.Columns.Add(column);
                column = new DataColumn {
                    ColumnName = "Status"
                };
                this.itemsTable.Columns.Add(column);
                string firstLine = reader.ReadLine();
                string fileVersion = "0";
                string line = null;
                // A saved-cart header marks the 4.0 format. Its line is skipped, and reading
                // begins on the next line.
                if (firstLine == ";Shopping Cart v 4.0 saved cart file")
                {
                    writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "LastFile", currentOpenedFileName, false);
                    lastFile = currentOpenedFileName;
                    fileVersion = "4.0";
                    line = reader.ReadLine();
                }
                else if (firstLine == ";Shopping Cart v 4.0 master cart file")
                {
                    System.Windows.Forms.MessageBox.Show(@"You attempted to open a master list file as a normal list. Please use the open master list menu option instead.", "Note", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    // The registry's LastFile is cleared only when it names this refused file, so
                    // a different remembered file is kept.
                    if (readRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "LastFile") == currentOpenedFileName)
                    {
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "LastFile", "", false);
                    }
                    currentOpenedFileName = previousFileName;
                    reader.Close();
                    stream.Close();
                    return;
                }
                else
                {
                    // With no known header, the first line is data in the older one-item-per-line
                    // format. An empty file gives null here and so no rows.
                    writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "LastFile", currentOpenedFileName, false);
                    lastFile = currentOpenedFileName;
                    line = firstLine;
                }
                ArrayList categories = new ArrayList();
                // Each row's category is also pushed onto categories, once per line, so the list
                // holds repeats until RemoveDups.
                while (line != null)
                {
                    if (fileVersion == "4.0")
                    {
                        // "Dairy||Milk||1" gives category "Dairy", then the remainder "Milk||1",
                        // item "Milk" and status "1". "Dairy||||" gives item "" and status "".
                        string category = line.Substring(0, line.IndexOf("||"));
                        line = line.Substring(line.IndexOf("||") + 2);
                        string item = line.Substring(0, line.IndexOf("||"));
                        string status = line.Substring(line.IndexOf("||") + 2);
                        DataRow row = this.itemsTable.NewRow();
                        row["Category"] = category;
                        row["Item"] = item;
                        row["Status"] = status;
                        this.itemsTable.Rows.Add(row);
                        categories.Add(category);
                    }
                    else
                    {
                        // A line in the older format becomes an unmarked item in "General". Three
                        // such lines put "General" in categories three times.
                        string item = line;
                        DataRow row = this.itemsTable.NewRow();
                        row["Category"] = "General";
                        row["Item"] = item;
                        row["Status"] = "0";
                        this.itemsTable.Rows.Add(row);
                        categories.Add("General");
                    }
                    line = reader.ReadLine();
                }
                // One tab is built below for each entry in the list RemoveDups returns.
                categories = this.RemoveDups(categories);
                // clearCart runs only after the whole file has been parsed, so the previous tabs
                // last until the new data is ready.
                this.clearCart("");
                this.inputPanel1.Enabled = false;
                // Written again after clearCart, so the name kept is the file just read, whatever
                // clearCart does to currentOpenedFileName.
                currentOpenedFileName = openedFileName;
                TouchListBox box = null;
                // With no categories, the else branch shows a "General" cart instead, and a file
                // with only a header ends up there too.
                if (categories.Count >= 1)
                {
                    foreach (string category in categories)
                    {
                        TabPage page = new TabPage {
                            Text = category,
                            BackColor = Color.FromArgb(233, 233, 233)
                        };
                        this.tabControl1.TabPages.Add(page);
                        box = new TouchListBox();
                        box.Font = itemFont;
                        // Every box gets its name from the current itemEntry text with spaces
                        // removed, not from the category.
                        box.Name = this.itemEntry.Text.Replace(" ", "");
                        box.BackColor = Color.FromArgb(233, 233, 233);
                        box.ForeColor = Color.Black;
                        box.HorizontalAlignment = StringAlignment.Near;
                        box.ItemBackgroundColor = Color.FromArgb(233, 233, 233);
                        box.ItemBackgroundColor2 = Color.FromArgb(233, 233, 233);
                        box.ItemBackgroundColorSelected = Color.FromArgb(233, 233, 233);
                        // Only these nine exact screen resolutions set a size. For example,
                        // 480x800 gives 480x490, with the list as wide as the screen. Any other
                        // resolution keeps the control's default size and location.
                        if ((Screen.PrimaryScreen.Bounds.Width == 240) && (Screen.PrimaryScreen.Bounds.Height == 320))
                        {
                            box.Location = new System.Drawing.Point(0, 0);
                            box.Size = new System.Drawing.Size(240, 160);
                        }
                        else if ((Screen.PrimaryScreen.Bounds.Width == 320) && (Screen.PrimaryScreen.Bounds.Height == 240))
                        {
                            box.Location = new System.Drawing.Point(0, 0);
                            box.Size = new System.Drawing.Size(320, 80);
                        }
                        else if ((Screen.PrimaryScreen.Bounds.Width == 240) && (Screen.PrimaryScreen.Bounds.Height == 400))
                        {
                            box.Location = new System.Drawing.Point(0, 0);
                            box.Size = new System.Drawing.Size(240, 240);
                        }
                        else if ((Screen.PrimaryScreen.Bounds.Width == 400) && (Screen.PrimaryScreen.Bounds.Height == 240))
                        {
                            box.Location = new System.Drawing.Point(0, 0);
                            box.Size = new System.Drawing.Size(400, 80);
                        }
                        else if ((Screen.PrimaryScreen.Bounds.Width == 320) && (Screen.PrimaryScreen.Bounds.Height == 320))
                        {
                            box.Location = new System.Drawing.Point(0, 0);
                            box.Size = new System.Drawing.Size(320, 120);
                        }
                        else if ((Screen.PrimaryScreen.Bounds.Width == 480) && (Screen.PrimaryScreen.Bounds.Height == 640))
                        {
                            box.Location = new System.Drawing.Point(0, 0);
                            box.Size = new System.Drawing.Size(480, 330);
                        }
                        else if ((Screen.PrimaryScreen.Bounds.Width == 640) && (Screen.PrimaryScreen.Bounds.Height == 480))
                        {
                            box.Location = new System.Drawing.Point(0, 0);
                            box.Size = new System.Drawing.Size(640, 170);
                        }
                        else if ((Screen.PrimaryScreen.Bounds.Width == 480) && (Screen.PrimaryScreen.Bounds.Height == 800))
                        {
                            box.Location = new System.Drawing.Point(0, 0);
                            box.Size = new System.Drawing.Size(480, 490);
                        }
                        else if ((Screen.PrimaryScreen.Bounds.Width == 800) && (Screen.PrimaryScreen.Bounds.Height == 480))
                        {
                            box.Location = new System.Drawing.Point(0, 0);
                            box.Size = new System.Drawing.Size(800, 172);
                        }
                        // Row height, icon spacing and font come from the form's current settings,
                        // so lists rebuilt here look like those made elsewhere with the same
                        // values.
                        box.ItemHeight = itemSize;
                        box.SpaceBetweenIconAndText = spaceBetweenIconAndText;
                        box.Font = itemFont;
                        box.MoveThreshold = 15;
                        box.ShowCategoryIcons = true;
                        box.ShowIcons = true;
                        box.ShowSubText = false;
                        box.SpaceBetweenCategoryIconAndText = 0;
                        box.TextColor = Color.Black;
                        box.TextColorSelected = Color.Black;
                        box.VerticalAlignment = StringAlignment.Center;
                        box.Visible = true;
                        box.Enabled = true;
                        // Every rebuilt list shares the same three handlers, so they must work out
                        // which list raised the event.
                        box.ItemClick += new TouchListBox.OnItemClick(this.touchListBox1_ItemClick);
                        box.MouseDown += new MouseEventHandler(this.touchListBox1_OnMouseDown);
                        box.MouseUp += new MouseEventHandler(this.touchListBox1_OnMouseUp);
                        page.Controls.Add(box);
                    }
                    // Each row is matched to its tab by comparing text. addNewItemToCart gets only
                    // the item text, so the tab selected just before the call is the only place
                    // this loop sets for the row.
                    foreach (DataRow row in this.itemsTable.Rows)
                    {
                        foreach (TabPage page in this.tabControl1.TabPages)
                        {
                            if (page.Text == row["Category"].ToString())
                            {
                                this.tabControl1.SelectedIndex = this.tabControl1.TabPages.IndexOf(page);
                                // A retainMarkedStatus value other than "0" or "1" adds no items.
                                // The empty status from a "||||" line adds nothing either, and
                                // with "1" neither does any status other than "0" or "1".
                                switch (retainMarkedStatus)
                                {
                                    case "0":
                                        if (row["Status"].ToString() != "")
                                            this.addNewItemToCart(row["Item"].ToString(), true, false);
                                        break;

                                    case "1":
                                        switch (row["Status"].ToString())
                                        {
                                            case "0":
                                                this.addNewItemToCart(row["Item"].ToString(), true, false);
                                                break;

                                            case "1":
                                                this.addNewItemToCart(row["Item"].ToString(), true, true);
                                                break;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    box = null;
                    // Only the lists on the tab selected last, the one holding the final row, get
                    // UpdateList(true) here.
                    foreach (Control control in this.tabControl1.TabPages[this.tabControl1.SelectedIndex].Controls)
                    {
                        if (control.GetType().ToString() != "mirabyte.Mobile.TouchControls.TouchListBox")
                        {
                            continue;
                        }
                        box = (TouchListBox) control;
                        box.UpdateList(true);
                    }
                }
                else
                {
                    // An empty or header-only file gives an empty "General" cart, and LastFile in
                    // the registry is cleared even though it was written above.
                    this.clearCart("General");
                    writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "LastFile", "", false);
                }
                reader.Close();
                stream.Close();
                // The first tab is shown after loading, whichever tab the adding loop left
                // selected.
                this.tabControl1.SelectedIndex = 0;
                // The input panel stays off for the whole rebuild and is turned back on only when
                // showSIPAutomaticallyOnStartup is "1".
                if (showSIPAutomaticallyOnStartup == "1")
                {
                    this.inputPanel1.Enabled = true;
                }
                else
                {
                    this.inputPanel1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Loads the master list. It uses masterListFile when that file exists; otherwise it asks
        /// through Form5, unless fromInitialScreen is true. It ends with an empty "Master" cart
        /// when no file is found.
        /// </summary>
        private void openMasterCart(bool fromInitialScreen)
        {
            string fileName = "";
            // An existing masterListFile is opened straight away with no dialog, even when called
            // from the menu.
            if (File.Exists(masterListFile))
            {
                fileName = masterListFile;
            }
            else if (!fromInitialScreen)
            {
                openForm = new Form5();
                openForm.ShowDialog();
                if (openForm.fileNameInput.Text != "")
                {
                    // Unlike openCart, the path text itself becomes the file name when it is not
                    // an existing directory.
                    fileName = openForm.fileSystemPath.Text;
                    if (Directory.Exists(fileName))
                    {
                        fileName = fileName + openForm.fileNameInput.Text;
                    }
                }
                openForm.Dispose();
            }
            if (File.Exists(fileName))
            {
                // The registry and masterListFile are set before the header is checked. A
                // wrong-kind file is forgotten below, in the registry only if it still names it.
                writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "MasterListFile", fileName, false);
                masterListFile = fileName;
                FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                StreamReader reader = new StreamReader(stream);
                this.itemsTable = new DataTable();
                DataColumn column = new DataColumn {
                    ColumnName = "Category"
                };
                this.itemsTable.Columns.Add(column);
                column = new DataColumn {
                    ColumnName = "Item"
                };
                this.itemsTable.Columns.Add(column);
                column = new DataColumn {
                    ColumnName = "Status"
                };
                this.itemsTable.Columns.Add(column);
                string firstLine = reader.ReadLine();
                string fileVersion = "0";
                string line = null;
                // Only the master header sets version "4.0", and the row loop below parses lines
                // only in that version.
                if (firstLine == ";Shopping Cart v 4.0 master cart file")
                {
                    fileVersion = "4.0";
                    line = reader.ReadLine();
                }
                else if (firstLine == ";Shopping Cart v 4.0 saved cart file")
                {
                    // Opening a saved-cart file here is refused. masterListFile is reset to ""
                    // even though it was set just above.
                    System.Windows.Forms.MessageBox.Show(@"You attempted to open a regular list file as a master list. Please create or open a master list instead.", "Note", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    if (readRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "MasterListFile") == fileName)
                    {
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "MasterListFile", "", false);
                    }
                    masterListFile = "";
                    reader.Close();
                    stream.Close();
                    return;
                }
                else
                {
                    // A headerless first line is kept, but with fileVersion "0" the loop reads
                    // every line without adding a row. So no tab is built, and the cart is
                    // cleared.
                    line = firstLine;
                }
                ArrayList categories = new ArrayList();
                while (line != null)
                {
                    if (fileVersion == "4.0")
                    {
                        // The category ends at the first "||"; "Dairy||Milk||1" leaves "Milk||1"
                        // to split into item and status.
                        string category = line.Substring(0, line.IndexOf("||"));
                        line = line.Substring(line.IndexOf("||") + 2);
                        string item;
                        string status;
                        // "Dairy||Milk" has no second separator, so the item is "Milk" with status
                        // "0", matching lines saved with an unrecognized icon. An empty tab's
                        // "Dairy||||" gives item "" and status "".
                        if (line.IndexOf("||") >= 0)
                        {
                            item = line.Substring(0, line.IndexOf("||"));
                            status = line.Substring(line.IndexOf("||") + 2);
                        }
                        else
                        {
                            item = line;
                            status = "0";
                        }
                        DataRow row = this.itemsTable.NewRow();
                        row["Category"] = category;
                        row["Item"] = item;
                        row["Status"] = status;
                        this.itemsTable.Rows.Add(row);
                        categories.Add(category);
                    }
                    line = reader.ReadLine();
                }
                // categories gets one entry per parsed line, blank-item lines from empty tabs
                // included, so those tabs are rebuilt.
                categories = this.RemoveDups(categories);
                // The old tabs are cleared only after parsing, and unlike openCart there is no
                // check on categories being empty.
                this.clearCart("");
                TouchListBox box = null;
                // The tab and list setup matches openCart's, so a change to list appearance or
                // handlers needs making in both places.
                foreach (string category in categories)
                {
                    TabPage page = new TabPage {
                        Text = category,
                        BackColor = Color.FromArgb(233, 233, 233)
                    };
                    this.tabControl1.TabPages.Add(page);
                    box = new TouchListBox();
                    box.Font = itemFont;
                    box.Name = this.itemEntry.Text.Replace(" ", "");
                    box.BackColor = Color.FromArgb(233, 233, 233);
                    box.ForeColor = Color.Black;
                    box.HorizontalAlignment = StringAlignment.Near;
                    box.ItemBackgroundColor = Color.FromArgb(233, 233, 233);
                    box.ItemBackgroundColor2 = Color.FromArgb(233, 233, 233);
                    box.ItemBackgroundColorSelected = Color.FromArgb(233, 233, 233);
                    if ((Screen.PrimaryScreen.Bounds.Width == 240) && (Screen.PrimaryScreen.Bounds.Height == 320))
                    {
                        box.Location = new System.Drawing.Point(0, 0);
                        box.Size = new System.Drawing.Size(240, 160);
                    }
                    else if ((Screen.PrimaryScreen.Bounds.Width == 320) && (Screen.PrimaryScreen.Bounds.Height == 240))
                    {
                        box.Location = new System.Drawing.Point(0, 0);
                        box.Size = new System.Drawing.Size(320, 80);
                    }
                    else if ((Screen.PrimaryScreen.Bounds.Width == 240) && (Screen.PrimaryScreen.Bounds.Height == 400))
                    {
                        box.Location = new System.Drawing.Point(0, 0);
                        box.Size = new System.Drawing.Size(240, 240);
                    }
                    else if ((Screen.PrimaryScreen.Bounds.Width == 400) && (Screen.PrimaryScreen.Bounds.Height == 240))
                    {
                        box.Location = new System.Drawing.Point(0, 0);
                        box.Size = new System.Drawing.Size(400, 80);
                    }
                    else if ((Screen.PrimaryScreen.Bounds.Width == 320) && (Screen.PrimaryScreen.Bounds.Height == 320))
                    {
                        box.Location = new System.Drawing.Point(0, 0);
                        box.Size = new System.Drawing.Size(320, 120);
                    }
                    else if ((Screen.PrimaryScreen.Bounds.Width == 480) && (Screen.PrimaryScreen.Bounds.Height == 640))
                    {
                        box.Location = new System.Drawing.Point(0, 0);
                        box.Size = new System.Drawing.Size(480, 330);
                    }
                    else if ((Screen.PrimaryScreen.Bounds.Width == 640) && (Screen.PrimaryScreen.Bounds.Height == 480))
                    {
                        box.Location = new System.Drawing.Point(0, 0);
                        box.Size = new System.Drawing.Size(640, 170);
                    }
                    else if ((Screen.PrimaryScreen.Bounds.Width == 480) && (Screen.PrimaryScreen.Bounds.Height == 800))
                    {
                        box.Location = new System.Drawing.Point(0, 0);
                        box.Size = new System.Drawing.Size(480, 490);
                    }
                    else if ((Screen.PrimaryScreen.Bounds.Width == 800) && (Screen.PrimaryScreen.Bounds.Height == 480))
                    {
                        box.Location = new System.Drawing.Point(0, 0);
                        box.Size = new System.Drawing.Size(800, 172);
                    }
                    box.ItemHeight = itemSize;
                    box.SpaceBetweenIconAndText = spaceBetweenIconAndText;
                    box.Font = itemFont;
                    box.MoveThreshold = 15;
                    box.ShowCategoryIcons = true;
                    box.ShowIcons = true;
                    box.ShowSubText = false;
                    box.SpaceBetweenCategoryIconAndText = 0;
                    box.TextColor = Color.Black;
                    box.TextColorSelected = Color.Black;
                    box.VerticalAlignment = StringAlignment.Center;
                    box.Visible = true;
                    box.Enabled = true;
                    box.ItemClick += new TouchListBox.OnItemClick(this.touchListBox1_ItemClick);
                    box.MouseDown += new MouseEventHandler(this.touchListBox1_OnMouseDown);
                    box.MouseUp += new MouseEventHandler(this.touchListBox1_OnMouseUp);
                    page.Controls.Add(box);
                }
                foreach (DataRow row in this.itemsTable.Rows)
                {
                    foreach (TabPage page in this.tabControl1.TabPages)
                    {
                        if (page.Text == row["Category"].ToString())
                        {
                            this.tabControl1.SelectedIndex = this.tabControl1.TabPages.IndexOf(page);
                            // Works like openCart's selection, but it is controlled by
                            // retainMasterListMarkedStatus. With "1", an empty status adds no
                            // item, since it matches neither case.
                            switch (retainMasterListMarkedStatus)
                            {
                                case "0":
                                    // The empty status of an empty tab's line adds no item.
                                    if (row["Status"].ToString() != "")
                                        this.addNewItemToCart(row["Item"].ToString(), true, false);
                                    break;

                                case "1":
                                    switch (row["Status"].ToString())
                                    {
                                        case "0":
                                            this.addNewItemToCart(row["Item"].ToString(), true, false);
                                            break;

                                        case "1":
                                            this.addNewItemToCart(row["Item"].ToString(), true, true);
                                            break;
                                    }
                                    break;
                            }
                        }
                    }
                }
                box = null;
                // A file with no item lines leaves no tab to refresh.
                if (this.tabControl1.TabPages.Count > 0)
                foreach (Control control in this.tabControl1.TabPages[this.tabControl1.SelectedIndex].Controls)
                {
                    if (control.GetType().ToString() != "mirabyte.Mobile.TouchControls.TouchListBox")
                    {
                        continue;
                    }
                    box = (TouchListBox) control;
                    box.UpdateList(true);
                }
                reader.Close();
                stream.Close();
                // Shows the first tab once loading is done. isMasterListOpen is set only after
                // every row has been added.
                this.tabControl1.SelectedIndex = 0;
                isMasterListOpen = true;
            }
            else
            {
                // This branch is reached when no file was found, when the dialog was cancelled, or
                // when the call came from the initial screen without a master file. It leaves an
                // empty "Master" cart with no items selected.
                this.clearCart("Master");
                isMasterListOpen = true;
                numberOfMasterListItemsSelected = 0;
            }
        }
    }
}
