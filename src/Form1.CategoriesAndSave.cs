/*
 * Builds and clears the cart's category tabs and writes the cart to a text file. addCategory
 * creates a tab page holding one TouchListBox sized for the screen, wires its events and selects
 * the tab. For a new "General" tab with SaveNewListAutomatically set to "1", it also saves at once
 * through saveCart. clearCart disposes every tab, resets the open-file and master-list state, and
 * can seed one fresh tab through addCategory. saveCart turns each list item into one line, chooses
 * a target from the open file, an automatic name or the save dialog, and records the written path
 * as LastFile in the registry.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using mirabyte.Mobile.TouchControls;
using System.Collections;
using System.IO;
using System.Drawing;

namespace Shopping_Cart
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Adds one tab with its list box and makes it the selected tab. "General" and "Master"
        /// name the tab literally. An empty string takes the name from the entry box and then
        /// clears the box. Any other value falls to the default case and leaves the new tab's Text
        /// and Name at their defaults.
        /// </summary>
        private void addCategory(string tabName)
        {
            TabPage newTabPage = new TabPage();
            switch (tabName)
            {
                case "General":
                    newTabPage.Text = "General";
                    newTabPage.Name = "General";
                    break;
                case "Master":
                    newTabPage.Text = "Master";
                    newTabPage.Name = "Master";
                    break;
                case "":
                    newTabPage.Text = itemEntry.Text;
                    newTabPage.Name = itemEntry.Text;
                    itemEntry.Text = "";
                    break;
                default:
                    break;
            }
            // The tab and the list box share the light gray (233, 233, 233). The three item
            // background colors use the same value, so a selected row is drawn on the same
            // background as any other row.
            newTabPage.BackColor = Color.FromArgb(233, 233, 233);
            tabControl1.TabPages.Add(newTabPage);
            
            TouchListBox touchListBox1 = new TouchListBox();
            
            touchListBox1.Font = itemFont;
            touchListBox1.Name = itemEntry.Text.Replace(" ", "");
            touchListBox1.BackColor = Color.FromArgb(233, 233, 233);
            touchListBox1.ForeColor = Color.Black;
            touchListBox1.HorizontalAlignment = StringAlignment.Near;
            touchListBox1.ItemBackgroundColor = Color.FromArgb(233, 233, 233);
            touchListBox1.ItemBackgroundColor2 = Color.FromArgb(233, 233, 233);
            touchListBox1.ItemBackgroundColorSelected = Color.FromArgb(233, 233, 233);
            
            // The screen size is matched by exact width and height, and each match gets a fixed
            // list box area at the page's top-left corner. Portrait and landscape forms of one
            // size differ: 240x320 gives a 240x160 box, while 320x240 gives 320x80. A screen size
            // not listed here leaves the control at its default location and size.
            if ((Screen.PrimaryScreen.Bounds.Width == 240) && (Screen.PrimaryScreen.Bounds.Height == 320))
            {
                touchListBox1.Location = new Point(0, 0);
                touchListBox1.Size = new Size(240, 160);
            }
            else if ((Screen.PrimaryScreen.Bounds.Width == 320) && (Screen.PrimaryScreen.Bounds.Height == 240))
            {
                touchListBox1.Location = new Point(0, 0);
                touchListBox1.Size = new Size(320, 80);
            }
            else if ((Screen.PrimaryScreen.Bounds.Width == 240) && (Screen.PrimaryScreen.Bounds.Height == 400))
            {
                touchListBox1.Location = new Point(0, 0);
                touchListBox1.Size = new Size(240, 240);
            }
            else if ((Screen.PrimaryScreen.Bounds.Width == 400) && (Screen.PrimaryScreen.Bounds.Height == 240))
            {
                touchListBox1.Location = new Point(0, 0);
                touchListBox1.Size = new Size(400, 80);
            }
            else if ((Screen.PrimaryScreen.Bounds.Width == 320) && (Screen.PrimaryScreen.Bounds.Height == 320))
            {
                touchListBox1.Location = new Point(0, 0);
                touchListBox1.Size = new Size(320, 120);
            }
            else if ((Screen.PrimaryScreen.Bounds.Width == 480) && (Screen.PrimaryScreen.Bounds.Height == 640))
            {
                touchListBox1.Location = new Point(0, 0);
                touchListBox1.Size = new Size(480, 330);
            }
            else if ((Screen.PrimaryScreen.Bounds.Width == 640) && (Screen.PrimaryScreen.Bounds.Height == 480))
            {
                touchListBox1.Location = new Point(0, 0);
                touchListBox1.Size = new Size(640, 170);
            }
            else if ((Screen.PrimaryScreen.Bounds.Width == 480) && (Screen.PrimaryScreen.Bounds.Height == 800))
            {
                touchListBox1.Location = new Point(0, 0);
                touchListBox1.Size = new Size(480, 490);
            }
            else if ((Screen.PrimaryScreen.Bounds.Width == 800) && (Screen.PrimaryScreen.Bounds.Height == 480))
            {
                touchListBox1.Location = new Point(0, 0);
                touchListBox1.Size = new Size(800, 172);
            }
            // Row height and icon spacing come from the Sizes values that getStartupSettings
            // reads, so that method must run before any tab is added.
            touchListBox1.ItemHeight = itemSize;
            touchListBox1.SpaceBetweenIconAndText = spaceBetweenIconAndText;
            touchListBox1.Font = itemFont;
            touchListBox1.MoveThreshold = 15;
            touchListBox1.ShowCategoryIcons = true;
            touchListBox1.ShowIcons = true;
            touchListBox1.ShowSubText = false;
            touchListBox1.SpaceBetweenCategoryIconAndText = 0;
            touchListBox1.TextColor = Color.Black;
            touchListBox1.TextColorSelected = Color.Black;

            touchListBox1.VerticalAlignment = StringAlignment.Center;
            touchListBox1.Visible = true;
            touchListBox1.Enabled = true;
            // Every list box created here is wired to these same three handlers, whichever tab it
            // sits on.
            touchListBox1.ItemClick += new TouchListBox.OnItemClick(touchListBox1_ItemClick);
            touchListBox1.MouseDown += new MouseEventHandler(touchListBox1_OnMouseDown);
            touchListBox1.MouseUp += new MouseEventHandler(touchListBox1_OnMouseUp);
            
            // The page was just appended, so its index is the last one. The list box goes onto
            // that page, and that page becomes the selected tab.
            int currentTabIndex = tabControl1.TabPages.IndexOf(newTabPage);
            this.tabControl1.TabPages[currentTabIndex].Controls.Add(touchListBox1);
            this.tabControl1.SelectedIndex = currentTabIndex;
            
            touchListBox1.UpdateList(true);
            /* Auto Save Code */
            if ((newTabPage.Text == "General") & (saveNewListAutomatically == "1"))
            {
                // With useCurrentOpenedFile and saveAs both false and the setting on, saveCart
                // takes its automatic-name branch. The new list is written to a time-stamped file
                // in the default folder, and that file becomes the current one.
                saveCart(false, false, true, false); 
            }
            
        }
        /// <summary>
        /// Sets the tab at tabIndex to the entry box text as both caption and Name, then clears the
        /// box. An empty box gives the tab an empty caption. The name of the list box inside the
        /// tab is not changed.
        /// </summary>
        private void renameCategory(int tabIndex)
        {
            this.tabControl1.TabPages[tabIndex].Text = itemEntry.Text;
            this.tabControl1.TabPages[tabIndex].Name = itemEntry.Text;
            itemEntry.Text = "";
            
        }
        /// <summary>
        /// Returns a new list that holds each trimmed string once, in order of first appearance.
        /// Comparison uses string equality, so it is exact and case-sensitive: " Milk", "Milk " and
        /// "milk" give "Milk" and "milk". Each element is cast to String by the foreach, so a
        /// non-string element throws InvalidCastException. An empty input gives an empty list.
        /// </summary>
        public ArrayList RemoveDups(ArrayList items)
        {
            ArrayList uniqueItems = new ArrayList();
            // Get all the items
            foreach (String currentItem in items)
            {
                if (!uniqueItems.Contains(currentItem.Trim()))
                {
                    uniqueItems.Add(currentItem.Trim());
                }
            }
            
            return uniqueItems;
        }
        /// <summary>
        /// Disposes every tab and resets the open file name, the master-list flag and the count of
        /// selected master items. After this, a save that asks for the current file finds no file
        /// and shows the dialog. "General" or "Master" then adds one fresh tab of that name, and
        /// clearing to "General" can trigger addCategory's automatic save. An empty string, or any
        /// other name, leaves the control with no tabs.
        /// </summary>
        private void clearCart(string tabName)
        {
            // A copy is walked: this host's enumerator skips the page that moves into a disposed
            // one's place.
            foreach (TabPage tab in new ArrayList(tabControl1.TabPages))
            {
                tab.Dispose();
            }
            currentOpenedFileName = "";
            isMasterListOpen = false;
            numberOfMasterListItemsSelected = 0;
            switch (tabName)
            {
                case "General":
                    addCategory("General");
                    break;
                case "Master":
                    addCategory("Master");
                    break;
                case "":
                    break;
            }
            // Clear item entry
            this.itemEntry.Text = "";
            this.itemEntry.Focus();
        }
        /// <summary>
        /// Writes every tab to a UTF-16 text file and, when alsoExit is set, closes the form
        /// afterwards. Nothing is written while a master list is open. With useCurrentOpenedFile
        /// false, the target is an automatic name (SaveNewListAutomatically "1" and not saveAs) or
        /// else the save dialog. With it true, the open file is overwritten if it exists, otherwise
        /// the dialog is shown. Every write stores the path in currentOpenedFileName, lastFile and
        /// the LastFile registry value.
        /// </summary>
        private void saveCart(bool alsoExit, bool useCurrentOpenedFile, bool saveFileAuto, bool saveAs)
        {
            string messageToSave, fileNameToSave, checkedIcon;
            if (isMasterListOpen)
            {
                MessageBox.Show("You attempted to save a master list as a regular list. Please use the save master list menu option instead.", "Note", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // The file starts with one line beginning with ";", followed by one line per item
                // in the form "tab||item||state". State is 1 for checked and 0 for unchecked, so a
                // "Dairy" tab holding a checked "Milk" gives "Dairy||Milk||1".
                messageToSave = ";Shopping Cart v 4.0 saved cart file\r\n";
                fileNameToSave = "";
                foreach (TabPage tabPage in this.tabControl1.TabPages)
                {
                    TouchListBox touchListBox = null;
                    foreach (Control control in tabPage.Controls)
                    {
                        // The list box is recognised by its full type name. If a page held more
                        // than one, the last one found would be used.
                        if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
                        {
                            touchListBox = (TouchListBox)control;
                        }
                    }
                    if (touchListBox.Items.Count > 0)
                    {
                        for (int i = 0; i < touchListBox.Items.Count; i++)
                        {
                            // Checked state is recovered from the file name of the item's icon
                            // path, taking the part after the last separator. It works because
                            // iconChecked and iconUnchecked end in "checked.png" and
                            // "unchecked.png". An icon with any other name adds no third field to
                            // the line.
                            checkedIcon = touchListBox.Items[i].ItemIcon.Substring(touchListBox.Items[i].ItemIcon.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                            // An icon path with no separator gives LastIndexOf -1, so Substring(0)
                            // keeps the whole path for the name check below.
                            messageToSave += tabPage.Text;
                            messageToSave += "||" + touchListBox.Items[i].Text;
                            switch (checkedIcon)
                            {
                                case "unchecked.png":
                                    messageToSave += "||0";
                                    break;
                                case "checked.png":
                                    messageToSave += "||1";
                                    break;
                            }
                            messageToSave += "\r\n";
                        }
                    }
                    else
                    {
                        // A tab with no items is still written, as its name followed by four bars,
                        // for example "Bakery||||", so the category is kept in the file.
                        messageToSave += tabPage.Text + "||||\r\n";
                    }
                }

                if (useCurrentOpenedFile == false)
                {
                    // The automatic name applies only when the setting is "1" and this is not a
                    // Save As; in every other case the save dialog decides the target.
                    if ((saveNewListAutomatically == "1") & (saveAs == false))
                    {
                        // The automatic file name comes from the current date and time, with "/"
                        // and ":" replaced by "-" because they cannot appear in a file name. The
                        // folder value is joined directly to it, so DefaultSaveOpenFolder must end
                        // with a separator.
                        fileNameToSave = defaultSaveOpenFolder + DateTime.Now.ToString().Replace("/", "-").Replace(":", "-") + ".txt";
                    }
                    else
                    {
                        // Form4 is shown modally. An empty file name box leaves fileNameToSave
                        // empty, so the write below is skipped and the form does not exit.
                        saveForm = new Form4();
                        saveForm.ShowDialog();
                        if (saveForm.fileNameInput.Text != "")
                        {
                            fileNameToSave = saveForm.fileSystemPath.Text;
                            // The folder rule is the same as in the dialog branch further down.
                            // The typed file name is joined directly to the path, with no
                            // separator added.
                            if (Directory.Exists(fileNameToSave))
                            {
                                fileNameToSave += saveForm.fileNameInput.Text;
                            }
                        }
                        saveForm.Dispose();
                    }
                    if (fileNameToSave != "")
                    {
                        currentOpenedFileName = fileNameToSave;
                        // FileMode.Create truncates or creates the file, so an existing file at
                        // that path is replaced without a prompt. The writer uses
                        // Encoding.Unicode, which is UTF-16.
                        FileStream myFileOpen = new FileStream(fileNameToSave, FileMode.Create, FileAccess.Write);
                        StreamWriter myStreamWriter = new StreamWriter(myFileOpen, Encoding.Unicode);
                        myStreamWriter.Write(messageToSave);
                        myStreamWriter.Close();
                        myFileOpen.Close();
                        // writeRegistry stores the path as a string value, because its last
                        // argument is false. The same path is kept in lastFile.
                        writeRegistry("Software\\Fendalor Solutions\\Shopping Cart\\", "LastFile", currentOpenedFileName, false);
                        lastFile = currentOpenedFileName;
                    }
                }
                else
                {
                    if (useCurrentOpenedFile == true)
                    {
                        // An existing current file is overwritten in place. If the name is empty,
                        // or the file no longer exists, the save dialog is shown instead.
                        if (File.Exists(currentOpenedFileName))
                        {
                            FileStream myFileOpen = new FileStream(currentOpenedFileName, FileMode.Create, FileAccess.Write);
                            StreamWriter myStreamWriter = new StreamWriter(myFileOpen, Encoding.Unicode);
                            myStreamWriter.Write(messageToSave);
                            myStreamWriter.Close();
                            myFileOpen.Close();
                            writeRegistry("Software\\Fendalor Solutions\\Shopping Cart\\", "LastFile", currentOpenedFileName, false);
                            lastFile = currentOpenedFileName;
                            fileNameToSave = currentOpenedFileName;
                        }
                        else
                        {
                            saveForm = new Form4();
                            saveForm.ShowDialog();
                            if (saveForm.fileNameInput.Text != "")
                            {
                                fileNameToSave = saveForm.fileSystemPath.Text;
                                // The name is appended only when the path is a folder; in the
                                // other case the file is written to the typed path.
                                if (System.IO.Directory.Exists(fileNameToSave))
                                {
                                    fileNameToSave += saveForm.fileNameInput.Text;
                                }
                                currentOpenedFileName = fileNameToSave;
                                FileStream myFileOpen = new FileStream(fileNameToSave, FileMode.Create, FileAccess.Write);
                                StreamWriter myStreamWriter = new StreamWriter(myFileOpen, Encoding.Unicode);
                                myStreamWriter.Write(messageToSave);
                                myStreamWriter.Close();
                                myFileOpen.Close();
                                writeRegistry("Software\\Fendalor Solutions\\Shopping Cart\\", "LastFile", currentOpenedFileName, false);
                                lastFile = currentOpenedFileName;
                            }
                            saveForm.Dispose();
                        }
                    }
                }
                // Exiting happens only after a file was written; fileNameToSave stays empty when
                // the dialog was cancelled.
                if (alsoExit == false)
                {

                }
                else
                {
                    if (alsoExit == true & fileNameToSave != "")
                        this.Close();
                }
            }
        }
    }
}
