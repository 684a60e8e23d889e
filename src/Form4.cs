/*
 * Lets the user pick a folder and a filename for saving the list, showing one folder at a time in
 * a touch list with sub-folders first and then files. On load it builds the icon paths from
 * Form1.imageLocation and picks a start folder, falling back to the root. It then adjusts the
 * layout for a few known screen sizes, lists the folder and fills in a default name. The
 * list-click, up, root and Enter handlers all change currentPath and then call CreateFileStructure
 * to list it again. The chosen folder and name stay in the public fileSystemPath and fileNameInput
 * boxes, and Cancel empties the name.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using mirabyte.Mobile.TouchControls;
using System.IO;
using Microsoft.WindowsCE.Forms;

namespace Shopping_Cart
{
	public class Form4 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox fileNameInput;
		private System.Windows.Forms.ImageList imageList1;
		public System.Windows.Forms.TextBox fileSystemPath;
		private System.Windows.Forms.Button rootDirectory;
		private System.Windows.Forms.Button upDirectory;
		public mirabyte.Mobile.TouchControls.TouchListBox touchListBox1;
		/// <summary>
		/// Scratch values that hold the last name taken from a full path; they are overwritten on
		/// every loop pass.
		/// </summary>
		string substringDirectory;
		string substringFile;
		/// <summary>
		/// The folder being shown; the navigation handlers keep it ending in a separator, and the
		/// root is a single separator.
		/// </summary>
		string currentPath;
		/// <summary>
		/// Full icon paths set in Form4_Load; iconDirectory and iconFile also tell tlb_Click
		/// whether a clicked entry is a folder or a file.
		/// </summary>
		string iconComputer;
		string iconDirectory;
		string iconFile;
		string iconError;


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.fileNameInput = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.fileSystemPath = new System.Windows.Forms.TextBox();
			this.rootDirectory = new System.Windows.Forms.Button();
			this.upDirectory = new System.Windows.Forms.Button();
			this.touchListBox1 = new mirabyte.Mobile.TouchControls.TouchListBox();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Save";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Cancel";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Info;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(480, 56);
			this.label1.Text = "Select a folder and filename to save the list to.";
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(24, 24);
			this.imageList1.Images.Clear();
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
			// 
			// fileNameInput
			// 
			this.fileNameInput.Location = new System.Drawing.Point(127, 59);
			this.fileNameInput.Name = "fileNameInput";
			this.fileNameInput.Size = new System.Drawing.Size(350, 41);
			this.fileNameInput.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(3, 63);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(118, 30);
			this.label2.Text = "Filename:";
			// 
			// fileSystemPath
			// 
			this.fileSystemPath.Location = new System.Drawing.Point(3, 106);
			this.fileSystemPath.Name = "fileSystemPath";
			this.fileSystemPath.Size = new System.Drawing.Size(382, 41);
			this.fileSystemPath.TabIndex = 5;
			this.fileSystemPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fileSystemPath_KeyDown);
			// 
			// rootDirectory
			// 
			this.rootDirectory.Location = new System.Drawing.Point(391, 106);
			this.rootDirectory.Name = "rootDirectory";
			this.rootDirectory.Size = new System.Drawing.Size(40, 41);
			this.rootDirectory.TabIndex = 6;
			this.rootDirectory.Text = "\\";
			this.rootDirectory.Click += new System.EventHandler(this.rootDirectory_Click);
			// 
			// upDirectory
			// 
			this.upDirectory.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.upDirectory.Location = new System.Drawing.Point(437, 106);
			this.upDirectory.Name = "upDirectory";
			this.upDirectory.Size = new System.Drawing.Size(40, 41);
			this.upDirectory.TabIndex = 7;
			this.upDirectory.Text = "..";
			this.upDirectory.Click += new System.EventHandler(this.upDirectory_Click);
			// 
			// touchListBox1
			// 
			this.touchListBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.touchListBox1.BackColor = System.Drawing.Color.White;
			this.touchListBox1.DrawMode = mirabyte.Mobile.TouchControls.TouchListBox.DrawModes.Normal;
			this.touchListBox1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.touchListBox1.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			this.touchListBox1.ItemBackgroundColor = System.Drawing.Color.White;
			this.touchListBox1.ItemBackgroundColor2 = System.Drawing.Color.White;
			this.touchListBox1.ItemBackgroundColorSelected = System.Drawing.Color.FromArgb(((System.Byte)(52)), ((System.Byte)(158)), ((System.Byte)(0)));
			this.touchListBox1.ItemBackgroundImage = null;
			this.touchListBox1.ItemBackgroundImage2 = null;
			this.touchListBox1.ItemBackgroundImageSelected = null;
			this.touchListBox1.ItemHeight = 35;
			this.touchListBox1.LicenseKey = "";
			this.touchListBox1.Location = new System.Drawing.Point(0, 153);
			this.touchListBox1.MoveThreshold = 15;
			this.touchListBox1.Name = "touchListBox1";
			this.touchListBox1.SelectedIndex = -1;
			this.touchListBox1.ShowCategoryIcons = true;
			this.touchListBox1.ShowIcons = true;
			this.touchListBox1.ShowSubText = false;
			this.touchListBox1.Size = new System.Drawing.Size(480, 543);
			this.touchListBox1.SpaceBetweenCategoryIconAndText = 0;
			this.touchListBox1.SpaceBetweenIconAndText = 20;
			this.touchListBox1.SpaceLeft = 0;
			this.touchListBox1.SpaceRight = 0;
			this.touchListBox1.SubTextColor = System.Drawing.Color.Red;
			this.touchListBox1.SubTextColorSelected = System.Drawing.Color.Red;
			this.touchListBox1.SubTextFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Strikeout);
			this.touchListBox1.TabIndex = 8;
			this.touchListBox1.Text = "touchListBox1";
			this.touchListBox1.TextColor = System.Drawing.Color.Black;
			this.touchListBox1.TextColorSelected = System.Drawing.Color.Black;
			this.touchListBox1.VerticalAlignment = System.Drawing.StringAlignment.Center;
			this.touchListBox1.ItemClick += new mirabyte.Mobile.TouchControls.TouchListBox.OnItemClick(this.tlb_Click);
			// 
			// Form4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(480, 696);
			this.Controls.Add(this.touchListBox1);
			this.Controls.Add(this.upDirectory);
			this.Controls.Add(this.rootDirectory);
			this.Controls.Add(this.fileSystemPath);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.fileNameInput);
			this.Controls.Add(this.label1);
			this.Location = new System.Drawing.Point(0, 52);
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Menu = this.mainMenu1;
			this.Name = "Form4";
			this.Text = "Save List";
			this.Load += new System.EventHandler(this.Form4_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form4_Closing);
			this.ResumeLayout(false);

		}
		#endregion
		private System.ComponentModel.IContainer components = null;

		public Form4()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clears the list and refills it from directoryValue, adding folders and then files, each
		/// group sorted with ArrayList's default comparer. If access is denied after the folders
		/// were added, those folders stay and an "Access Denied" entry follows them. A missing
		/// folder or file leaves the list as far as it got, with no message. Any other exception is
		/// reported in a message box.
		/// </summary>
		public void CreateFileStructure(string directoryValue)
		{
			try
			{
				// Keeps the list above the other controls.
				touchListBox1.BringToFront();

				touchListBox1.Items.Clear();



				ArrayList folderList = new ArrayList();
				folderList.AddRange(Directory.GetDirectories(directoryValue));
				folderList.Sort();

				if (folderList.Count != 0)
					foreach (string folder in folderList)
					{
						// This keeps the text after the last separator, so "/Windows/Start Menu"
						// gives "Start Menu".
						substringDirectory = folder.Substring(folder.LastIndexOf(Path.DirectorySeparatorChar) + 1, folder.Length - folder.LastIndexOf(Path.DirectorySeparatorChar) - 1);
						mirabyte.Mobile.TouchControls.TouchListBox.TouchListItem tlbItem = new mirabyte.Mobile.TouchControls.TouchListBox.TouchListItem();
						tlbItem.Text = substringDirectory;
						tlbItem.ItemIcon = iconDirectory;
						tlbItem.IsCategory = false;
						tlbItem.ShowCategoryIcon = false;
						tlbItem.ShowItemIcon = true;

						touchListBox1.Items.Add(tlbItem);

					}

				ArrayList fileList = new ArrayList();
				fileList.AddRange(Directory.GetFiles(directoryValue));
				fileList.Sort();

				if (fileList.Count != 0)
					foreach (string file in fileList)
					{
						substringFile = file.Substring(file.LastIndexOf(Path.DirectorySeparatorChar) + 1, file.Length - file.LastIndexOf(Path.DirectorySeparatorChar) - 1);
						mirabyte.Mobile.TouchControls.TouchListBox.TouchListItem tlbItem = new mirabyte.Mobile.TouchControls.TouchListBox.TouchListItem();
						tlbItem.Text = substringFile;
						tlbItem.ItemIcon = iconFile;
						tlbItem.IsCategory = false;
						tlbItem.ShowCategoryIcon = false;
						tlbItem.ShowItemIcon = true;

						touchListBox1.Items.Add(tlbItem);
					}



				touchListBox1.UpdateList();

				touchListBox1.Refresh();
			}
			catch (UnauthorizedAccessException)
			{
				mirabyte.Mobile.TouchControls.TouchListBox.TouchListItem tlbItem = new mirabyte.Mobile.TouchControls.TouchListBox.TouchListItem();
				tlbItem.Text = "Access Denied";
				tlbItem.ItemIcon = iconError;
				tlbItem.IsCategory = false;
				tlbItem.ShowCategoryIcon = false;
				tlbItem.ShowItemIcon = true;

				touchListBox1.Items.Add(tlbItem);

				touchListBox1.UpdateList(false);
			}
			catch (DirectoryNotFoundException)
			{

			}

			catch (FileNotFoundException)
			{

			}

			catch (Exception myEx)
			{
				MessageBox.Show(myEx.Message + "\r\n\r\n" + myEx.InnerException, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
		}

		public void PopulateTreeViewWithFiles(string directoryValue, TreeNode parentNode)
		{
			string[] folders = System.IO.Directory.GetDirectories(directoryValue);
			try
			{
				if (folders.Length != 0)
				{
					foreach (string folderString in folders)
					{
						substringDirectory = folderString.Substring(folderString.LastIndexOf(Path.DirectorySeparatorChar) + 1, folderString.Length - folderString.LastIndexOf(Path.DirectorySeparatorChar) - 1);

						TreeNode myNode = new TreeNode(substringDirectory);
						myNode.ImageIndex = 1;
						myNode.SelectedImageIndex = 1;

						string[] files = System.IO.Directory.GetFiles(folderString);

						parentNode.Nodes.Add(myNode);

						foreach (string fileString in files)
						{
							substringFile = fileString.Substring(fileString.LastIndexOf(Path.DirectorySeparatorChar) + 1, fileString.Length - fileString.LastIndexOf(Path.DirectorySeparatorChar) - 1);
							TreeNode fileNode = new TreeNode(substringFile);
							fileNode.ImageIndex = 2;
							fileNode.SelectedImageIndex = 2;

							myNode.Nodes.Add(fileNode);
						}
					}

				}
			}
			catch (UnauthorizedAccessException)
			{
				TreeNode myNode = new TreeNode("Access denied");
				myNode.ImageIndex = 3;
				myNode.SelectedImageIndex = 3;

				parentNode.Nodes.Add(myNode);
			}
		}

		private void Form4_Load(object sender, System.EventArgs e)
		{
			// The icon paths must be set before CreateFileStructure runs, because the list items
			// and tlb_Click compare against them.
			try
			{
				iconComputer = Form1.imageLocation + "mydevice.png";
				iconDirectory = Form1.imageLocation + "folder.png";
				iconFile = Form1.imageLocation + "file.png";
				iconError = Form1.imageLocation + "error.png";

				if (Directory.Exists(Form1.defaultSaveOpenFolder))
				{
					currentPath = Form1.defaultSaveOpenFolder;
				}
				else
				{
					currentPath = Path.DirectorySeparatorChar.ToString();
				}

				// The designer layout is 480 pixels wide; the 240- and 320-wide screens move the
				// buttons, shrink the list and halve the icon size. A 480x640 screen keeps a list
				// 383 tall starting at 153, so it ends at 536. Other screens keep the designer
				// layout.
				if (Screen.PrimaryScreen.Bounds.Width == 240 && Screen.PrimaryScreen.Bounds.Height == 320)
				{
					rootDirectory.Location = new System.Drawing.Point(196, 53);
					upDirectory.Location = new System.Drawing.Point(218, 53);
					touchListBox1.Size = new Size(240, 188);
					touchListBox1.Location = new System.Drawing.Point(0, 80);
					touchListBox1.ItemHeight = 17;
					touchListBox1.SpaceBetweenIconAndText = 10;
					imageList1.ImageSize = new Size(12, 12);
				}
				else if (Screen.PrimaryScreen.Bounds.Width == 240 && Screen.PrimaryScreen.Bounds.Height == 400)
				{
					rootDirectory.Location = new global::System.Drawing.Point(196, 53);
					upDirectory.Location = new global::System.Drawing.Point(218, 53);
					touchListBox1.Size = new Size(240, 268);
					touchListBox1.Location = new System.Drawing.Point(0, 80);
					touchListBox1.ItemHeight = 17;
					touchListBox1.SpaceBetweenIconAndText = 10;
					imageList1.ImageSize = new Size(12, 12);
				}
				else if (Screen.PrimaryScreen.Bounds.Width == 320 && Screen.PrimaryScreen.Bounds.Height == 320)
				{
					rootDirectory.Location = new global::System.Drawing.Point(261, 70);
					upDirectory.Location = new global::System.Drawing.Point(291, 70);
					touchListBox1.Size = new Size(320, 150);
					touchListBox1.Location = new System.Drawing.Point(0, 100);
					touchListBox1.ItemHeight = 17;
					touchListBox1.SpaceBetweenIconAndText = 10;
					imageList1.ImageSize = new Size(12, 12);
				}
				else if (Screen.PrimaryScreen.Bounds.Width == 480 && Screen.PrimaryScreen.Bounds.Height == 640)
				{
					upDirectory.Location = new global::System.Drawing.Point(436, 106);
					touchListBox1.Size = new Size(480, 383);
					touchListBox1.Location = new System.Drawing.Point(0, 153);
				}
				else if (Screen.PrimaryScreen.Bounds.Width == 480 && Screen.PrimaryScreen.Bounds.Height == 800)
				{

				}

				CreateFileStructure(currentPath);

				fileSystemPath.Text = currentPath;

				// Set default file name.
				String defaultFileName = "";

				// When the master list is open, the default name is fixed. Otherwise it comes from
				// today's short date with any slashes turned into dashes, so the name contains no
				// path separators.
				if (Form1.isMasterListOpen)
				{
					defaultFileName = "Master.txt";
				}
				else
				{
					defaultFileName = DateTime.Now.ToShortDateString().Replace("/", "-") + ".txt";
				}

				fileNameInput.Text = defaultFileName;



				fileNameInput.Focus();
			}
			catch (Exception myEx)
			{
				MessageBox.Show(myEx.Message + "\r\n\r\n" + myEx.InnerException, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Only closes the form. The overwrite check runs in Form4_Closing and can cancel the
		/// close, so the dialog stays open.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// An empty filename is how Cancel shows in the public fileNameInput.
			fileNameInput.Text = "";
			this.Close();
		}



		private void tlb_Click(object sender, int SelectedIndex)
		{
			// The kind of entry is found by comparing icon paths. The "Access Denied" entry
			// carries iconError, so clicking it does nothing.
			if (touchListBox1.Items[SelectedIndex].ItemIcon == iconDirectory)
			{
				// For example, "/My Documents/" plus "Lists" gives "/My Documents/Lists/". The
				// trailing separator is what the up button and the save path depend on.
				currentPath = currentPath + touchListBox1.Items[SelectedIndex].Text + Path.DirectorySeparatorChar;
				fileSystemPath.Text = currentPath;
				CreateFileStructure(currentPath);
			}
			else if (touchListBox1.Items[SelectedIndex].ItemIcon == iconFile)
			{
				// Picking an existing file only copies its name into the box; the overwrite prompt
				// comes later, on close.
				fileNameInput.Text = touchListBox1.Items[SelectedIndex].Text;
			}
		}

		private void upDirectory_Click(object sender, System.EventArgs e)
		{
			if (currentPath != Path.DirectorySeparatorChar.ToString())
			{
				// For example, "/My Documents/Lists/" becomes "/My Documents/Lists" and then "/My
				// Documents/". The root guard above stops this from running on "/" itself.
				currentPath = currentPath.Substring(0, currentPath.Length - 1);
				// LastIndexOf plus one keeps the separator before the parent's name, so the result
				// still ends in a separator.
				currentPath = currentPath.Substring(0, currentPath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
				fileSystemPath.Text = currentPath;
				CreateFileStructure(currentPath);
			}
		}

		private void rootDirectory_Click(object sender, System.EventArgs e)
		{
			// Resetting to the single separator also restores the invariant that currentPath ends
			// in a separator.
			currentPath = Path.DirectorySeparatorChar.ToString();
			fileSystemPath.Text = currentPath;
			CreateFileStructure(currentPath);
		}

		private void fileSystemPath_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				// An unknown path puts the text back to the last valid folder and lists it again.
				// A folder typed without the trailing separator gets one.
				if (Directory.Exists(fileSystemPath.Text))
				{
					// TrimEnd strips every trailing separator before one is added back. With a
					// backslash separator, "\Temp\\" becomes "\Temp\", and the root "\" trims to
					// "" and comes back as "\".
					currentPath = fileSystemPath.Text.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
					fileSystemPath.Text = currentPath;
					CreateFileStructure(fileSystemPath.Text);
				}
				else
				{
					fileSystemPath.Text = currentPath;
					CreateFileStructure(currentPath);
				}
			}
		}

		private void Form4_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The overwrite prompt appears only when Form1.overwriteAutomatically is exactly "0";
			// any other value lets the form close with no check.
			if (Form1.overwriteAutomatically != "0")
				return;

			// The two texts are joined with no separator, so this relies on the folder text ending
			// in a separator, as the root, up, list-click and Enter handlers keep it. For a cancelled
			// dialog the filename is empty and the folder itself is tested, which File.Exists
			// reports as false, so no prompt appears.
			if (File.Exists(fileSystemPath.Text + fileNameInput.Text))
			{
				switch (MessageBox.Show("The filename you entered already exists. Do you want to overwrite this file?", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1))
				{
					// Yes lets the close go ahead. No and Cancel both set e.Cancel, so the dialog
					// stays open for another name or folder.
					case DialogResult.Yes:
					break;

					case DialogResult.No:
					e.Cancel = true;
					break;

					case DialogResult.Cancel:
					e.Cancel = true;
					break;
				}
			}
		}
	}
}
