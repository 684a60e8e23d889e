/*
 * Shows a help browser: a tree of topics grouped under three parent nodes, with a panel below it
 * that shows a bold heading and a paragraph of text for the selected topic. Selecting a node runs
 * topicsTree_AfterSelect, which hides every control in the panel and then fills in and shows both
 * labels for the node whose text matches. On load, the form resizes the tree and panel for a few
 * exact screen sizes, collapses the tree and selects the first node, so the "Items" text appears
 * at once. The menu has an About box and an Exit item that closes the form.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

#endregion

namespace Shopping_Cart
{
    public class Form6 : Form
    {
        private MainMenu mainMenu1;
        private Label detailLabel;
        private Panel panel1;
        private Label headerLabel;
        /// <summary>
        /// Built in InitializeComponent with three top-level nodes. The node texts must match the
        /// string literals in topicsTree_AfterSelect exactly, or selecting a node shows nothing.
        /// </summary>
        private TreeView topicsTree;
        /// <summary>
        /// Holds the sixteen images loaded from the form's resources, at indices 0 to 15. Leaf
        /// nodes draw image 15, and image 10 when selected. Top-level nodes set no index, so they
        /// fall back to the tree's index 15.
        /// </summary>
        private ImageList imageList1;
        private MenuItem menuItem1;
        private MenuItem menuItem2;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public Form6()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clears the panel before a new topic is shown. It hides every child of panel1, which is
        /// both labels and anything added to the panel later.
        /// </summary>
        private void hideAllOptions()
        {
            foreach (Control ctrl in panel1.Controls)
            {
                ctrl.Visible = false;
            }
        }

        /// <summary>
        /// Matches the selected node's text against a fixed list of strings, not its position in
        /// the tree. If a node is renamed in InitializeComponent and the matching branch here is
        /// not changed, both labels stay hidden for that node.
        /// </summary>
        private void topicsTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Runs before the text comparison, so a node with no matching branch leaves the
                // panel empty instead of showing the previous topic.
                hideAllOptions();

                // The event fires after a selection, so SelectedNode is normally set here. Any
                // exception is caught below and shown as a warning box.
                string incomingText = topicsTree.SelectedNode.Text;

                // items nodes
                if (incomingText == "Items")
                {
                    headerLabel.Text = "Items";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Contains help information on adding and manipulating items.";
                    detailLabel.Visible = true;
                }
                else if (incomingText == "Add an item")
                {
                    headerLabel.Text = "To add an item:";
                    headerLabel.Visible = true;
                    detailLabel.Text =
                        "Enter the new item\'s name in the main input field and press the \"+\" button.";
                    detailLabel.Visible = true;
                }
                else if (incomingText == "Rename an item")
                {
                    headerLabel.Text = "To rename an item:";
                    headerLabel.Visible = true;
                    detailLabel.Text =
                        "Enter the adjusted item\'s name in the main input field. Long-press and hold over an existing item and select \"Rename item\".";
                    detailLabel.Visible = true;
                }
                else if (incomingText == "Delete an item")
                {
                    headerLabel.Text = "To delete an item:";
                    headerLabel.Visible = true;
                    detailLabel.Text =
                        "Long-press and hold over an existing item and select \"Delete item\".";
                    detailLabel.Visible = true;
                }
                else if (incomingText == "Duplicate an item")
                {
                    headerLabel.Text = "To duplicate an item:";
                    headerLabel.Visible = true;
                    detailLabel.Text =
                        "Long-press and hold over an existing item and select \"Duplicate item\".";
                    detailLabel.Visible = true;
                }
                    // categories nodes
                else if (incomingText == "Categories")
                {
                    headerLabel.Text = "Categories";
                    headerLabel.Visible = true;
                    detailLabel.Text =
                        "Contains help information on adding and manipulating categories.";
                    detailLabel.Visible = true;
                }
                else if (incomingText == "Add a category")
                {
                    headerLabel.Text = "To add a category:";
                    headerLabel.Visible = true;
                    detailLabel.Text =
                        "Enter the new category\'s name in the main input field. Long-press and hold the \"+\" button and " +
                        "select \"Add new category\". You can also select the main menu item instead.";
                    detailLabel.Visible = true;
                }
                else if (incomingText == "Rename a category")
                {
                    headerLabel.Text = "To rename a category:";
                    headerLabel.Visible = true;
                    detailLabel.Text =
                        "Enter the adjusted category\'s name in the main input field. Long-press and hold over an existing item and select " +
                        "\"Rename category\". You can also select the main menu item instead.";
                    detailLabel.Visible = true;
                }
                else if (incomingText == "Delete a category")
                {
                    headerLabel.Text = "To delete a category:";
                    headerLabel.Visible = true;
                    detailLabel.Text =
                        "Select the category you wish to delete. Select \"Remove current\" from the main menu.";
                    detailLabel.Visible = true;
                }
                    // master list nodes
                else if (incomingText == "Master list")
                {
                    headerLabel.Text = "Master list";
                    headerLabel.Visible = true;
                    detailLabel.Text =
                        "Contains help information on the master list feature.";
                    detailLabel.Visible = true;
                }
                else if (incomingText == "General functionality")
                {
                    headerLabel.Text = "General functionality";
                    headerLabel.Visible = true;
                    detailLabel.Text =
                        "Once a master list is created and saved the application remembers where it is saved. Opening/saving it after initially creating it just opens it up or saves it. New " +
                        "additions to the master list are not automatically saved.";
                    detailLabel.Visible = true;
                }
                else if (incomingText == "Create a master list")
                {
                    headerLabel.Text = "To create a master list:";
                    headerLabel.Visible = true;
                    detailLabel.Text =
                        "Select the \"Create\" master list menu item. This clears your existing lists. You must save it after creating it the first time.";
                    detailLabel.Visible = true;
                }
                else if (incomingText == "Add items to new shopping list")
                {
                    headerLabel.Text = "To add items to new shopping list:";
                    headerLabel.Visible = true;
                    detailLabel.Text =
                        "Mark off items from an opened master list and select the \"Add selected items to new list\" master list menu item. The marked items will be added to a new list and be unmarked.";
                    detailLabel.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Reports any failure as a warning dialog with the message and the inner
                // exception, then carries on. The help form stays open.
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException,
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Layout is adjusted only for four exact primary-screen sizes. Any other size keeps the
        /// designer layout: a 480x526 tree over a 480x170 panel at y=526.
        /// </summary>
        private void Form6_Load(object sender, EventArgs e)
        {
            try
            {
                // if resolution is 240 by 320
                if (Screen.PrimaryScreen.Bounds.Width == 240 && Screen.PrimaryScreen.Bounds.Height == 320)
                {
                    // Places the panel directly under the tree. The tree is 180 tall and the panel
                    // starts at y=180, so together they fill 268 pixels. The smaller indent and
                    // 12x12 images make the nodes fit the narrow width.
                    topicsTree.Size = new Size(240, 180);
                    topicsTree.Indent = 17;
                    panel1.Location = new Point(0, 180);
                    panel1.Size = new Size(240, 88);
                    imageList1.ImageSize = new Size(12, 12);
                }

                // if resolution is 240 by 400
                if (Screen.PrimaryScreen.Bounds.Width == 240 && Screen.PrimaryScreen.Bounds.Height == 400)
                {
                    // The tree is 260 tall and the panel sits at y=260 with height 88, so together
                    // they fill 348 pixels on the taller screen.
                    topicsTree.Size = new Size(240, 260);
                    topicsTree.Indent = 17;
                    panel1.Location = new Point(0, 260);
                    panel1.Size = new Size(240, 88);
                    imageList1.ImageSize = new Size(12, 12);
                }
                    // if resolution is 320 by 320
                else if (Screen.PrimaryScreen.Bounds.Width == 320 && Screen.PrimaryScreen.Bounds.Height == 320)
                {
                    // On the square screen the tree gets only 130 pixels, and the panel is made
                    // taller (120) so the longer help texts have room at this width.
                    topicsTree.Size = new Size(320, 130);
                    topicsTree.Indent = 17;
                    panel1.Location = new Point(0, 130);
                    panel1.Size = new Size(320, 120);
                    imageList1.ImageSize = new Size(12, 12);
                }
                    // if resolution is 480 by 640
                else if (Screen.PrimaryScreen.Bounds.Width == 480 && Screen.PrimaryScreen.Bounds.Height == 640)
                {
                    // At this size only the split changes: the tree is 366 tall and the panel is
                    // 170 tall at y=366. The designer's indent of 35 and the 24x24 images are
                    // kept.
                    topicsTree.Size = new Size(480, 366);
                    panel1.Location = new Point(0, 366);
                    panel1.Size = new Size(480, 170);
                }

                // Collapses the tree first, so the user sees only the three headings when the form
                // opens.
                topicsTree.CollapseAll();

                // Setting SelectedNode raises AfterSelect, which shows the "Items" overview.
                // Without this step the panel stays hidden until the user clicks a node.
                topicsTree.SelectedNode = topicsTree.Nodes[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException,
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Shows a fixed About message with an information icon and no further action.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Shopping Cart \r\n version 4.3 \r\n Copyright © galteLor", "About", MessageBoxButtons.OK,
                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Closes only this help form.
        /// </summary>
        private void menuItem2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, and only on an explicit dispose. The
            // child controls are released by the base class call that follows.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Must run on both paths so the Form's own handles and child controls are released.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            TreeNode treeNode1 = new TreeNode("Items");
            TreeNode treeNode2 = new TreeNode("Add an item");
            TreeNode treeNode3 = new TreeNode("Rename an item");
            TreeNode treeNode4 = new TreeNode("Delete an item");
            TreeNode treeNode5 = new TreeNode("Duplicate an item");
            TreeNode treeNode6 = new TreeNode("Categories");
            TreeNode treeNode7 = new TreeNode("Add a category");
            TreeNode treeNode8 = new TreeNode("Rename a category");
            TreeNode treeNode9 = new TreeNode("Delete a category");
            TreeNode treeNode10 = new TreeNode("Master list");
            TreeNode treeNode11 = new TreeNode("General functionality");
            TreeNode treeNode12 = new TreeNode("Create a master list");
            TreeNode treeNode13 = new TreeNode("Add items to new shopping list");
            ComponentResourceManager resources = new ComponentResourceManager(typeof (Form6));
            mainMenu1 = new MainMenu();
            menuItem1 = new MenuItem();
            menuItem2 = new MenuItem();
            detailLabel = new Label();
            panel1 = new Panel();
            headerLabel = new Label();
            topicsTree = new TreeView();
            imageList1 = new ImageList();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // mainMenu1
            // 
            mainMenu1.MenuItems.Add(menuItem1);
            mainMenu1.MenuItems.Add(menuItem2);
            // 
            // menuItem1
            // 
            menuItem1.Text = "About";
            menuItem1.Click += new EventHandler(menuItem1_Click);
            // 
            // menuItem2
            // 
            menuItem2.Text = "Exit";
            menuItem2.Click += new EventHandler(menuItem2_Click);
            // 
            // detailLabel
            // 
            detailLabel.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            detailLabel.Location = new Point(3, 31);
            detailLabel.Name = "detailLabel";
            detailLabel.Size = new Size(474, 139);
            detailLabel.Text = "Select an alternate language.";
            detailLabel.Visible = false;
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.Info;
            panel1.Controls.Add(detailLabel);
            panel1.Controls.Add(headerLabel);
            panel1.Location = new Point(0, 526);
            panel1.Name = "panel1";
            panel1.Size = new Size(480, 170);
            // 
            // headerLabel
            // 
            headerLabel.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            headerLabel.Location = new Point(3, 3);
            headerLabel.Name = "headerLabel";
            headerLabel.Size = new Size(474, 28);
            headerLabel.Text = "Language";
            headerLabel.Visible = false;
            // 
            // topicsTree
            // 
            topicsTree.ImageIndex = 15;
            topicsTree.ImageList = imageList1;
            topicsTree.Indent = 35;
            topicsTree.Location = new Point(0, 0);
            topicsTree.Name = "topicsTree";
            treeNode2.ImageIndex = 15;
            treeNode2.SelectedImageIndex = 10;
            treeNode2.Text = "Add an item";
            treeNode3.ImageIndex = 15;
            treeNode3.SelectedImageIndex = 10;
            treeNode3.Text = "Rename an item";
            treeNode4.ImageIndex = 15;
            treeNode4.SelectedImageIndex = 10;
            treeNode4.Text = "Delete an item";
            treeNode5.ImageIndex = 15;
            treeNode5.SelectedImageIndex = 10;
            treeNode5.Text = "Duplicate an item";
            treeNode1.Nodes.AddRange(new[]
                                         {
                                             treeNode2,
                                             treeNode3,
                                             treeNode4,
                                             treeNode5
                                         });
            treeNode1.Text = "Items";
            treeNode7.ImageIndex = 15;
            treeNode7.SelectedImageIndex = 10;
            treeNode7.Text = "Add a category";
            treeNode8.ImageIndex = 15;
            treeNode8.SelectedImageIndex = 10;
            treeNode8.Text = "Rename a category";
            treeNode9.ImageIndex = 15;
            treeNode9.SelectedImageIndex = 10;
            treeNode9.Text = "Delete a category";
            treeNode6.Nodes.AddRange(new[]
                                         {
                                             treeNode7,
                                             treeNode8,
                                             treeNode9
                                         });
            treeNode6.Text = "Categories";
            treeNode11.ImageIndex = 15;
            treeNode11.SelectedImageIndex = 10;
            treeNode11.Text = "General functionality";
            treeNode12.ImageIndex = 15;
            treeNode12.SelectedImageIndex = 10;
            treeNode12.Text = "Create a master list";
            treeNode13.ImageIndex = 15;
            treeNode13.SelectedImageIndex = 10;
            treeNode13.Text = "Add items to new shopping list";
            treeNode10.Nodes.AddRange(new[]
                                          {
                                              treeNode11,
                                              treeNode12,
                                              treeNode13
                                          });
            treeNode10.Text = "Master list";
            topicsTree.Nodes.AddRange(new[]
                                            {
                                                treeNode1,
                                                treeNode6,
                                                treeNode10
                                            });
            topicsTree.SelectedImageIndex = 15;
            topicsTree.ShowLines = false;
            topicsTree.Size = new Size(480, 526);
            topicsTree.TabIndex = 6;
            topicsTree.AfterSelect += new TreeViewEventHandler(topicsTree_AfterSelect);
            // 
            // imageList1
            // 
            imageList1.ImageSize = new Size(24, 24);
            imageList1.Images.Clear();
            imageList1.Images.Add(((Image) (resources.GetObject("resource"))));
            imageList1.Images.Add(((Image) (resources.GetObject("resource1"))));
            imageList1.Images.Add(((Image) (resources.GetObject("resource2"))));
            imageList1.Images.Add(((Image) (resources.GetObject("resource3"))));
            imageList1.Images.Add(((Image) (resources.GetObject("resource4"))));
            imageList1.Images.Add(((Image) (resources.GetObject("resource5"))));
            imageList1.Images.Add(((Image) (resources.GetObject("resource6"))));
            imageList1.Images.Add(((Image) (resources.GetObject("resource7"))));
            imageList1.Images.Add(((Image) (resources.GetObject("resource8"))));
            imageList1.Images.Add(((Image) (resources.GetObject("resource9"))));
            imageList1.Images.Add(((Image) (resources.GetObject("resource10"))));
            imageList1.Images.Add(((Image) (resources.GetObject("resource11"))));
            imageList1.Images.Add(((Image) (resources.GetObject("resource12"))));
            imageList1.Images.Add(((Image) (resources.GetObject("resource13"))));
            imageList1.Images.Add(((Image) (resources.GetObject("resource14"))));
            imageList1.Images.Add(((Image) (resources.GetObject("resource15"))));
            // 
            // Form6
            // 
            AutoScaleDimensions = new SizeF(192F, 192F);
            AutoScaleMode = AutoScaleMode.None;
            AutoScroll = true;
            ClientSize = new Size(480, 696);
            Controls.Add(panel1);
            Controls.Add(topicsTree);
            Location = new Point(0, 52);
            StartPosition = FormStartPosition.Manual;
            Menu = mainMenu1;
            Name = "Form6";
            Text = "How Do I";
            Load += new EventHandler(Form6_Load);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
