/*
 * Lets the user pick a folder from a tree and stores it in Form2.defaultOpenSaveFolder. On load,
 * the tree is resized for a few known screen sizes, rebuilt with a single "My Device" root, and
 * filled with the subfolders of the file system root. Deeper levels are read lazily: selecting a
 * node that has no children yet lists its subfolders through PopulateTreeView, using the node's
 * FullPath minus the root text as the directory. Select writes the chosen path and closes the
 * form, while Cancel closes it without writing anything.
 */
namespace Shopping_Cart
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class Form3 : Form
    {
        private Label label1;
        private MainMenu mainMenu1;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private Panel panel1;
        private System.Windows.Forms.TreeView treeView1;
        private IContainer components = null;
        /// <summary>
        /// Scratch holder for the folder name being turned into a node in PopulateTreeView; its
        /// value only matters inside that loop.
        /// </summary>
        private string substringDirectory;
        private ImageList imageList1;

        public Form3()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Form3_Load(object sender, EventArgs e)
        {
            try
            {
                // Only exact screen sizes are adjusted. Any other size, including 480x800 whose
                // branch is empty, keeps the 480-wide layout set in InitializeComponent.
                if ((Screen.PrimaryScreen.Bounds.Width == 240) && (Screen.PrimaryScreen.Bounds.Height == 320))
                {
                    this.treeView1.Size = new Size(240, 238);
                    this.treeView1.Indent = 17;
                    this.imageList1.ImageSize = new Size(12, 12);
                }
                else if ((Screen.PrimaryScreen.Bounds.Width == 240) && (Screen.PrimaryScreen.Bounds.Height == 400))
                {
                    this.treeView1.Size = new Size(240, 318);
                    this.treeView1.Indent = 17;
                    this.imageList1.ImageSize = new Size(12, 12);
                }
                else if ((Screen.PrimaryScreen.Bounds.Width == 320) && (Screen.PrimaryScreen.Bounds.Height == 320))
                {
                    this.treeView1.Size = new Size(320, 210);
                    this.treeView1.Location = new Point(0, 40);
                    this.treeView1.Indent = 17;
                    this.imageList1.ImageSize = new Size(12, 12);
                }
                else if ((Screen.PrimaryScreen.Bounds.Width == 480) && (Screen.PrimaryScreen.Bounds.Height == 640))
                {
                    this.treeView1.Size = new Size(480, 477);
                }
                else if ((Screen.PrimaryScreen.Bounds.Width == 480) && (Screen.PrimaryScreen.Bounds.Height == 800))
                {
                }
                // Removes the placeholder root added by InitializeComponent, so the tree holds
                // exactly one root before it is filled.
                this.treeView1.Nodes.Clear();
                string directoryValue = Path.DirectorySeparatorChar.ToString();
                System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode("My Device") {
                    ImageIndex = 0,
                    SelectedImageIndex = 0
                };
                this.treeView1.Nodes.Add(node);
                // The root is filled from a lone separator, the file system root, so its children
                // are the top-level folders.
                this.PopulateTreeView(directoryValue, this.treeView1.Nodes[0]);
                this.treeView1.Nodes[0].Expand();
            }
            catch (System.Exception exception)
            {
                // The form stays open with whatever nodes were added before the failure.
                MessageBox.Show(exception.Message + "\r\n\r\n" + exception.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Designer setup. The image list order matches the indexes used in this class: 0 for the
        /// root, 1 for folders and 2 for the "Access denied" entry. PathSeparator is the directory
        /// separator, so FullPath reads like a file system path.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form3));
            this.mainMenu1 = new MainMenu();
            this.menuItem1 = new MenuItem();
            this.menuItem2 = new MenuItem();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            this.menuItem1.Text = "Select";
            this.menuItem1.Click += new EventHandler(this.menuItem1_Click);
            this.menuItem2.Text = "Cancel";
            this.menuItem2.Click += new EventHandler(this.menuItem2_Click);
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Indent = 35;
            this.treeView1.Location = new Point(0, 59);
            this.treeView1.Name = "treeView1";
            this.treeView1.PathSeparator = Path.DirectorySeparatorChar.ToString();
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { new System.Windows.Forms.TreeNode("My Device", 0, 0) });
            this.treeView1.SelectedImageIndex = 1;
            this.treeView1.Size = new Size(480, 637);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            this.imageList1.ImageSize = new Size(24, 24);
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add((Image) resources.GetObject("resource"));
            this.imageList1.Images.Add((Image) resources.GetObject("resource1"));
            this.imageList1.Images.Add((Image) resources.GetObject("resource2"));
            this.panel1.BackColor = SystemColors.Info;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(480, 60);
            this.label1.Font = new Font("Tahoma", 8f, FontStyle.Bold);
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(480, 56);
            this.label1.Text = "Select the folder that will show as the default folder in save and open dialogs.";
            base.AutoScaleDimensions = new SizeF(192f, 192f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.AutoScroll = true;
            base.ClientSize = new Size(480, 696);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.treeView1);
            base.Location = new Point(0, 52);
            base.StartPosition = FormStartPosition.Manual;
            base.Menu = this.mainMenu1;
            base.Name = "Form3";
            this.Text = "Select Folder";
            base.Load += new EventHandler(this.Form3_Load);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            // FullPath joins node texts with the path separator. Dropping the root text turns "My
            // Device/Temp" into "/Temp/", and the root itself into "/".
            Form2.defaultOpenSaveFolder = this.treeView1.SelectedNode.FullPath.Replace("My Device", "") + Path.DirectorySeparatorChar;
            base.Close();
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Adds one child per subfolder of directoryValue and does not recurse or remove existing
        /// children. An UnauthorizedAccessException adds a single "Access denied" child in place of
        /// folders; any other exception goes to the caller.
        /// </summary>
        public void PopulateTreeView(string directoryValue, System.Windows.Forms.TreeNode parentNode)
        {
            try
            {
                string[] directories = Directory.GetDirectories(directoryValue);
                if (directories.Length != 0)
                {
                    foreach (string directory in directories)
                    {
                        // Keeps the text after the last separator. For example, "\Windows\Fonts"
                        // has length 14 and its last separator at index 8, so 14 - 8 - 1 = 5
                        // characters give "Fonts".
                        this.substringDirectory = directory.Substring(directory.LastIndexOf(Path.DirectorySeparatorChar) + 1, (directory.Length - directory.LastIndexOf(Path.DirectorySeparatorChar)) - 1);
                        System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(this.substringDirectory) {
                            ImageIndex = 1,
                            SelectedImageIndex = 1
                        };
                        parentNode.Nodes.Add(node);
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode("Access denied") {
                    ImageIndex = 2,
                    SelectedImageIndex = 2
                };
                parentNode.Nodes.Add(node);
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Children are read only while a node has none. A folder without subfolders is queried
            // again on every selection; the "Access denied" entry (image 2) is no folder.
            if ((this.treeView1.SelectedNode.Nodes.Count == 0) && (this.treeView1.SelectedNode.ImageIndex != 2))
            {
                this.PopulateTreeView(this.treeView1.SelectedNode.FullPath.Replace("My Device", ""), this.treeView1.SelectedNode);
                // Expands only when something was added, which is either subfolders or the "Access
                // denied" entry.
                if (this.treeView1.SelectedNode.Nodes.Count > 0)
                {
                    this.treeView1.SelectedNode.Expand();
                }
            }
        }
    }
}
