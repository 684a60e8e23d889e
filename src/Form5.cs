/*
 * Browses the file system in a touch list so the user can choose a file to open. currentPath is
 * the shared state: loading, the root and up buttons and folder taps all change it, copy it into
 * fileSystemPath and rebuild the list through CreateFileStructure. Tapping a file copies its name
 * into fileNameInput. Open closes the form and leaves both public text boxes filled, while Cancel
 * empties the file name first, so the two outcomes can be told apart after the form closes.
 */
namespace Shopping_Cart
{
    using mirabyte.Mobile.TouchControls;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class Form5 : Form
    {
        public TouchListBox touchListBox1;
        private Button upDirectory;
        private MenuItem menuItem2;
        private Button rootDirectory;
        private IContainer components = null;
        /// <summary>
        /// After closing, this holds the folder that was being shown, ending with a separator when
        /// reached by browsing.
        /// </summary>
        public TextBox fileSystemPath;
        private Label label2;
        /// <summary>
        /// After closing, this holds the tapped file name or the date default, or empty text after
        /// Cancel.
        /// </summary>
        public TextBox fileNameInput;
        private MenuItem menuItem1;
        private Label label1;
        private MainMenu mainMenu2;
        /// <summary>
        /// Scratch holders for the name currently being listed in CreateFileStructure.
        /// </summary>
        private string substringDirectory;
        private string substringFile;
        /// <summary>
        /// Folder being shown. It is expected to end with a separator, because tlb_Click appends
        /// names directly and upDirectory_Click strips one trailing character.
        /// </summary>
        private string currentPath;
        /// <summary>
        /// Full image paths built on load. tlb_Click compares an item's icon with iconDirectory and
        /// iconFile to tell folders from files, so these strings must stay distinct from each other
        /// and from iconError.
        /// </summary>
        private string iconComputer;
        private string iconDirectory;
        private string iconFile;
        private string iconError;
        private System.Windows.Forms.ImageList imageList1;

        public Form5()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Lists the subfolders of directoryValue and then its files, each group sorted. Other code
        /// appends names to the path, so it must end with a separator.
        /// </summary>
        public void CreateFileStructure(string directoryValue)
        {
            try
            {
                this.touchListBox1.BringToFront();
                this.touchListBox1.Items.Clear();
                ArrayList folderList = new ArrayList();
                // The default comparer orders full paths, and all of them share the same parent
                // prefix, so this matches ordering by name.
                folderList.AddRange(Directory.GetDirectories(directoryValue));
                folderList.Sort();
                if (folderList.Count != 0)
                {
                    foreach (string folder in folderList)
                    {
                        // Keeps the text after the last separator, e.g. "/Temp/Lists" gives
                        // "Lists" (length 11, index 5, 11 - 5 - 1 = 5 characters).
                        this.substringDirectory = folder.Substring(folder.LastIndexOf(Path.DirectorySeparatorChar) + 1, (folder.Length - folder.LastIndexOf(Path.DirectorySeparatorChar)) - 1);
                        TouchListBox.TouchListItem item = new TouchListBox.TouchListItem
                        {
                            Text = this.substringDirectory,
                            ItemIcon = this.iconDirectory,
                            IsCategory = false,
                            ShowCategoryIcon = false,
                            ShowItemIcon = true
                        };
                        this.touchListBox1.Items.Add(item);
                    }
                }
                ArrayList fileList = new ArrayList();
                fileList.AddRange(Directory.GetFiles(directoryValue));
                fileList.Sort();
                if (fileList.Count != 0)
                {
                    foreach (string file in fileList)
                    {
                        this.substringFile = file.Substring(file.LastIndexOf(Path.DirectorySeparatorChar) + 1, (file.Length - file.LastIndexOf(Path.DirectorySeparatorChar)) - 1);
                        TouchListBox.TouchListItem item = new TouchListBox.TouchListItem
                        {
                            Text = this.substringFile,
                            ItemIcon = this.iconFile,
                            IsCategory = false,
                            ShowCategoryIcon = false,
                            ShowItemIcon = true
                        };
                        this.touchListBox1.Items.Add(item);
                    }
                }
                this.touchListBox1.UpdateList();
            }
            catch (UnauthorizedAccessException)
            {
                // Because the list was cleared first, this entry follows any folders listed before
                // the failure. Its icon matches neither folder nor file, so tapping it does
                // nothing.
                TouchListBox.TouchListItem item = new TouchListBox.TouchListItem
                {
                    Text = "Access Denied",
                    ItemIcon = this.iconError,
                    IsCategory = false,
                    ShowCategoryIcon = false,
                    ShowItemIcon = true
                };
                this.touchListBox1.Items.Add(item);
                this.touchListBox1.UpdateList(false);
            }
            catch (DirectoryNotFoundException)
            {
            }
            catch (FileNotFoundException)
            {
            }
            catch (System.Exception exception)
            {
                // The list keeps whatever items were added before the failure.
                MessageBox.Show(exception.Message + "\r\n\r\n" + exception.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void form5_Load(object sender, EventArgs e)
        {
            try
            {
                // Icon paths are taken from Form1.imageLocation, which must end where a file name
                // can follow directly.
                this.iconComputer = Form1.imageLocation + "mydevice.png";
                this.iconDirectory = Form1.imageLocation + "folder.png";
                this.iconFile = Form1.imageLocation + "file.png";
                this.iconError = Form1.imageLocation + "error.png";
                // The stored default folder is used only if it still exists; otherwise browsing
                // starts at the root.
                if (Directory.Exists(Form1.defaultSaveOpenFolder))
                {
                    this.currentPath = Form1.defaultSaveOpenFolder;
                }
                else
                {
                    this.currentPath = Path.DirectorySeparatorChar.ToString();
                }
                // As in the folder picker, only exact screen sizes are adjusted. 480x800 and any
                // other size keep the designer layout.
                if ((Screen.PrimaryScreen.Bounds.Width == 240) && (Screen.PrimaryScreen.Bounds.Height == 320))
                {
                    this.rootDirectory.Location = new Point(196, 53);
                    this.upDirectory.Location = new Point(218, 53);
                    this.touchListBox1.Size = new Size(240, 188);
                    this.touchListBox1.Location = new Point(0, 80);
                    this.touchListBox1.ItemHeight = 17;
                    this.touchListBox1.SpaceBetweenIconAndText = 10;
                    this.imageList1.ImageSize = new Size(12, 12);
                }
                else if ((Screen.PrimaryScreen.Bounds.Width == 240) && (Screen.PrimaryScreen.Bounds.Height == 400))
                {
                    this.rootDirectory.Location = new Point(196, 53);
                    this.upDirectory.Location = new Point(218, 53);
                    this.touchListBox1.Size = new Size(240, 268);
                    this.touchListBox1.Location = new Point(0, 80);
                    this.touchListBox1.ItemHeight = 17;
                    this.touchListBox1.SpaceBetweenIconAndText = 10;
                    this.imageList1.ImageSize = new Size(12, 12);
                }
                else if ((Screen.PrimaryScreen.Bounds.Width == 320) && (Screen.PrimaryScreen.Bounds.Height == 320))
                {
                    this.rootDirectory.Location = new Point(261, 70);
                    this.upDirectory.Location = new Point(291, 70);
                    this.touchListBox1.Size = new Size(320, 150);
                    this.touchListBox1.Location = new Point(0, 100);
                    this.touchListBox1.ItemHeight = 17;
                    this.touchListBox1.SpaceBetweenIconAndText = 10;
                    this.imageList1.ImageSize = new Size(12, 12);
                }
                else if ((Screen.PrimaryScreen.Bounds.Width == 480) && (Screen.PrimaryScreen.Bounds.Height == 640))
                {
                    this.upDirectory.Location = new Point(436, 106);
                    this.touchListBox1.Size = new Size(480, 383);
                    this.touchListBox1.Location = new Point(0, 153);
                }
                else if ((Screen.PrimaryScreen.Bounds.Width == 480) && (Screen.PrimaryScreen.Bounds.Height == 800))
                {
                }
                this.CreateFileStructure(this.currentPath);
                this.fileSystemPath.Text = this.currentPath;
                // The default name is today's short date with every "/" turned into "-" plus
                // ".txt", so the name holds no directory separator.
                this.fileNameInput.Text = DateTime.Now.ToShortDateString().Replace("/", "-") + ".txt";
                this.fileNameInput.Focus();
            }
            catch (System.Exception exception)
            {
                MessageBox.Show(exception.Message + "\r\n\r\n" + exception.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Designer setup. The list's ItemClick goes to tlb_Click, and the file name box is
        /// disabled, so its text changes only through code.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form5));
            this.touchListBox1 = new TouchListBox();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.upDirectory = new Button();
            this.menuItem2 = new MenuItem();
            this.rootDirectory = new Button();
            this.fileSystemPath = new TextBox();
            this.label2 = new Label();
            this.fileNameInput = new TextBox();
            this.menuItem1 = new MenuItem();
            this.label1 = new Label();
            this.mainMenu2 = new MainMenu();
            base.SuspendLayout();
            this.touchListBox1.Anchor = AnchorStyles.None;
            this.touchListBox1.BackColor = Color.White;
            this.touchListBox1.ForeColor = SystemColors.WindowText;
            this.touchListBox1.HorizontalAlignment = StringAlignment.Near;
            this.touchListBox1.ItemBackgroundColor = Color.White;
            this.touchListBox1.ItemBackgroundColor2 = Color.White;
            this.touchListBox1.ItemBackgroundColorSelected = Color.FromArgb(52, 158, 0);
            this.touchListBox1.ItemBackgroundImage = null;
            this.touchListBox1.ItemBackgroundImage2 = null;
            this.touchListBox1.ItemBackgroundImageSelected = null;
            this.touchListBox1.ItemHeight = 35;
            this.touchListBox1.Location = new Point(0, 153);
            this.touchListBox1.MoveThreshold = 15;
            this.touchListBox1.Name = "touchListBox1";
            this.touchListBox1.SelectedIndex = -1;
            this.touchListBox1.ShowCategoryIcons = true;
            this.touchListBox1.ShowIcons = true;
            this.touchListBox1.ShowSubText = false;
            this.touchListBox1.Size = new Size(480, 543);
            this.touchListBox1.SpaceBetweenCategoryIconAndText = 0;
            this.touchListBox1.SpaceBetweenIconAndText = 20;
            this.touchListBox1.SpaceLeft = 0;
            this.touchListBox1.SpaceRight = 0;
            this.touchListBox1.SubTextColor = Color.Red;
            this.touchListBox1.SubTextColorSelected = Color.Red;
            this.touchListBox1.SubTextFont = new Font("Tahoma", 10f, FontStyle.Strikeout);
            this.touchListBox1.TabIndex = 16;
            this.touchListBox1.Text = "touchListBox1";
            this.touchListBox1.TextColor = Color.Black;
            this.touchListBox1.TextColorSelected = Color.Black;
            this.touchListBox1.VerticalAlignment = StringAlignment.Center;
            this.touchListBox1.ItemClick += new TouchListBox.OnItemClick(this.tlb_Click);
            this.imageList1.ImageSize = new Size(24, 24);
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add((Image) resources.GetObject("resource"));
            this.imageList1.Images.Add((Image) resources.GetObject("resource1"));
            this.imageList1.Images.Add((Image) resources.GetObject("resource2"));
            this.imageList1.Images.Add((Image) resources.GetObject("resource3"));
            this.upDirectory.Anchor = AnchorStyles.None;
            this.upDirectory.Location = new Point(437, 106);
            this.upDirectory.Name = "upDirectory";
            this.upDirectory.Size = new Size(40, 41);
            this.upDirectory.TabIndex = 15;
            this.upDirectory.Text = "..";
            this.upDirectory.Click += new EventHandler(this.upDirectory_Click);
            this.menuItem2.Text = "Cancel";
            this.menuItem2.Click += new EventHandler(this.menuItem2_Click);
            this.rootDirectory.Location = new Point(391, 106);
            this.rootDirectory.Name = "rootDirectory";
            this.rootDirectory.Size = new Size(40, 41);
            this.rootDirectory.TabIndex = 14;
            this.rootDirectory.Text = @"\";
            this.rootDirectory.Click += new EventHandler(this.rootDirectory_Click);
            this.fileSystemPath.Location = new Point(3, 106);
            this.fileSystemPath.Name = "fileSystemPath";
            this.fileSystemPath.Size = new Size(382, 41);
            this.fileSystemPath.TabIndex = 13;
            this.label2.Location = new Point(3, 63);
            this.label2.Name = "label2";
            this.label2.Size = new Size(118, 30);
            this.label2.Text = "Filename:";
            this.fileNameInput.Enabled = false;
            this.fileNameInput.Location = new Point(127, 59);
            this.fileNameInput.Name = "fileNameInput";
            this.fileNameInput.Size = new Size(350, 41);
            this.fileNameInput.TabIndex = 12;
            this.menuItem1.Text = "Open";
            this.menuItem1.Click += new EventHandler(this.menuItem1_Click);
            this.label1.BackColor = SystemColors.Info;
            this.label1.Font = new Font("Tahoma", 8f, FontStyle.Bold);
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(480, 56);
            this.label1.Text = "Select a file to open.";
            this.mainMenu2.MenuItems.Add(this.menuItem1);
            this.mainMenu2.MenuItems.Add(this.menuItem2);
            base.AutoScaleDimensions = new SizeF(192f, 192f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.AutoScroll = true;
            base.ClientSize = new Size(480, 696);
            base.Controls.Add(this.touchListBox1);
            base.Controls.Add(this.upDirectory);
            base.Controls.Add(this.rootDirectory);
            base.Controls.Add(this.fileSystemPath);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.fileNameInput);
            base.Controls.Add(this.label1);
            base.Location = new Point(0, 52);
            base.StartPosition = FormStartPosition.Manual;
            base.Menu = this.mainMenu2;
            base.Name = "Form5";
            this.Text = "Open List";
            base.Load += new EventHandler(this.form5_Load);
            base.ResumeLayout(false);
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            // Open leaves fileNameInput and fileSystemPath as they are for whoever reads them
            // after closing.
            base.Close();
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            // Emptying the name lets an empty fileNameInput mark a cancel, whereas Open keeps the
            // date default or the tapped name.
            this.fileNameInput.Text = "";
            base.Close();
        }

        private void rootDirectory_Click(object sender, EventArgs e)
        {
            // Resets to a lone separator, the same value the up button treats as the top.
            this.currentPath = Path.DirectorySeparatorChar.ToString();
            this.fileSystemPath.Text = this.currentPath;
            this.CreateFileStructure(this.currentPath);
        }

        /// <summary>
        /// Folders and files are told apart only by the icon path stored on the tapped item.
        /// </summary>
        private void tlb_Click(object sender, int SelectedIndex)
        {
            if (this.touchListBox1.Items[SelectedIndex].ItemIcon == this.iconDirectory)
            {
                // Keeps the trailing separator, e.g. "/Temp/" + "Lists" gives "/Temp/Lists/".
                this.currentPath = this.currentPath + this.touchListBox1.Items[SelectedIndex].Text + Path.DirectorySeparatorChar;
                this.fileSystemPath.Text = this.currentPath;
                this.CreateFileStructure(this.currentPath);
            }
            else if (this.touchListBox1.Items[SelectedIndex].ItemIcon == this.iconFile)
            {
                // Only the name is stored; the folder stays in currentPath and fileSystemPath.
                this.fileNameInput.Text = this.touchListBox1.Items[SelectedIndex].Text;
            }
        }

        private void upDirectory_Click(object sender, EventArgs e)
        {
            // At the root there is no parent, so nothing changes.
            if (this.currentPath != Path.DirectorySeparatorChar.ToString())
            {
                // Drops the trailing separator and then cuts after the previous one:
                // "/Temp/Lists/" becomes "/Temp/Lists" and then "/Temp/".
                this.currentPath = this.currentPath.Substring(0, this.currentPath.Length - 1);
                this.currentPath = this.currentPath.Substring(0, this.currentPath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                this.fileSystemPath.Text = this.currentPath;
                this.CreateFileStructure(this.currentPath);
            }
        }
    }
}
