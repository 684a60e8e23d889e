namespace Shopping_Cart
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.itemEntry = new System.Windows.Forms.TextBox();
            this.addItemToCart = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.General = new mirabyte.Mobile.TouchControls.TouchListBox();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.exitMenu = new System.Windows.Forms.MenuItem();
            this.mainMenu = new System.Windows.Forms.MenuItem();
            this.itemsMenu = new System.Windows.Forms.MenuItem();
            this.sortMenu = new System.Windows.Forms.MenuItem();
            this.sortAscendingMenuItem = new System.Windows.Forms.MenuItem();
            this.sortDescendingMenuItem = new System.Windows.Forms.MenuItem();
            this.markMenu = new System.Windows.Forms.MenuItem();
            this.markAllMenuItem = new System.Windows.Forms.MenuItem();
            this.markNoneMenuItem = new System.Windows.Forms.MenuItem();
            this.deleteAllMarked = new System.Windows.Forms.MenuItem();
            this.categoriesMenu = new System.Windows.Forms.MenuItem();
            this.addNewCategoryMenuItem = new System.Windows.Forms.MenuItem();
            this.renameCurrentCategoryMenuItem = new System.Windows.Forms.MenuItem();
            this.removeCurrentCategoryMenuItem = new System.Windows.Forms.MenuItem();
            this.masterListMenu = new System.Windows.Forms.MenuItem();
            this.masterListOpenMenuItem = new System.Windows.Forms.MenuItem();
            this.masterListSaveMenuItem = new System.Windows.Forms.MenuItem();
            this.masterListCreateMenuItem = new System.Windows.Forms.MenuItem();
            this.masterListAddSelectedMenuItem = new System.Windows.Forms.MenuItem();
            this.listMenu = new System.Windows.Forms.MenuItem();
            this.listOpenMenuItem = new System.Windows.Forms.MenuItem();
            this.listSaveMenuItem = new System.Windows.Forms.MenuItem();
            this.listSaveAsMenuItem = new System.Windows.Forms.MenuItem();
            this.listClearMenuItem = new System.Windows.Forms.MenuItem();
            this.helpMenu = new System.Windows.Forms.MenuItem();
            this.helpAboutMenuItem = new System.Windows.Forms.MenuItem();
            this.helpHowDoIMenuItem = new System.Windows.Forms.MenuItem();
            this.settingsMenuItem = new System.Windows.Forms.MenuItem();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.exitMenu);
            this.mainMenu1.MenuItems.Add(this.mainMenu);
            // 
            // exitMenu
            // 
            this.exitMenu.Text = "Exit";
            this.exitMenu.Click += new System.EventHandler(this.exitMenu_Click);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.itemsMenu);
            this.mainMenu.MenuItems.Add(this.categoriesMenu);
            this.mainMenu.MenuItems.Add(this.masterListMenu);
            this.mainMenu.MenuItems.Add(this.listMenu);
            this.mainMenu.MenuItems.Add(this.helpMenu);
            this.mainMenu.MenuItems.Add(this.settingsMenuItem);
            this.mainMenu.Text = "Menu";
            this.mainMenu.Popup += new System.EventHandler(this.mainMenu_Click);
            // 
            // itemsMenu
            // 
            this.itemsMenu.MenuItems.Add(this.sortMenu);
            this.itemsMenu.MenuItems.Add(this.markMenu);
            this.itemsMenu.MenuItems.Add(this.deleteAllMarked);
            this.itemsMenu.Text = "Items";
            // 
            // sortMenu
            // 
            this.sortMenu.MenuItems.Add(this.sortAscendingMenuItem);
            this.sortMenu.MenuItems.Add(this.sortDescendingMenuItem);
            this.sortMenu.Text = "Sort";
            // 
            // sortAscendingMenuItem
            // 
            this.sortAscendingMenuItem.Text = "Ascending";
            this.sortAscendingMenuItem.Click += new System.EventHandler(this.sortAscendingMenuItem_Click);
            // 
            // sortDescendingMenuItem
            // 
            this.sortDescendingMenuItem.Text = "Descending";
            this.sortDescendingMenuItem.Click += new System.EventHandler(this.sortDescendingMenuItem_Click);
            // 
            // markMenu
            // 
            this.markMenu.MenuItems.Add(this.markAllMenuItem);
            this.markMenu.MenuItems.Add(this.markNoneMenuItem);
            this.markMenu.Text = "Mark";
            // 
            // markAllMenuItem
            // 
            this.markAllMenuItem.Text = "All";
            this.markAllMenuItem.Click += new System.EventHandler(this.markAllItem_Click);
            // 
            // markNoneMenuItem
            // 
            this.markNoneMenuItem.Text = "None";
            this.markNoneMenuItem.Click += new System.EventHandler(this.markNoneItem_Click);
            // 
            // deleteAllMarked
            // 
            this.deleteAllMarked.Text = "Delete all marked";
            this.deleteAllMarked.Click += new System.EventHandler(this.deleteAllMarked_Click);
            // 
            // categoriesMenu
            // 
            this.categoriesMenu.MenuItems.Add(this.addNewCategoryMenuItem);
            this.categoriesMenu.MenuItems.Add(this.renameCurrentCategoryMenuItem);
            this.categoriesMenu.MenuItems.Add(this.removeCurrentCategoryMenuItem);
            this.categoriesMenu.Text = "Categories";
            // 
            // addNewCategoryMenuItem
            // 
            this.addNewCategoryMenuItem.Text = "Add new";
            this.addNewCategoryMenuItem.Click += new System.EventHandler(this.addNewCategory_Click);
            // 
            // renameCurrentCategoryMenuItem
            // 
            this.renameCurrentCategoryMenuItem.Text = "Rename current";
            this.renameCurrentCategoryMenuItem.Click += new System.EventHandler(this.RenameCurrentCategory_Click);
            // 
            // removeCurrentCategoryMenuItem
            // 
            this.removeCurrentCategoryMenuItem.Text = "Remove current";
            this.removeCurrentCategoryMenuItem.Click += new System.EventHandler(this.removeCurrentCategory_Click);
            // 
            // masterListMenu
            // 
            this.masterListMenu.MenuItems.Add(this.masterListOpenMenuItem);
            this.masterListMenu.MenuItems.Add(this.masterListSaveMenuItem);
            this.masterListMenu.MenuItems.Add(this.masterListCreateMenuItem);
            this.masterListMenu.MenuItems.Add(this.masterListAddSelectedMenuItem);
            this.masterListMenu.Text = "Master list";
            // 
            // masterListOpenMenuItem
            // 
            this.masterListOpenMenuItem.Text = "Open";
            this.masterListOpenMenuItem.Click += new System.EventHandler(this.masterListOpen_Click);
            // 
            // masterListSaveMenuItem
            // 
            this.masterListSaveMenuItem.Text = "Save";
            this.masterListSaveMenuItem.Click += new System.EventHandler(this.masterListSave_Click);
            // 
            // masterListCreateMenuItem
            // 
            this.masterListCreateMenuItem.Text = "Create";
            this.masterListCreateMenuItem.Click += new System.EventHandler(this.masterListCreate_Click);
            // 
            // masterListAddSelectedMenuItem
            // 
            this.masterListAddSelectedMenuItem.Text = "Add selected items to new list";
            this.masterListAddSelectedMenuItem.Click += new System.EventHandler(this.masterListAddSelected_Click);
            // 
            // listMenu
            // 
            this.listMenu.MenuItems.Add(this.listOpenMenuItem);
            this.listMenu.MenuItems.Add(this.listSaveMenuItem);
            this.listMenu.MenuItems.Add(this.listSaveAsMenuItem);
            this.listMenu.MenuItems.Add(this.listClearMenuItem);
            this.listMenu.Text = "List";
            // 
            // listOpenMenuItem
            // 
            this.listOpenMenuItem.Text = "Open";
            this.listOpenMenuItem.Click += new System.EventHandler(this.openItem_Click);
            // 
            // listSaveMenuItem
            // 
            this.listSaveMenuItem.Text = "Save";
            this.listSaveMenuItem.Click += new System.EventHandler(this.saveItem_Click);
            // 
            // listSaveAsMenuItem
            // 
            this.listSaveAsMenuItem.Text = "Save as";
            this.listSaveAsMenuItem.Click += new System.EventHandler(this.listSaveAsMenuItem_Click);
            // 
            // listClearMenuItem
            // 
            this.listClearMenuItem.Text = "Clear";
            this.listClearMenuItem.Click += new System.EventHandler(this.clearItem_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.MenuItems.Add(this.helpAboutMenuItem);
            this.helpMenu.MenuItems.Add(this.helpHowDoIMenuItem);
            this.helpMenu.Text = "Help";
            // 
            // helpAboutMenuItem
            // 
            this.helpAboutMenuItem.Text = "About";
            this.helpAboutMenuItem.Click += new System.EventHandler(this.helpAboutMenuItem_Click);
            // 
            // helpHowDoIMenuItem
            // 
            this.helpHowDoIMenuItem.Text = "How do I";
            this.helpHowDoIMenuItem.Click += new System.EventHandler(this.helpHowDoIMenuItem_Click);
            // 
            // settingsMenuItem
            // 
            this.settingsMenuItem.Text = "Settings";
            this.settingsMenuItem.Click += new System.EventHandler(this.settingsItem_Click);
            // 
            // itemEntry
            // 
            this.itemEntry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.itemEntry.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemEntry.Location = new System.Drawing.Point(110, 65);
            this.itemEntry.Name = "itemEntry";
            this.itemEntry.Size = new System.Drawing.Size(299, 41);
            this.itemEntry.TabIndex = 0;
            this.itemEntry.GotFocus += new System.EventHandler(this.itemEntry_GotFocus);
            this.itemEntry.LostFocus += new System.EventHandler(this.itemEntry_LostFocus);
            this.itemEntry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.itemEntry_KeyDown);
            this.itemEntry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itemEntry_KeyPress);
            // 
            // addItemToCart
            // 
            this.addItemToCart.Location = new System.Drawing.Point(415, 65);
            this.addItemToCart.Name = "addItemToCart";
            this.addItemToCart.Size = new System.Drawing.Size(48, 48);
            this.addItemToCart.Click += new System.EventHandler(this.addItemToCart_Click);
            this.addItemToCart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.addItemToCart_OnMouseDown);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 155);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(480, 381);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.tabPage1.Controls.Add(this.General);
            this.tabPage1.Name = "General";
            this.tabPage1.Text = "General";
            // 
            // General
            // 
            this.General.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.General.ForeColor = System.Drawing.Color.Black;
            this.General.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.General.ItemBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.General.ItemBackgroundColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.General.ItemBackgroundColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.General.Location = new System.Drawing.Point(0, 0);
            this.General.MoveThreshold = 15;
            this.General.Name = "General";
            this.General.ShowCategoryIcons = true;
            this.General.ShowIcons = true;
            this.General.ShowSubText = false;
            this.General.Size = new System.Drawing.Size(480, 330);
            this.General.SpaceBetweenCategoryIconAndText = 0;
            this.General.TextColor = System.Drawing.Color.Black;
            this.General.TextColorSelected = System.Drawing.Color.Black;
            this.General.VerticalAlignment = System.Drawing.StringAlignment.Center;
            this.General.ItemClick += new mirabyte.Mobile.TouchControls.TouchListBox.OnItemClick(this.touchListBox1_ItemClick);
            this.General.MouseDown += new System.Windows.Forms.MouseEventHandler(this.touchListBox1_OnMouseDown);
            this.General.MouseUp += new System.Windows.Forms.MouseEventHandler(this.touchListBox1_OnMouseUp);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(480, 640);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // inputPanel1
            // 
            this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 640);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.itemEntry);
            this.Controls.Add(this.addItemToCart);
            this.Controls.Add(this.tabControl1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Shopping Cart";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.PictureBox addItemToCart;
        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.TextBox itemEntry;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TabPage tabPage1;
        private mirabyte.Mobile.TouchControls.TouchListBox General;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem exitMenu;
        private System.Windows.Forms.MenuItem mainMenu;
        private System.Windows.Forms.MenuItem itemsMenu;
        private System.Windows.Forms.MenuItem sortMenu;
        private System.Windows.Forms.MenuItem sortAscendingMenuItem;
        private System.Windows.Forms.MenuItem sortDescendingMenuItem;
        private System.Windows.Forms.MenuItem markMenu;
        private System.Windows.Forms.MenuItem markAllMenuItem;
        private System.Windows.Forms.MenuItem markNoneMenuItem;
        private System.Windows.Forms.MenuItem deleteAllMarked;
        private System.Windows.Forms.MenuItem categoriesMenu;
        private System.Windows.Forms.MenuItem addNewCategoryMenuItem;
        private System.Windows.Forms.MenuItem renameCurrentCategoryMenuItem;
        private System.Windows.Forms.MenuItem removeCurrentCategoryMenuItem;
        private System.Windows.Forms.MenuItem masterListMenu;
        private System.Windows.Forms.MenuItem masterListOpenMenuItem;
        private System.Windows.Forms.MenuItem masterListSaveMenuItem;
        private System.Windows.Forms.MenuItem masterListCreateMenuItem;
        private System.Windows.Forms.MenuItem masterListAddSelectedMenuItem;
        private System.Windows.Forms.MenuItem listMenu;
        private System.Windows.Forms.MenuItem listOpenMenuItem;
        private System.Windows.Forms.MenuItem listSaveMenuItem;
        private System.Windows.Forms.MenuItem listSaveAsMenuItem;
        private System.Windows.Forms.MenuItem listClearMenuItem;
        private System.Windows.Forms.MenuItem helpMenu;
        private System.Windows.Forms.MenuItem helpAboutMenuItem;
        private System.Windows.Forms.MenuItem helpHowDoIMenuItem;
        private System.Windows.Forms.MenuItem settingsMenuItem;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
    }
}
