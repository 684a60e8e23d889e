using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Microsoft.Win32;

namespace Shopping_Cart
{
    /// <summary>
    /// Settings screen: a tree of settings on top, and below it a panel that shows the editor for
    /// the selected node. Each change is written to the registry at once and then read back into
    /// the node's text, so the tree shows what is stored. Editors are preloaded from those node
    /// texts. This ties the code to the tree's exact order and to its label texts.
    /// </summary>
    public class Form2 : Form
	{
		#region Designer
		// Required designer variable.
        private System.ComponentModel.IContainer components = null;


        #region Indentifiers
        private MainMenu mainMenu1;
        /// <summary>
        /// Value nodes read "Label: value", and the text after ": " is parsed back when a node is
        /// selected. Labels must contain a colon, and the value begins two characters after the
        /// first one.
        /// </summary>
        private TreeView settingsTree;
        private Panel panel1;
        private Label detailLabel;
        private Label headerLabel;
        private ComboBox langSetting;
        private ImageList imageList1;
        private ComboBox moveMarkedItemsToBottom;
        private Button defaultSaveOpenButton;
        private OpenFileDialog openFileDialog1;
        public TextBox defaultSaveOpenText;
        private ComboBox promptToSaveOnExit;
        private ComboBox saveOpenedFileOnExit;
        private ComboBox saveIndividualItemStatus;
        private ComboBox saveOpenedFileAutomatically;
        private ComboBox openLastListOnStart;
        private ComboBox multiColorFonts;
        private ComboBox strikethroughText;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        public TextBox MarkedR;
        public TextBox MarkedG;
        public TextBox MarkedB;
        public TextBox UnmarkedR;
        public TextBox UnmarkedG;
        public TextBox UnmarkedB;
        private ComboBox showAutomaticallyWhenEntering;
        private ComboBox showAutomaticallyOnStartup;
        private ComboBox addNewItemsToTop;
        public TextBox itemSize;
        public TextBox itemFontSize;
        public TextBox tabFontSize;
        public TextBox spaceBetweenIconAndText;
        private ComboBox clearListWithoutPrompting;
        private ComboBox longPressHoldToCheckItems;
        private InputPanel inputPanel1;
        private ComboBox retainMasterListMarkedStatus;
        private ComboBox overwriteAutomatically;
        private ComboBox useHomeScreen;
        private ComboBox saveNewListAutomatically;
        /// <summary>
        /// Created in Form2_Load and released in Dispose. After ShowDialog returns, the click
        /// handler reads defaultOpenSaveFolder as the chosen folder.
        /// </summary>
        public static Form openFolderDialog;
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns inputPanel1, which was created with this container, so this also
            // releases the input panel.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // openFolderDialog is static and recreated in Form2_Load, so the form being disposed
            // releases the dialog from its own load.
            if (disposing && (openFolderDialog != null))
            {
                openFolderDialog.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode(resources.GetString("settingsTree.Nodes"));
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("Move marked items to bottom:");
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("Add new items to top:");
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("Default save/open folder:");
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("Clear list without prompting:");
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("Long press hold to check items:");
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("Use home screen:");
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("Save");
            System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("Prompt to save on exit:");
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("Save opened file on exit:");
            System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("Save individual item status:");
            System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("Save opened file automatically:");
            System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("Save master list item status:");
            System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode("Overwrite automatically:");
            System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode("Save new list automatically:");
            System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode("Open");
            System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode("Open last list on start:");
            System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode("SIP");
            System.Windows.Forms.TreeNode treeNode57 = new System.Windows.Forms.TreeNode("Show automatically on startup:");
            System.Windows.Forms.TreeNode treeNode58 = new System.Windows.Forms.TreeNode("Show automatically when entering:");
            System.Windows.Forms.TreeNode treeNode59 = new System.Windows.Forms.TreeNode("Sizes");
            System.Windows.Forms.TreeNode treeNode60 = new System.Windows.Forms.TreeNode("Item size:");
            System.Windows.Forms.TreeNode treeNode61 = new System.Windows.Forms.TreeNode("Item font size:");
            System.Windows.Forms.TreeNode treeNode62 = new System.Windows.Forms.TreeNode("Tab font size:");
            System.Windows.Forms.TreeNode treeNode63 = new System.Windows.Forms.TreeNode("Space between icon and text:");
            System.Windows.Forms.TreeNode treeNode64 = new System.Windows.Forms.TreeNode(resources.GetString("settingsTree.Nodes1"));
            System.Windows.Forms.TreeNode treeNode65 = new System.Windows.Forms.TreeNode("Language:");
            System.Windows.Forms.TreeNode treeNode66 = new System.Windows.Forms.TreeNode(resources.GetString("settingsTree.Nodes2"));
            System.Windows.Forms.TreeNode treeNode67 = new System.Windows.Forms.TreeNode("Multi-color fonts:");
            System.Windows.Forms.TreeNode treeNode68 = new System.Windows.Forms.TreeNode("Strikethrough text:");
            System.Windows.Forms.TreeNode treeNode69 = new System.Windows.Forms.TreeNode("Marked");
            System.Windows.Forms.TreeNode treeNode70 = new System.Windows.Forms.TreeNode("R:");
            System.Windows.Forms.TreeNode treeNode71 = new System.Windows.Forms.TreeNode("G:");
            System.Windows.Forms.TreeNode treeNode72 = new System.Windows.Forms.TreeNode("B:");
            System.Windows.Forms.TreeNode treeNode73 = new System.Windows.Forms.TreeNode("Unmarked");
            System.Windows.Forms.TreeNode treeNode74 = new System.Windows.Forms.TreeNode("R:");
            System.Windows.Forms.TreeNode treeNode75 = new System.Windows.Forms.TreeNode("G:");
            System.Windows.Forms.TreeNode treeNode76 = new System.Windows.Forms.TreeNode("B:");
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.settingsTree = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.panel1 = new System.Windows.Forms.Panel();
            this.useHomeScreen = new System.Windows.Forms.ComboBox();
            this.overwriteAutomatically = new System.Windows.Forms.ComboBox();
            this.retainMasterListMarkedStatus = new System.Windows.Forms.ComboBox();
            this.longPressHoldToCheckItems = new System.Windows.Forms.ComboBox();
            this.clearListWithoutPrompting = new System.Windows.Forms.ComboBox();
            this.itemSize = new System.Windows.Forms.TextBox();
            this.itemFontSize = new System.Windows.Forms.TextBox();
            this.tabFontSize = new System.Windows.Forms.TextBox();
            this.spaceBetweenIconAndText = new System.Windows.Forms.TextBox();
            this.UnmarkedB = new System.Windows.Forms.TextBox();
            this.addNewItemsToTop = new System.Windows.Forms.ComboBox();
            this.defaultSaveOpenText = new System.Windows.Forms.TextBox();
            this.showAutomaticallyOnStartup = new System.Windows.Forms.ComboBox();
            this.showAutomaticallyWhenEntering = new System.Windows.Forms.ComboBox();
            this.UnmarkedG = new System.Windows.Forms.TextBox();
            this.UnmarkedR = new System.Windows.Forms.TextBox();
            this.MarkedB = new System.Windows.Forms.TextBox();
            this.MarkedG = new System.Windows.Forms.TextBox();
            this.MarkedR = new System.Windows.Forms.TextBox();
            this.strikethroughText = new System.Windows.Forms.ComboBox();
            this.multiColorFonts = new System.Windows.Forms.ComboBox();
            this.openLastListOnStart = new System.Windows.Forms.ComboBox();
            this.saveOpenedFileAutomatically = new System.Windows.Forms.ComboBox();
            this.saveIndividualItemStatus = new System.Windows.Forms.ComboBox();
            this.saveOpenedFileOnExit = new System.Windows.Forms.ComboBox();
            this.promptToSaveOnExit = new System.Windows.Forms.ComboBox();
            this.defaultSaveOpenButton = new System.Windows.Forms.Button();
            this.moveMarkedItemsToBottom = new System.Windows.Forms.ComboBox();
            this.detailLabel = new System.Windows.Forms.Label();
            this.headerLabel = new System.Windows.Forms.Label();
            this.langSetting = new System.Windows.Forms.ComboBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.saveNewListAutomatically = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            resources.ApplyResources(this.menuItem1, "menuItem1");
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            resources.ApplyResources(this.menuItem2, "menuItem2");
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // settingsTree
            // 
            resources.ApplyResources(this.settingsTree, "settingsTree");
            this.settingsTree.ImageList = this.imageList1;
            this.settingsTree.Name = "settingsTree";
            resources.ApplyResources(treeNode40, "treeNode40");
            resources.ApplyResources(treeNode41, "treeNode41");
            resources.ApplyResources(treeNode42, "treeNode42");
            resources.ApplyResources(treeNode43, "treeNode43");
            resources.ApplyResources(treeNode44, "treeNode44");
            resources.ApplyResources(treeNode45, "treeNode45");
            resources.ApplyResources(treeNode46, "treeNode46");
            resources.ApplyResources(treeNode47, "treeNode47");
            resources.ApplyResources(treeNode48, "treeNode48");
            resources.ApplyResources(treeNode49, "treeNode49");
            resources.ApplyResources(treeNode50, "treeNode50");
            resources.ApplyResources(treeNode51, "treeNode51");
            resources.ApplyResources(treeNode52, "treeNode52");
            resources.ApplyResources(treeNode53, "treeNode53");
            treeNode46.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode47,
            treeNode48,
            treeNode49,
            treeNode50,
            treeNode51,
            treeNode52,
            treeNode53});
            resources.ApplyResources(treeNode54, "treeNode54");
            resources.ApplyResources(treeNode55, "treeNode55");
            treeNode54.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode55});
            resources.ApplyResources(treeNode56, "treeNode56");
            resources.ApplyResources(treeNode57, "treeNode57");
            resources.ApplyResources(treeNode58, "treeNode58");
            treeNode56.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode57,
            treeNode58});
            resources.ApplyResources(treeNode59, "treeNode59");
            resources.ApplyResources(treeNode60, "treeNode60");
            resources.ApplyResources(treeNode61, "treeNode61");
            resources.ApplyResources(treeNode62, "treeNode62");
            resources.ApplyResources(treeNode63, "treeNode63");
            treeNode59.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode60,
            treeNode61,
            treeNode62,
            treeNode63});
            treeNode39.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode40,
            treeNode41,
            treeNode42,
            treeNode43,
            treeNode44,
            treeNode45,
            treeNode46,
            treeNode54,
            treeNode56,
            treeNode59});
            resources.ApplyResources(treeNode39, "treeNode39");
            resources.ApplyResources(treeNode64, "treeNode64");
            resources.ApplyResources(treeNode65, "treeNode65");
            treeNode64.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode65});
            resources.ApplyResources(treeNode66, "treeNode66");
            resources.ApplyResources(treeNode67, "treeNode67");
            resources.ApplyResources(treeNode68, "treeNode68");
            resources.ApplyResources(treeNode69, "treeNode69");
            resources.ApplyResources(treeNode70, "treeNode70");
            resources.ApplyResources(treeNode71, "treeNode71");
            resources.ApplyResources(treeNode72, "treeNode72");
            treeNode69.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode70,
            treeNode71,
            treeNode72});
            resources.ApplyResources(treeNode73, "treeNode73");
            resources.ApplyResources(treeNode74, "treeNode74");
            resources.ApplyResources(treeNode75, "treeNode75");
            resources.ApplyResources(treeNode76, "treeNode76");
            treeNode73.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode74,
            treeNode75,
            treeNode76});
            treeNode66.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode67,
            treeNode68,
            treeNode69,
            treeNode73});
            this.settingsTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode39,
            treeNode64,
            treeNode66});
            this.settingsTree.ShowLines = false;
            this.settingsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.settingsTree_AfterSelect);
            // 
            // imageList1
            // 
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource10"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource11"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource12"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource13"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource14"))));
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.Controls.Add(this.saveNewListAutomatically);
            this.panel1.Controls.Add(this.useHomeScreen);
            this.panel1.Controls.Add(this.overwriteAutomatically);
            this.panel1.Controls.Add(this.retainMasterListMarkedStatus);
            this.panel1.Controls.Add(this.longPressHoldToCheckItems);
            this.panel1.Controls.Add(this.clearListWithoutPrompting);
            this.panel1.Controls.Add(this.itemSize);
            this.panel1.Controls.Add(this.itemFontSize);
            this.panel1.Controls.Add(this.tabFontSize);
            this.panel1.Controls.Add(this.spaceBetweenIconAndText);
            this.panel1.Controls.Add(this.UnmarkedB);
            this.panel1.Controls.Add(this.addNewItemsToTop);
            this.panel1.Controls.Add(this.defaultSaveOpenText);
            this.panel1.Controls.Add(this.showAutomaticallyOnStartup);
            this.panel1.Controls.Add(this.showAutomaticallyWhenEntering);
            this.panel1.Controls.Add(this.UnmarkedG);
            this.panel1.Controls.Add(this.UnmarkedR);
            this.panel1.Controls.Add(this.MarkedB);
            this.panel1.Controls.Add(this.MarkedG);
            this.panel1.Controls.Add(this.MarkedR);
            this.panel1.Controls.Add(this.strikethroughText);
            this.panel1.Controls.Add(this.multiColorFonts);
            this.panel1.Controls.Add(this.openLastListOnStart);
            this.panel1.Controls.Add(this.saveOpenedFileAutomatically);
            this.panel1.Controls.Add(this.saveIndividualItemStatus);
            this.panel1.Controls.Add(this.saveOpenedFileOnExit);
            this.panel1.Controls.Add(this.promptToSaveOnExit);
            this.panel1.Controls.Add(this.defaultSaveOpenButton);
            this.panel1.Controls.Add(this.moveMarkedItemsToBottom);
            this.panel1.Controls.Add(this.detailLabel);
            this.panel1.Controls.Add(this.headerLabel);
            this.panel1.Controls.Add(this.langSetting);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // useHomeScreen
            // 
            resources.ApplyResources(this.useHomeScreen, "useHomeScreen");
            this.useHomeScreen.Items.Add(resources.GetString("useHomeScreen.Items"));
            this.useHomeScreen.Items.Add(resources.GetString("useHomeScreen.Items1"));
            this.useHomeScreen.Name = "useHomeScreen";
            this.useHomeScreen.SelectedIndexChanged += new System.EventHandler(this.useHomeScreen_SelectedIndexChanged);
            // 
            // overwriteAutomatically
            // 
            resources.ApplyResources(this.overwriteAutomatically, "overwriteAutomatically");
            this.overwriteAutomatically.Items.Add(resources.GetString("overwriteAutomatically.Items"));
            this.overwriteAutomatically.Items.Add(resources.GetString("overwriteAutomatically.Items1"));
            this.overwriteAutomatically.Name = "overwriteAutomatically";
            this.overwriteAutomatically.SelectedIndexChanged += new System.EventHandler(this.overwriteAutomatically_SelectedIndexChanged);
            // 
            // retainMasterListMarkedStatus
            // 
            resources.ApplyResources(this.retainMasterListMarkedStatus, "retainMasterListMarkedStatus");
            this.retainMasterListMarkedStatus.Items.Add(resources.GetString("retainMasterListMarkedStatus.Items"));
            this.retainMasterListMarkedStatus.Items.Add(resources.GetString("retainMasterListMarkedStatus.Items1"));
            this.retainMasterListMarkedStatus.Name = "retainMasterListMarkedStatus";
            this.retainMasterListMarkedStatus.SelectedIndexChanged += new System.EventHandler(this.retainMasterListMarkedStatus_SelectedIndexChanged);
            // 
            // longPressHoldToCheckItems
            // 
            resources.ApplyResources(this.longPressHoldToCheckItems, "longPressHoldToCheckItems");
            this.longPressHoldToCheckItems.Items.Add(resources.GetString("longPressHoldToCheckItems.Items"));
            this.longPressHoldToCheckItems.Items.Add(resources.GetString("longPressHoldToCheckItems.Items1"));
            this.longPressHoldToCheckItems.Items.Add(resources.GetString("longPressHoldToCheckItems.Items2"));
            this.longPressHoldToCheckItems.Name = "longPressHoldToCheckItems";
            this.longPressHoldToCheckItems.SelectedIndexChanged += new System.EventHandler(this.longPressHoldToCheckItems_SelectedIndexChanged);
            // 
            // clearListWithoutPrompting
            // 
            resources.ApplyResources(this.clearListWithoutPrompting, "clearListWithoutPrompting");
            this.clearListWithoutPrompting.Items.Add(resources.GetString("clearListWithoutPrompting.Items"));
            this.clearListWithoutPrompting.Items.Add(resources.GetString("clearListWithoutPrompting.Items1"));
            this.clearListWithoutPrompting.Name = "clearListWithoutPrompting";
            this.clearListWithoutPrompting.SelectedIndexChanged += new System.EventHandler(this.clearListWithoutPrompting_SelectedIndexChanged);
            // 
            // itemSize
            // 
            resources.ApplyResources(this.itemSize, "itemSize");
            this.itemSize.Name = "itemSize";
            this.itemSize.TextChanged += new System.EventHandler(this.itemSize_TextChanged);
            // 
            // itemFontSize
            // 
            resources.ApplyResources(this.itemFontSize, "itemFontSize");
            this.itemFontSize.Name = "itemFontSize";
            this.itemFontSize.TextChanged += new System.EventHandler(this.itemFontSize_TextChanged);
            // 
            // tabFontSize
            // 
            resources.ApplyResources(this.tabFontSize, "tabFontSize");
            this.tabFontSize.Name = "tabFontSize";
            this.tabFontSize.TextChanged += new System.EventHandler(this.tabFontSize_TextChanged);
            // 
            // spaceBetweenIconAndText
            // 
            resources.ApplyResources(this.spaceBetweenIconAndText, "spaceBetweenIconAndText");
            this.spaceBetweenIconAndText.Name = "spaceBetweenIconAndText";
            this.spaceBetweenIconAndText.TextChanged += new System.EventHandler(this.spaceBetweenIconAndText_TextChanged);
            // 
            // UnmarkedB
            // 
            resources.ApplyResources(this.UnmarkedB, "UnmarkedB");
            this.UnmarkedB.Name = "UnmarkedB";
            this.UnmarkedB.TextChanged += new System.EventHandler(this.UnmarkedB_TextChanged);
            // 
            // addNewItemsToTop
            // 
            resources.ApplyResources(this.addNewItemsToTop, "addNewItemsToTop");
            this.addNewItemsToTop.Items.Add(resources.GetString("addNewItemsToTop.Items"));
            this.addNewItemsToTop.Items.Add(resources.GetString("addNewItemsToTop.Items1"));
            this.addNewItemsToTop.Name = "addNewItemsToTop";
            this.addNewItemsToTop.SelectedIndexChanged += new System.EventHandler(this.addNewItemsToTop_SelectedIndexChanged);
            // 
            // defaultSaveOpenText
            // 
            resources.ApplyResources(this.defaultSaveOpenText, "defaultSaveOpenText");
            this.defaultSaveOpenText.Name = "defaultSaveOpenText";
            this.defaultSaveOpenText.TextChanged += new System.EventHandler(this.defaultSaveOpenText_TextChanged);
            // 
            // showAutomaticallyOnStartup
            // 
            resources.ApplyResources(this.showAutomaticallyOnStartup, "showAutomaticallyOnStartup");
            this.showAutomaticallyOnStartup.Items.Add(resources.GetString("showAutomaticallyOnStartup.Items"));
            this.showAutomaticallyOnStartup.Items.Add(resources.GetString("showAutomaticallyOnStartup.Items1"));
            this.showAutomaticallyOnStartup.Name = "showAutomaticallyOnStartup";
            this.showAutomaticallyOnStartup.SelectedIndexChanged += new System.EventHandler(this.showAutomaticallyOnStartup_SelectedIndexChanged);
            // 
            // showAutomaticallyWhenEntering
            // 
            resources.ApplyResources(this.showAutomaticallyWhenEntering, "showAutomaticallyWhenEntering");
            this.showAutomaticallyWhenEntering.Items.Add(resources.GetString("showAutomaticallyWhenEntering.Items"));
            this.showAutomaticallyWhenEntering.Items.Add(resources.GetString("showAutomaticallyWhenEntering.Items1"));
            this.showAutomaticallyWhenEntering.Items.Add(resources.GetString("showAutomaticallyWhenEntering.Items2"));
            this.showAutomaticallyWhenEntering.Name = "showAutomaticallyWhenEntering";
            this.showAutomaticallyWhenEntering.SelectedIndexChanged += new System.EventHandler(this.showAutomaticallyWhenEntering_SelectedIndexChanged);
            // 
            // UnmarkedG
            // 
            resources.ApplyResources(this.UnmarkedG, "UnmarkedG");
            this.UnmarkedG.Name = "UnmarkedG";
            this.UnmarkedG.TextChanged += new System.EventHandler(this.UnmarkedG_TextChanged);
            // 
            // UnmarkedR
            // 
            resources.ApplyResources(this.UnmarkedR, "UnmarkedR");
            this.UnmarkedR.Name = "UnmarkedR";
            this.UnmarkedR.TextChanged += new System.EventHandler(this.UnmarkedR_TextChanged);
            // 
            // MarkedB
            // 
            resources.ApplyResources(this.MarkedB, "MarkedB");
            this.MarkedB.Name = "MarkedB";
            this.MarkedB.TextChanged += new System.EventHandler(this.MarkedB_TextChanged);
            // 
            // MarkedG
            // 
            resources.ApplyResources(this.MarkedG, "MarkedG");
            this.MarkedG.Name = "MarkedG";
            this.MarkedG.TextChanged += new System.EventHandler(this.MarkedG_TextChanged);
            // 
            // MarkedR
            // 
            resources.ApplyResources(this.MarkedR, "MarkedR");
            this.MarkedR.Name = "MarkedR";
            this.MarkedR.TextChanged += new System.EventHandler(this.MarkedR_TextChanged);
            // 
            // strikethroughText
            // 
            resources.ApplyResources(this.strikethroughText, "strikethroughText");
            this.strikethroughText.Items.Add(resources.GetString("strikethroughText.Items"));
            this.strikethroughText.Items.Add(resources.GetString("strikethroughText.Items1"));
            this.strikethroughText.Name = "strikethroughText";
            this.strikethroughText.SelectedIndexChanged += new System.EventHandler(this.strikethroughText_SelectedIndexChanged);
            // 
            // multiColorFonts
            // 
            resources.ApplyResources(this.multiColorFonts, "multiColorFonts");
            this.multiColorFonts.Items.Add(resources.GetString("multiColorFonts.Items"));
            this.multiColorFonts.Items.Add(resources.GetString("multiColorFonts.Items1"));
            this.multiColorFonts.Name = "multiColorFonts";
            this.multiColorFonts.SelectedIndexChanged += new System.EventHandler(this.multiColorFonts_SelectedIndexChanged);
            // 
            // openLastListOnStart
            // 
            resources.ApplyResources(this.openLastListOnStart, "openLastListOnStart");
            this.openLastListOnStart.Items.Add(resources.GetString("openLastListOnStart.Items"));
            this.openLastListOnStart.Items.Add(resources.GetString("openLastListOnStart.Items1"));
            this.openLastListOnStart.Name = "openLastListOnStart";
            this.openLastListOnStart.SelectedIndexChanged += new System.EventHandler(this.openLastListOnStart_SelectedIndexChanged);
            // 
            // saveOpenedFileAutomatically
            // 
            resources.ApplyResources(this.saveOpenedFileAutomatically, "saveOpenedFileAutomatically");
            this.saveOpenedFileAutomatically.Items.Add(resources.GetString("saveOpenedFileAutomatically.Items"));
            this.saveOpenedFileAutomatically.Items.Add(resources.GetString("saveOpenedFileAutomatically.Items1"));
            this.saveOpenedFileAutomatically.Name = "saveOpenedFileAutomatically";
            this.saveOpenedFileAutomatically.SelectedIndexChanged += new System.EventHandler(this.saveOpenedFileAutomatically_SelectedIndexChanged);
            // 
            // saveIndividualItemStatus
            // 
            resources.ApplyResources(this.saveIndividualItemStatus, "saveIndividualItemStatus");
            this.saveIndividualItemStatus.Items.Add(resources.GetString("saveIndividualItemStatus.Items"));
            this.saveIndividualItemStatus.Items.Add(resources.GetString("saveIndividualItemStatus.Items1"));
            this.saveIndividualItemStatus.Name = "saveIndividualItemStatus";
            this.saveIndividualItemStatus.SelectedIndexChanged += new System.EventHandler(this.saveIndividualItemStatus_SelectedIndexChanged);
            // 
            // saveOpenedFileOnExit
            // 
            resources.ApplyResources(this.saveOpenedFileOnExit, "saveOpenedFileOnExit");
            this.saveOpenedFileOnExit.Items.Add(resources.GetString("saveOpenedFileOnExit.Items"));
            this.saveOpenedFileOnExit.Items.Add(resources.GetString("saveOpenedFileOnExit.Items1"));
            this.saveOpenedFileOnExit.Name = "saveOpenedFileOnExit";
            this.saveOpenedFileOnExit.SelectedIndexChanged += new System.EventHandler(this.saveOpenedFileOnExit_SelectedIndexChanged);
            // 
            // promptToSaveOnExit
            // 
            resources.ApplyResources(this.promptToSaveOnExit, "promptToSaveOnExit");
            this.promptToSaveOnExit.Items.Add(resources.GetString("promptToSaveOnExit.Items"));
            this.promptToSaveOnExit.Items.Add(resources.GetString("promptToSaveOnExit.Items1"));
            this.promptToSaveOnExit.Name = "promptToSaveOnExit";
            this.promptToSaveOnExit.SelectedIndexChanged += new System.EventHandler(this.promptToSaveOnExit_SelectedIndexChanged);
            // 
            // defaultSaveOpenButton
            // 
            resources.ApplyResources(this.defaultSaveOpenButton, "defaultSaveOpenButton");
            this.defaultSaveOpenButton.Name = "defaultSaveOpenButton";
            this.defaultSaveOpenButton.Click += new System.EventHandler(this.defaultSaveOpenButton_Click);
            // 
            // moveMarkedItemsToBottom
            // 
            resources.ApplyResources(this.moveMarkedItemsToBottom, "moveMarkedItemsToBottom");
            this.moveMarkedItemsToBottom.Items.Add(resources.GetString("moveMarkedItemsToBottom.Items"));
            this.moveMarkedItemsToBottom.Items.Add(resources.GetString("moveMarkedItemsToBottom.Items1"));
            this.moveMarkedItemsToBottom.Name = "moveMarkedItemsToBottom";
            this.moveMarkedItemsToBottom.SelectedIndexChanged += new System.EventHandler(this.moveMarkedItemsToBottom_SelectedIndexChanged);
            // 
            // detailLabel
            // 
            resources.ApplyResources(this.detailLabel, "detailLabel");
            this.detailLabel.Name = "detailLabel";
            // 
            // headerLabel
            // 
            resources.ApplyResources(this.headerLabel, "headerLabel");
            this.headerLabel.Name = "headerLabel";
            // 
            // langSetting
            // 
            resources.ApplyResources(this.langSetting, "langSetting");
            this.langSetting.Name = "langSetting";
            this.langSetting.SelectedIndexChanged += new System.EventHandler(this.langSetting_SelectedIndexChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // inputPanel1
            // 
            this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
            // 
            // saveNewListAutomatically
            // 
            resources.ApplyResources(this.saveNewListAutomatically, "saveNewListAutomatically");
            this.saveNewListAutomatically.Items.Add(resources.GetString("saveNewListAutomatically.Items"));
            this.saveNewListAutomatically.Items.Add(resources.GetString("saveNewListAutomatically.Items1"));
            this.saveNewListAutomatically.Name = "saveNewListAutomatically";
            this.saveNewListAutomatically.SelectedIndexChanged += new System.EventHandler(this.saveNewListAutomatically_SelectedIndexChanged);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.settingsTree);
            this.Menu = this.mainMenu1;
            this.Name = "Form2";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form2_Closing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion

		public Form2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides every control in the panel, labels included, so each AfterSelect branch starts
        /// from an empty panel and shows only what it needs.
        /// </summary>
        private void hideAllOptions()
        {
            foreach (Control cont in this.panel1.Controls)
            {
                cont.Visible = false;
            }
        }

        /// <summary>
        /// Reads the specified key from the specified registry path.
        /// </summary>
        /// <param name="registryPath">The registry path.</param>
        /// <param name="registryKey">The registry key.</param>
        public static string readRegistry(string registryPath, string registryKey, bool convert)
        {
            string myValue = "";

            RegistryKey rk;
            // Opens the subkey under HKEY_LOCAL_MACHINE for reading. A missing subkey or value
            // leaves rk or GetValue null, and ToString then throws. Every caller relies on its own
            // try/catch for that.
            rk = Registry.LocalMachine.OpenSubKey(registryPath);

            myValue = rk.GetValue(registryKey).ToString();
            rk.Close();

            // Turns stored switch codes into the item texts the combo boxes use: 0 Disabled, 1
            // Enabled, 2 Auto, 3 Enabled in portrait only. Any other value, such as a size, comes
            // back unchanged. These texts must match both the combo items and the cases in the
            // change handlers, which map them back to the same codes.
            if (convert == true)
            {
                switch (myValue)
                {
                    case "0":
                        myValue = "Disabled";
                        break;
                    case "1":
                        myValue = "Enabled";
                        break;
                    case "2":
                        myValue = "Auto";
                        break;
                    case "3":
                        myValue = "Enabled in portrait only";
                        break;
                }
            }

            return myValue;
        }

        /// <summary>
        /// Empty means no folder was chosen; defaultSaveOpenButton_Click writes nothing in that
        /// case.
        /// </summary>
        public static string defaultOpenSaveFolder = "";
        /// <summary>
        /// Set by the change handlers and checked when the form closes, to decide on the restart
        /// notice. Being static, it keeps its value across instances of the form.
        /// </summary>
        public static bool changeMade = false;

        private void Form2_Load(object sender, EventArgs e)
        {
            try
            {
                // Fixed layouts for four screen sizes; any other size keeps the layout from the
                // resources. In each, the panel's top equals the tree's height so the two meet,
                // e.g. on 240x320 the tree covers 0 to 180 and the panel 180 to 268. AutoScaleMode
                // is None, so these pixel values are used as given.
                if (Screen.PrimaryScreen.Bounds.Width == 240 && Screen.PrimaryScreen.Bounds.Height == 320)
                {
                    settingsTree.Size = new Size(240, 180);
                    settingsTree.Indent = 17;
                    panel1.Location = new Point(0, 180);
                    panel1.Size = new Size(240, 88);
                    imageList1.ImageSize = new Size(12, 12);
                }

                if (Screen.PrimaryScreen.Bounds.Width == 240 && Screen.PrimaryScreen.Bounds.Height == 400)
                {
                    settingsTree.Size = new Size(240, 260);
                    settingsTree.Indent = 17;
                    panel1.Location = new Point(0, 260);
                    panel1.Size = new Size(240, 88);
                    imageList1.ImageSize = new Size(12, 12);
                }

                if (Screen.PrimaryScreen.Bounds.Width == 320 && Screen.PrimaryScreen.Bounds.Height == 320)
                {
                    settingsTree.Size = new Size(320, 130);
                    settingsTree.Indent = 17;
                    panel1.Location = new Point(0, 130);
                    panel1.Size = new Size(320, 120);
                    imageList1.ImageSize = new Size(12, 12);
                }

                // This layout keeps the Indent and image size from the resources, unlike the
                // smaller screens, which drop to 12x12 icons.
                if ((Screen.PrimaryScreen.Bounds.Width == 480) && Screen.PrimaryScreen.Bounds.Height == 640)
                {
                    settingsTree.Size = new Size(480, 366);
                    panel1.Location = new Point(0, 366);
                    panel1.Size = new Size(480, 170);
                }

                // Selecting the first root fires settingsTree_AfterSelect before any value text is
                // filled in below. That works only while the first root is a group node, which
                // reads no value.
                settingsTree.CollapseAll();
                settingsTree.SelectedNode = settingsTree.Nodes[0];
                // A new dialog is created on every load; Dispose releases it through the static
                // field.
                openFolderDialog = new Form3();

                // Each value node's text is its label up to and including the first ':', then a
                // space and the current value, e.g. "Add new items to top: Disabled". Only the
                // first colon counts, so a colon inside the value does not move the split.
                // AfterSelect reads the value back from two characters past that colon. The index
                // paths follow the node order built in InitializeComponent. Under Nodes[0], the
                // Save group is [6], Open [7], SIP [8] and Sizes [9]. Nodes[1] holds Language.
                // Nodes[2] holds the color settings, with Marked at [2] and Unmarked at [3].
                // Reordering the tree means changing every path here, in AfterSelect and in each
                // handler. A missing registry value throws from readRegistry and ends this
                // sequence, so every node after it keeps its designer text.
                settingsTree.Nodes[0].Nodes[0].Text = settingsTree.Nodes[0].Nodes[0].Text.Substring(0, settingsTree.Nodes[0].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "MoveMarkedItemsToBottomOfList", true);
                settingsTree.Nodes[0].Nodes[1].Text = settingsTree.Nodes[0].Nodes[1].Text.Substring(0, settingsTree.Nodes[0].Nodes[1].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "AddNewItemsToTop", true);
                // The folder path also goes through the 0 to 3 conversion. A path matches none of
                // those cases and is shown unchanged.
                settingsTree.Nodes[0].Nodes[2].Text = settingsTree.Nodes[0].Nodes[2].Text.Substring(0, settingsTree.Nodes[0].Nodes[2].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "DefaultSaveOpenFolder", true);
                settingsTree.Nodes[0].Nodes[3].Text = settingsTree.Nodes[0].Nodes[3].Text.Substring(0, settingsTree.Nodes[0].Nodes[3].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "ClearListWithoutPrompting", true);
                settingsTree.Nodes[0].Nodes[4].Text = settingsTree.Nodes[0].Nodes[4].Text.Substring(0, settingsTree.Nodes[0].Nodes[4].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "LongPressHoldToCheckItems", true);
                settingsTree.Nodes[0].Nodes[5].Text = settingsTree.Nodes[0].Nodes[5].Text.Substring(0, settingsTree.Nodes[0].Nodes[5].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "ShowUserFriendlyInterface", true);
                settingsTree.Nodes[0].Nodes[6].Nodes[0].Text = settingsTree.Nodes[0].Nodes[6].Nodes[0].Text.Substring(0, settingsTree.Nodes[0].Nodes[6].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "PromptToSaveOnExitWithNonEmptyCart", true);
                settingsTree.Nodes[0].Nodes[6].Nodes[1].Text = settingsTree.Nodes[0].Nodes[6].Nodes[1].Text.Substring(0, settingsTree.Nodes[0].Nodes[6].Nodes[1].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "SaveOpenedFileAutomaticallyUponExit", true);
                settingsTree.Nodes[0].Nodes[6].Nodes[2].Text = settingsTree.Nodes[0].Nodes[6].Nodes[2].Text.Substring(0, settingsTree.Nodes[0].Nodes[6].Nodes[2].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "RetainMarkedStatus", true);
                settingsTree.Nodes[0].Nodes[6].Nodes[3].Text = settingsTree.Nodes[0].Nodes[6].Nodes[3].Text.Substring(0, settingsTree.Nodes[0].Nodes[6].Nodes[3].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "OverwriteAndSaveOpenedFileWithoutPrompting", true);
                settingsTree.Nodes[0].Nodes[6].Nodes[4].Text = settingsTree.Nodes[0].Nodes[6].Nodes[4].Text.Substring(0, settingsTree.Nodes[0].Nodes[6].Nodes[4].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "RetainMasterListMarkedStatus", true);
                settingsTree.Nodes[0].Nodes[6].Nodes[5].Text = settingsTree.Nodes[0].Nodes[6].Nodes[5].Text.Substring(0, settingsTree.Nodes[0].Nodes[6].Nodes[5].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "OverwriteAutomatically", true);
                settingsTree.Nodes[0].Nodes[6].Nodes[6].Text = settingsTree.Nodes[0].Nodes[6].Nodes[6].Text.Substring(0, settingsTree.Nodes[0].Nodes[6].Nodes[6].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "SaveNewListAutomatically", true);
                settingsTree.Nodes[0].Nodes[7].Nodes[0].Text = settingsTree.Nodes[0].Nodes[7].Nodes[0].Text.Substring(0, settingsTree.Nodes[0].Nodes[7].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "OpenLastFileAutomatically", true);
                settingsTree.Nodes[0].Nodes[8].Nodes[0].Text = settingsTree.Nodes[0].Nodes[8].Nodes[0].Text.Substring(0, settingsTree.Nodes[0].Nodes[8].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "ShowSIPAutomaticallyOnStartup", true);
                settingsTree.Nodes[0].Nodes[8].Nodes[1].Text = settingsTree.Nodes[0].Nodes[8].Nodes[1].Text.Substring(0, settingsTree.Nodes[0].Nodes[8].Nodes[1].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "ShowSIPAutomaticallyWhenEntering", true);
                // Sizes, the language and the color components are shown raw, without the 0 to 3
                // conversion, since they are numbers or names rather than switches.
                settingsTree.Nodes[0].Nodes[9].Nodes[0].Text = settingsTree.Nodes[0].Nodes[9].Nodes[0].Text.Substring(0, settingsTree.Nodes[0].Nodes[9].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes", "ItemSize", false);
                settingsTree.Nodes[0].Nodes[9].Nodes[1].Text = settingsTree.Nodes[0].Nodes[9].Nodes[1].Text.Substring(0, settingsTree.Nodes[0].Nodes[9].Nodes[1].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes", "ItemFontSize", false);
                settingsTree.Nodes[0].Nodes[9].Nodes[2].Text = settingsTree.Nodes[0].Nodes[9].Nodes[2].Text.Substring(0, settingsTree.Nodes[0].Nodes[9].Nodes[2].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes", "TabFontSize", false);
                settingsTree.Nodes[0].Nodes[9].Nodes[3].Text = settingsTree.Nodes[0].Nodes[9].Nodes[3].Text.Substring(0, settingsTree.Nodes[0].Nodes[9].Nodes[3].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes", "SpaceBetweenIconAndText", false);

                settingsTree.Nodes[1].Nodes[0].Text = settingsTree.Nodes[1].Nodes[0].Text.Substring(0, settingsTree.Nodes[1].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "Language", false);

                settingsTree.Nodes[2].Nodes[0].Text = settingsTree.Nodes[2].Nodes[0].Text.Substring(0, settingsTree.Nodes[2].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "MultiColorFonts", true);
                settingsTree.Nodes[2].Nodes[1].Text = settingsTree.Nodes[2].Nodes[1].Text.Substring(0, settingsTree.Nodes[2].Nodes[1].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "StrikethroughText", true);
                settingsTree.Nodes[2].Nodes[2].Nodes[0].Text = settingsTree.Nodes[2].Nodes[2].Nodes[0].Text.Substring(0, settingsTree.Nodes[2].Nodes[2].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\CheckedItemColor", "R", false);
                settingsTree.Nodes[2].Nodes[2].Nodes[1].Text = settingsTree.Nodes[2].Nodes[2].Nodes[1].Text.Substring(0, settingsTree.Nodes[2].Nodes[2].Nodes[1].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\CheckedItemColor", "G", false);
                settingsTree.Nodes[2].Nodes[2].Nodes[2].Text = settingsTree.Nodes[2].Nodes[2].Nodes[2].Text.Substring(0, settingsTree.Nodes[2].Nodes[2].Nodes[2].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\CheckedItemColor", "B", false);
                settingsTree.Nodes[2].Nodes[3].Nodes[0].Text = settingsTree.Nodes[2].Nodes[3].Nodes[0].Text.Substring(0, settingsTree.Nodes[2].Nodes[3].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\UncheckedItemColor", "R", false);
                settingsTree.Nodes[2].Nodes[3].Nodes[1].Text = settingsTree.Nodes[2].Nodes[3].Nodes[1].Text.Substring(0, settingsTree.Nodes[2].Nodes[3].Nodes[1].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\UncheckedItemColor", "G", false);
                settingsTree.Nodes[2].Nodes[3].Nodes[2].Text = settingsTree.Nodes[2].Nodes[3].Nodes[2].Text.Substring(0, settingsTree.Nodes[2].Nodes[3].Nodes[2].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\UncheckedItemColor", "B", false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        #region Change settings
        private void moveMarkedItemsToBottom_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The cases compare with the literal texts that readRegistry produces. A combo
                // item with any other text falls through and writes nothing, but the node is still
                // refreshed and changeMade is still set.
                switch (this.moveMarkedItemsToBottom.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "MoveMarkedItemsToBottomOfList", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "MoveMarkedItemsToBottomOfList", "0", true);
                        break;
                }
                // Reading the value back, rather than using the selection, makes the node show
                // what the registry actually holds.
                settingsTree.Nodes[0].Nodes[0].Text = settingsTree.Nodes[0].Nodes[0].Text.Substring(0, settingsTree.Nodes[0].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "MoveMarkedItemsToBottomOfList", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Same pattern as moveMarkedItemsToBottom_SelectedIndexChanged: 1 for Enabled, 0 for
        /// Disabled, then the node at Nodes[0].Nodes[1] is refreshed.
        /// </summary>
        private void addNewItemsToTop_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.addNewItemsToTop.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "AddNewItemsToTop", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "AddNewItemsToTop", "0", true);
                        break;
                }
                settingsTree.Nodes[0].Nodes[1].Text = settingsTree.Nodes[0].Nodes[1].Text.Substring(0, settingsTree.Nodes[0].Nodes[1].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "AddNewItemsToTop", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Shows the folder dialog modally; once it closes, a non-empty defaultOpenSaveFolder is
        /// taken as the chosen folder. An empty one writes nothing, and the node is still refreshed
        /// from the registry.
        /// </summary>
        private void defaultSaveOpenButton_Click(object sender, EventArgs e)
        {
            try
            {
                openFolderDialog.ShowDialog();

                if (defaultOpenSaveFolder != "")
                {
                    if (defaultOpenSaveFolder != defaultSaveOpenButton.Text)
                    {
                        changeMade = true;
                    }
                    else
                    {
                        changeMade = false;
                    }
                    // When the text differs, assigning it fires defaultSaveOpenText_TextChanged,
                    // which writes the same folder and sets changeMade before the write on the
                    // next line runs.
                    defaultSaveOpenText.Text = defaultOpenSaveFolder;
                    Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "DefaultSaveOpenFolder", defaultOpenSaveFolder, false);
                }
                settingsTree.Nodes[0].Nodes[2].Text = settingsTree.Nodes[0].Nodes[2].Text.Substring(0, settingsTree.Nodes[0].Nodes[2].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "DefaultSaveOpenFolder", false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Writes on every edit, empty text included; the size and color boxes skip empty text, but
        /// this one does not.
        /// </summary>
        private void defaultSaveOpenText_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "DefaultSaveOpenFolder", defaultSaveOpenText.Text, false);
                settingsTree.Nodes[0].Nodes[2].Text = settingsTree.Nodes[0].Nodes[2].Text.Substring(0, settingsTree.Nodes[0].Nodes[2].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "DefaultSaveOpenFolder", false);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Same two-state pattern, stored under ClearListWithoutPrompting and shown at
        /// Nodes[0].Nodes[3].
        /// </summary>
        private void clearListWithoutPrompting_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.clearListWithoutPrompting.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "ClearListWithoutPrompting", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "ClearListWithoutPrompting", "0", true);
                        break;
                }
                settingsTree.Nodes[0].Nodes[3].Text = settingsTree.Nodes[0].Nodes[3].Text.Substring(0, settingsTree.Nodes[0].Nodes[3].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "ClearListWithoutPrompting", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Three-state switch: Enabled 1, Disabled 0, Auto 2. Code 2 shows as "Auto" through
        /// readRegistry, so the round trip stays closed.
        /// </summary>
        private void longPressHoldToCheckItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.longPressHoldToCheckItems.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "LongPressHoldToCheckItems", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "LongPressHoldToCheckItems", "0", true);
                        break;
                    case "Auto":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "LongPressHoldToCheckItems", "2", true);
                        break;
                }
                settingsTree.Nodes[0].Nodes[4].Text = settingsTree.Nodes[0].Nodes[4].Text.Substring(0, settingsTree.Nodes[0].Nodes[4].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "LongPressHoldToCheckItems", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Stored as ShowUserFriendlyInterface, a name unlike the combo's; the node at
        /// Nodes[0].Nodes[5] shows it.
        /// </summary>
        private void useHomeScreen_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.useHomeScreen.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "ShowUserFriendlyInterface", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "ShowUserFriendlyInterface", "0", true);
                        break;
                }
                settingsTree.Nodes[0].Nodes[5].Text = settingsTree.Nodes[0].Nodes[5].Text.Substring(0, settingsTree.Nodes[0].Nodes[5].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "ShowUserFriendlyInterface", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Stored as PromptToSaveOnExitWithNonEmptyCart and shown at Nodes[0].Nodes[6].Nodes[0].
        /// </summary>
        private void promptToSaveOnExit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.promptToSaveOnExit.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "PromptToSaveOnExitWithNonEmptyCart", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "PromptToSaveOnExitWithNonEmptyCart", "0", true);
                        break;
                }
                settingsTree.Nodes[0].Nodes[6].Nodes[0].Text = settingsTree.Nodes[0].Nodes[6].Nodes[0].Text.Substring(0, settingsTree.Nodes[0].Nodes[6].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "PromptToSaveOnExitWithNonEmptyCart", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Stored as SaveOpenedFileAutomaticallyUponExit, not under the combo's name.
        /// </summary>
        private void saveOpenedFileOnExit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.saveOpenedFileOnExit.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "SaveOpenedFileAutomaticallyUponExit", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "SaveOpenedFileAutomaticallyUponExit", "0", true);
                        break;
                }
                settingsTree.Nodes[0].Nodes[6].Nodes[1].Text = settingsTree.Nodes[0].Nodes[6].Nodes[1].Text.Substring(0, settingsTree.Nodes[0].Nodes[6].Nodes[1].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "SaveOpenedFileAutomaticallyUponExit", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Shown as "Save individual item status" but stored as RetainMarkedStatus.
        /// </summary>
        private void saveIndividualItemStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.saveIndividualItemStatus.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "RetainMarkedStatus", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "RetainMarkedStatus", "0", true);
                        break;
                }
                settingsTree.Nodes[0].Nodes[6].Nodes[2].Text = settingsTree.Nodes[0].Nodes[6].Nodes[2].Text.Substring(0, settingsTree.Nodes[0].Nodes[6].Nodes[2].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "RetainMarkedStatus", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Shown as "Save opened file automatically" but stored as
        /// OverwriteAndSaveOpenedFileWithoutPrompting, a key separate from OverwriteAutomatically.
        /// </summary>
        private void saveOpenedFileAutomatically_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.saveOpenedFileAutomatically.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "OverwriteAndSaveOpenedFileWithoutPrompting", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "OverwriteAndSaveOpenedFileWithoutPrompting", "0", true);
                        break;
                }
                settingsTree.Nodes[0].Nodes[6].Nodes[3].Text = settingsTree.Nodes[0].Nodes[6].Nodes[3].Text.Substring(0, settingsTree.Nodes[0].Nodes[6].Nodes[3].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "OverwriteAndSaveOpenedFileWithoutPrompting", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Shown as "Save master list item status" but stored as RetainMasterListMarkedStatus.
        /// </summary>
        private void retainMasterListMarkedStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.retainMasterListMarkedStatus.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "RetainMasterListMarkedStatus", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "RetainMasterListMarkedStatus", "0", true);
                        break;
                }
                settingsTree.Nodes[0].Nodes[6].Nodes[4].Text = settingsTree.Nodes[0].Nodes[6].Nodes[4].Text.Substring(0, settingsTree.Nodes[0].Nodes[6].Nodes[4].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "RetainMasterListMarkedStatus", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void overwriteAutomatically_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.overwriteAutomatically.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "OverwriteAutomatically", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "OverwriteAutomatically", "0", true);
                        break;
                }
                settingsTree.Nodes[0].Nodes[6].Nodes[5].Text = settingsTree.Nodes[0].Nodes[6].Nodes[5].Text.Substring(0, settingsTree.Nodes[0].Nodes[6].Nodes[5].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "OverwriteAutomatically", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Stored as SaveNewListAutomatically and shown at Nodes[0].Nodes[6].Nodes[6], the last
        /// child of the Save group.
        /// </summary>
        private void saveNewListAutomatically_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.saveNewListAutomatically.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "SaveNewListAutomatically", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "SaveNewListAutomatically", "0", true);
                        break;
                }
                settingsTree.Nodes[0].Nodes[6].Nodes[6].Text = settingsTree.Nodes[0].Nodes[6].Nodes[6].Text.Substring(0, settingsTree.Nodes[0].Nodes[6].Nodes[6].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "SaveNewListAutomatically", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Stored as OpenLastFileAutomatically, the only child of the Open group.
        /// </summary>
        private void openLastListOnStart_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.openLastListOnStart.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "OpenLastFileAutomatically", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "OpenLastFileAutomatically", "0", true);
                        break;
                }
                settingsTree.Nodes[0].Nodes[7].Nodes[0].Text = settingsTree.Nodes[0].Nodes[7].Nodes[0].Text.Substring(0, settingsTree.Nodes[0].Nodes[7].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "OpenLastFileAutomatically", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Stored as ShowSIPAutomaticallyOnStartup, the first child of the SIP group.
        /// </summary>
        private void showAutomaticallyOnStartup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.showAutomaticallyOnStartup.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "ShowSIPAutomaticallyOnStartup", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "ShowSIPAutomaticallyOnStartup", "0", true);
                        break;
                }
                settingsTree.Nodes[0].Nodes[8].Nodes[0].Text = settingsTree.Nodes[0].Nodes[8].Nodes[0].Text.Substring(0, settingsTree.Nodes[0].Nodes[8].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "ShowSIPAutomaticallyOnStartup", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Three-state switch: Enabled 1, Disabled 0, Enabled in portrait only 3. Code 2 is not
        /// offered by this handler.
        /// </summary>
        private void showAutomaticallyWhenEntering_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.showAutomaticallyWhenEntering.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "ShowSIPAutomaticallyWhenEntering", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "ShowSIPAutomaticallyWhenEntering", "0", true);
                        break;
                    case "Enabled in portrait only":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "ShowSIPAutomaticallyWhenEntering", "3", true);
                        break;
                }
                settingsTree.Nodes[0].Nodes[8].Nodes[1].Text = settingsTree.Nodes[0].Nodes[8].Nodes[1].Text.Substring(0, settingsTree.Nodes[0].Nodes[8].Nodes[1].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "ShowSIPAutomaticallyWhenEntering", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// An empty box is skipped, so clearing it to type a new number stores nothing. Every other
        /// keystroke is written, so typing 24 stores 2 and then 24.
        /// </summary>
        private void itemSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (itemSize.Text != "")
                {
                    Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes", "ItemSize", itemSize.Text, true);
                    settingsTree.Nodes[0].Nodes[9].Nodes[0].Text = settingsTree.Nodes[0].Nodes[9].Nodes[0].Text.Substring(0, settingsTree.Nodes[0].Nodes[9].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes", "ItemSize", false);
                    changeMade = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Same empty-text rule and per-keystroke writes as itemSize_TextChanged, under
        /// Sizes\ItemFontSize.
        /// </summary>
        private void itemFontSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (itemFontSize.Text != "")
                {
                    Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes", "ItemFontSize", itemFontSize.Text, true);
                    settingsTree.Nodes[0].Nodes[9].Nodes[1].Text = settingsTree.Nodes[0].Nodes[9].Nodes[1].Text.Substring(0, settingsTree.Nodes[0].Nodes[9].Nodes[1].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes", "ItemFontSize", false);
                    changeMade = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Same empty-text rule and per-keystroke writes as itemSize_TextChanged, under
        /// Sizes\TabFontSize.
        /// </summary>
        private void tabFontSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabFontSize.Text != "")
                {
                    Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes", "TabFontSize", tabFontSize.Text, true);
                    settingsTree.Nodes[0].Nodes[9].Nodes[2].Text = settingsTree.Nodes[0].Nodes[9].Nodes[2].Text.Substring(0, settingsTree.Nodes[0].Nodes[9].Nodes[2].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes", "TabFontSize", false);
                    changeMade = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Same empty-text rule and per-keystroke writes as itemSize_TextChanged, under
        /// Sizes\SpaceBetweenIconAndText.
        /// </summary>
        private void spaceBetweenIconAndText_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (spaceBetweenIconAndText.Text != "")
                {
                    Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes", "SpaceBetweenIconAndText", spaceBetweenIconAndText.Text, true);
                    settingsTree.Nodes[0].Nodes[9].Nodes[3].Text = settingsTree.Nodes[0].Nodes[9].Nodes[3].Text.Substring(0, settingsTree.Nodes[0].Nodes[9].Nodes[3].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes", "SpaceBetweenIconAndText", false);
                    changeMade = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Stores the combo text as it is, which is a Languages file name without ".txt".
        /// </summary>
        private void langSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "Language", this.langSetting.SelectedItem.ToString(), false);
                settingsTree.Nodes[1].Nodes[0].Text = settingsTree.Nodes[1].Nodes[0].Text.Substring(0, settingsTree.Nodes[1].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "Language", false);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Two-state switch shown at Nodes[2].Nodes[0]. The R, G, B values under Marked and
        /// Unmarked are kept whether or not it is on.
        /// </summary>
        private void multiColorFonts_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.multiColorFonts.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "MultiColorFonts", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "MultiColorFonts", "0", true);
                        break;
                }
                settingsTree.Nodes[2].Nodes[0].Text = settingsTree.Nodes[2].Nodes[0].Text.Substring(0, settingsTree.Nodes[2].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "MultiColorFonts", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void strikethroughText_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (this.strikethroughText.SelectedItem.ToString())
                {
                    case "Enabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "StrikethroughText", "1", true);
                        break;
                    case "Disabled":
                        Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "StrikethroughText", "0", true);
                        break;
                }
                settingsTree.Nodes[2].Nodes[1].Text = settingsTree.Nodes[2].Nodes[1].Text.Substring(0, settingsTree.Nodes[2].Nodes[1].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "StrikethroughText", true);
                changeMade = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Marked color components are kept under CheckedItemColor. The node shows the raw stored
        /// text, with the same empty-text rule as the size boxes.
        /// </summary>
        private void MarkedR_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (MarkedR.Text != "")
                {
                    Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\CheckedItemColor", "R", MarkedR.Text, true);
                    settingsTree.Nodes[2].Nodes[2].Nodes[0].Text = settingsTree.Nodes[2].Nodes[2].Nodes[0].Text.Substring(0, settingsTree.Nodes[2].Nodes[2].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\CheckedItemColor", "R", false);
                    changeMade = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void MarkedG_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (MarkedG.Text != "")
                {
                    Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\CheckedItemColor", "G", MarkedG.Text, true);
                    settingsTree.Nodes[2].Nodes[2].Nodes[1].Text = settingsTree.Nodes[2].Nodes[2].Nodes[1].Text.Substring(0, settingsTree.Nodes[2].Nodes[2].Nodes[1].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\CheckedItemColor", "G", false);
                    changeMade = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void MarkedB_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (MarkedB.Text != "")
                {
                    Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\CheckedItemColor", "B", MarkedB.Text, true);
                    settingsTree.Nodes[2].Nodes[2].Nodes[2].Text = settingsTree.Nodes[2].Nodes[2].Nodes[2].Text.Substring(0, settingsTree.Nodes[2].Nodes[2].Nodes[2].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\CheckedItemColor", "B", false);
                    changeMade = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Unmarked color components are kept under UncheckedItemColor, with the same empty-text
        /// rule.
        /// </summary>
        private void UnmarkedR_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (UnmarkedR.Text != "")
                {
                    Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\UncheckedItemColor", "R", UnmarkedR.Text, true);
                    settingsTree.Nodes[2].Nodes[3].Nodes[0].Text = settingsTree.Nodes[2].Nodes[3].Nodes[0].Text.Substring(0, settingsTree.Nodes[2].Nodes[3].Nodes[0].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\UncheckedItemColor", "R", false);
                    changeMade = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void UnmarkedG_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (UnmarkedG.Text != "")
                {
                    Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\UncheckedItemColor", "G", UnmarkedG.Text, true);
                    settingsTree.Nodes[2].Nodes[3].Nodes[1].Text = settingsTree.Nodes[2].Nodes[3].Nodes[1].Text.Substring(0, settingsTree.Nodes[2].Nodes[3].Nodes[1].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\UncheckedItemColor", "G", false);
                    changeMade = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void UnmarkedB_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (UnmarkedB.Text != "")
                {
                    Form1.writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\UncheckedItemColor", "B", UnmarkedB.Text, true);
                    settingsTree.Nodes[2].Nodes[3].Nodes[2].Text = settingsTree.Nodes[2].Nodes[3].Nodes[2].Text.Substring(0, settingsTree.Nodes[2].Nodes[3].Nodes[2].Text.IndexOf(":") + 1) + " " + readRegistry(@"Software\Fendalor Solutions\Shopping Cart\UncheckedItemColor", "B", false);
                    changeMade = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the lower panel for the selected node. It hides every editor, shows the header
        /// and description, and for a value node preloads the editor from the node text or the
        /// registry. Group nodes are matched by exact text. Value nodes are matched by Contains,
        /// because their text carries ": value" after the label.
        /// </summary>
        private void settingsTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Showing a setting's value below fires its change handler; that is no change.
            bool changeMadeBefore = changeMade;
            try
            {
                hideAllOptions();

                string nodeText = settingsTree.SelectedNode.Text;

                // Exact match for a group node. A group whose text differs from these literals
                // falls through to the Contains and letter tests below.
                if (nodeText == "General")
                {
                    headerLabel.Text = "General";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Contains miscellaneous application options.";
                    detailLabel.Visible = true;
                }
                else if (nodeText.Contains("Move marked items to bottom"))
                {
                    headerLabel.Text = "Move marked items to bottom";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables moving marked-off items to the bottom of the list.";
                    detailLabel.Visible = true;
                    moveMarkedItemsToBottom.Visible = true;
                    // Takes the text two characters after the label's colon, skipping the colon
                    // and the space. E.g. in "Use home screen: Enabled" the colon is at 15, so the
                    // value starts at 17 and reads "Enabled". The text must equal one of the
                    // combo's items for it to be selected.
                    moveMarkedItemsToBottom.SelectedItem = settingsTree.Nodes[0].Nodes[0].Text.Substring(settingsTree.Nodes[0].Nodes[0].Text.IndexOf(":") + 2);
                }
                else if (nodeText.Contains("Add new items to top"))
                {
                    headerLabel.Text = "Add new items to top";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables adding new items to the top of the cart. If disabled they are added to the bottom or before the first checked item.";
                    detailLabel.Visible = true;
                    addNewItemsToTop.Visible = true;
                    addNewItemsToTop.SelectedItem = settingsTree.Nodes[0].Nodes[1].Text.Substring(settingsTree.Nodes[0].Nodes[1].Text.IndexOf(":") + 2);
                }
                else if (nodeText.Contains("Default save/open folder"))
                {
                    headerLabel.Text = "Default save/open folder";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Select the folder that will show as the default folder in save and open dialogs.";
                    detailLabel.Visible = true;
                    defaultSaveOpenText.Visible = true;
                    // Read with conversion on. A folder path matches none of the "0" to "3" cases
                    // and comes back unchanged. Setting the text fires
                    // defaultSaveOpenText_TextChanged, which writes the path back.
                    defaultSaveOpenText.Text = readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "DefaultSaveOpenFolder", true);
                    defaultSaveOpenButton.Visible = true;
                }
                else if (nodeText.Contains("Clear list without prompting"))
                {
                    headerLabel.Text = "Clear list without prompting";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables a confirmation dialog that appears before a list is cleared.";
                    detailLabel.Visible = true;
                    clearListWithoutPrompting.Visible = true;
                    clearListWithoutPrompting.SelectedItem = settingsTree.Nodes[0].Nodes[3].Text.Substring(settingsTree.Nodes[0].Nodes[3].Text.IndexOf(":") + 2);
                }
                else if (nodeText.Contains("Long press hold to check items"))
                {
                    headerLabel.Text = "Long press hold to check items";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables requiring a long-press-hold context menu selection of an item checkbox to (un)check items rather than just clicking it.";
                    detailLabel.Visible = true;
                    longPressHoldToCheckItems.Visible = true;
                    longPressHoldToCheckItems.SelectedItem = settingsTree.Nodes[0].Nodes[4].Text.Substring(settingsTree.Nodes[0].Nodes[4].Text.IndexOf(":") + 2);
                }
                else if (nodeText.Contains("Use home screen"))
                {
                    headerLabel.Text = "Use home screen";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables the home screen from being the initial screen when opening the application.";
                    detailLabel.Visible = true;
                    useHomeScreen.Visible = true;
                    useHomeScreen.SelectedItem = settingsTree.Nodes[0].Nodes[5].Text.Substring(settingsTree.Nodes[0].Nodes[5].Text.IndexOf(":") + 2);
                }
                else if (nodeText == "Save")
                {
                    headerLabel.Text = "Save";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Contains options related to saving lists.";
                    detailLabel.Visible = true;
                }
                else if (nodeText.Contains("Prompt to save on exit"))
                {
                    headerLabel.Text = "Prompt to save on exit";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables a confirmation box appearing when you exit the application asking you to save your list.";
                    detailLabel.Visible = true;
                    promptToSaveOnExit.Visible = true;
                    promptToSaveOnExit.SelectedItem = settingsTree.Nodes[0].Nodes[6].Nodes[0].Text.Substring(settingsTree.Nodes[0].Nodes[6].Nodes[0].Text.IndexOf(":") + 2);
                }
                else if (nodeText.Contains("Save opened file on exit"))
                {
                    headerLabel.Text = "Save opened file on exit";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables an opened list being saved automatically when you exit the application.";
                    detailLabel.Visible = true;
                    saveOpenedFileOnExit.Visible = true;
                    saveOpenedFileOnExit.SelectedItem = settingsTree.Nodes[0].Nodes[6].Nodes[1].Text.Substring(settingsTree.Nodes[0].Nodes[6].Nodes[1].Text.IndexOf(":") + 2);
                }
                else if (nodeText.Contains("Save individual item status"))
                {
                    headerLabel.Text = "Save individual item status";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables saving the marked/un-marked status of a list when saving the list itself.";
                    detailLabel.Visible = true;
                    saveIndividualItemStatus.Visible = true;
                    saveIndividualItemStatus.SelectedItem = settingsTree.Nodes[0].Nodes[6].Nodes[2].Text.Substring(settingsTree.Nodes[0].Nodes[6].Nodes[2].Text.IndexOf(":") + 2);
                }
                else if (nodeText.Contains("Save opened file automatically"))
                {
                    headerLabel.Text = "Save opened file automatically";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables overwriting and saving an opened list without going through the save dialog.";
                    detailLabel.Visible = true;
                    saveOpenedFileAutomatically.Visible = true;
                    saveOpenedFileAutomatically.SelectedItem = settingsTree.Nodes[0].Nodes[6].Nodes[3].Text.Substring(settingsTree.Nodes[0].Nodes[6].Nodes[3].Text.IndexOf(":") + 2);
                }
                else if (nodeText.Contains("Save master list item status"))
                {
                    headerLabel.Text = "Save master list item status";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables saving the marked/un-marked status of a master item list when saving the list itself.";
                    detailLabel.Visible = true;
                    retainMasterListMarkedStatus.Visible = true;
                    retainMasterListMarkedStatus.SelectedItem = settingsTree.Nodes[0].Nodes[6].Nodes[4].Text.Substring(settingsTree.Nodes[0].Nodes[6].Nodes[4].Text.IndexOf(":") + 2);
                }
                else if (nodeText.Contains("Overwrite automatically"))
                {
                    headerLabel.Text = "Overwrite automatically";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables a confirmation prompt from appearing when overwriting a file that exists.";
                    detailLabel.Visible = true;
                    overwriteAutomatically.Visible = true;
                    overwriteAutomatically.SelectedItem = settingsTree.Nodes[0].Nodes[6].Nodes[5].Text.Substring(settingsTree.Nodes[0].Nodes[6].Nodes[5].Text.IndexOf(":") + 2);
                }
                else if (nodeText.Contains("Save new list automatically"))
                {
                    headerLabel.Text = "Save new list automatically";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables a new list from being saved automatically. This is triggered when you clear a list.";
                    detailLabel.Visible = true;
                    saveNewListAutomatically.Visible = true;
                    saveNewListAutomatically.SelectedItem = settingsTree.Nodes[0].Nodes[6].Nodes[6].Text.Substring(settingsTree.Nodes[0].Nodes[6].Nodes[6].Text.IndexOf(":") + 2);
                }
                else if (nodeText == "Open")
                {
                    headerLabel.Text = "Open";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Contains options related to opening lists.";
                    detailLabel.Visible = true;
                }
                else if (nodeText.Contains("Open last list on start"))
                {
                    headerLabel.Text = "Open last list on start";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables opening the last saved or opened list automatically when the application starts.";
                    detailLabel.Visible = true;
                    openLastListOnStart.Visible = true;
                    openLastListOnStart.SelectedItem = settingsTree.Nodes[0].Nodes[7].Nodes[0].Text.Substring(settingsTree.Nodes[0].Nodes[7].Nodes[0].Text.IndexOf(":") + 2);
                }
                else if (nodeText == "SIP")
                {
                    headerLabel.Text = "SIP";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Contains soft input panel options.";
                    detailLabel.Visible = true;
                }
                else if (nodeText.Contains("Show automatically on startup"))
                {
                    headerLabel.Text = "Show automatically on startup";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables showing the soft input panel automatically when the application first launches and the text input field receives focus.";
                    detailLabel.Visible = true;
                    showAutomaticallyOnStartup.Visible = true;
                    showAutomaticallyOnStartup.SelectedItem = settingsTree.Nodes[0].Nodes[8].Nodes[0].Text.Substring(settingsTree.Nodes[0].Nodes[8].Nodes[0].Text.IndexOf(":") + 2);
                }
                else if (nodeText.Contains("Show automatically when entering"))
                {
                    headerLabel.Text = "Show automatically when entering";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables showing the soft input panel automatically when the cursor is in the text input field.";
                    detailLabel.Visible = true;
                    showAutomaticallyWhenEntering.Visible = true;
                    showAutomaticallyWhenEntering.SelectedItem = settingsTree.Nodes[0].Nodes[8].Nodes[1].Text.Substring(settingsTree.Nodes[0].Nodes[8].Nodes[1].Text.IndexOf(":") + 2);
                }
                else if (nodeText == "Sizes")
                {
                    headerLabel.Text = "Sizes";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Contains general font and size options.";
                    detailLabel.Visible = true;
                }
                else if (nodeText.Contains("Item size"))
                {
                    headerLabel.Text = "Item size";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enter a numeric size for the height of cart items.";
                    detailLabel.Visible = true;
                    // Set before Visible so the box shows the stored value as soon as it appears.
                    // The TextChanged this fires writes the same value back.
                    itemSize.Text = readRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes", "ItemSize", false);
                    itemSize.Visible = true;
                }
                else if (nodeText.Contains("Item font size"))
                {
                    headerLabel.Text = "Item font size";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enter a numeric size for the font of cart items.";
                    detailLabel.Visible = true;
                    itemFontSize.Text = readRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes", "ItemFontSize", false);
                    itemFontSize.Visible = true;
                }
                else if (nodeText.Contains("Tab font size"))
                {
                    headerLabel.Text = "Tab font size";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enter a numeric size for the tab control's font.";
                    detailLabel.Visible = true;
                    tabFontSize.Text = readRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes", "TabFontSize", false);
                    tabFontSize.Visible = true;
                }
                else if (nodeText.Contains("Space between icon and text"))
                {
                    headerLabel.Text = "Space between icon and text";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enter a numeric size for the distance between the icon and text of a cart item.";
                    detailLabel.Visible = true;
                    spaceBetweenIconAndText.Text = readRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes", "SpaceBetweenIconAndText", false);
                    spaceBetweenIconAndText.Visible = true;
                }
                else if (nodeText == "Regional")
                {
                    headerLabel.Text = "Regional";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Contains regional and language options.";
                    detailLabel.Visible = true;
                }
                else if (nodeText.Contains("Language"))
                {
                    headerLabel.Text = "Language";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Select an alternate language.";
                    detailLabel.Visible = true;
                    langSetting.Visible = true;
                    // Offers one entry per file in the Languages folder under the application
                    // location. A missing folder throws and ends in the catch below.
                    DirectoryInfo di = new DirectoryInfo(Form1.applicationLocation + Path.DirectorySeparatorChar + "Languages" + Path.DirectorySeparatorChar);
                    foreach (FileInfo fi in di.GetFiles())
                    {
                        // Removes every ".txt" in the name, e.g. "French.txt" becomes "French".
                        // Files with other extensions are listed under their full names.
                        string fileName = fi.Name.Replace(".txt", "");
                        // The list is filled again on every visit to this node, so this check
                        // keeps names from being added twice.
                        if (!langSetting.Items.Contains(fileName))
                        {
                            langSetting.Items.Add(fileName);
                        }
                    }

                    // The stored language is selected only if a file for it was found. Otherwise
                    // the combo stays without a selection and this branch writes nothing.
                    if (langSetting.Items.Contains(readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "Language", false)))
                    {
                        // Selecting fires langSetting_SelectedIndexChanged, which writes the same
                        // name back.
                        langSetting.SelectedItem = readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "Language", false);
                    }
                }
                else if (nodeText == "Colors and fonts")
                {
                    headerLabel.Text = "Colors and fonts";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Contains font and color options.";
                    detailLabel.Visible = true;
                }
                else if (nodeText.Contains("Multi-color fonts"))
                {
                    headerLabel.Text = "Multi-color fonts";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables changing the colors of (un)marked items. Colors are set below under \"Marked\" and \"Unmarked\" categories.";
                    detailLabel.Visible = true;
                    multiColorFonts.Visible = true;
                    multiColorFonts.SelectedItem = settingsTree.Nodes[2].Nodes[0].Text.Substring(settingsTree.Nodes[2].Nodes[0].Text.IndexOf(":") + 2);
                }
                else if (nodeText.Contains("Strikethrough text"))
                {
                    headerLabel.Text = "Strikethrough text";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Enables or disables changing the font displayed on marked-off items as strikethrough.";
                    detailLabel.Visible = true;
                    strikethroughText.Visible = true;
                    strikethroughText.SelectedItem = settingsTree.Nodes[2].Nodes[1].Text.Substring(settingsTree.Nodes[2].Nodes[1].Text.IndexOf(":") + 2);
                }
                else if (nodeText == "Marked")
                {
                    headerLabel.Text = "Marked";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Contains individual R, G, B color options for marked items.";
                    detailLabel.Visible = true;
                }
                else if (nodeText.Contains("R") & settingsTree.SelectedNode.Parent.Text == "Marked")
                {
                    headerLabel.Text = "R";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Select a number between 0 and 255 to use as the red value.";
                    detailLabel.Visible = true;
                    MarkedR.Text = readRegistry(@"Software\Fendalor Solutions\Shopping Cart\CheckedItemColor", "R", false);
                    MarkedR.Visible = true;
                }
                else if (nodeText.Contains("G") & settingsTree.SelectedNode.Parent.Text == "Marked")
                {
                    headerLabel.Text = "G";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Select a number between 0 and 255 to use as the green value.";
                    detailLabel.Visible = true;
                    MarkedG.Text = readRegistry(@"Software\Fendalor Solutions\Shopping Cart\CheckedItemColor", "G", false);
                    MarkedG.Visible = true;
                }
                else if (nodeText.Contains("B") & settingsTree.SelectedNode.Parent.Text == "Marked")
                {
                    headerLabel.Text = "B";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Select a number between 0 and 255 to use as the blue value.";
                    detailLabel.Visible = true;
                    MarkedB.Text = readRegistry(@"Software\Fendalor Solutions\Shopping Cart\CheckedItemColor", "B", false);
                    MarkedB.Visible = true;
                }
                else if (nodeText == "Unmarked")
                {
                    headerLabel.Text = "Unmarked";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Contains individual R, G, B color options for unmarked items.";
                    detailLabel.Visible = true;
                }
                else if (nodeText.Contains("R") & settingsTree.SelectedNode.Parent.Text == "Unmarked")
                {
                    headerLabel.Text = "R";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Select a number between 0 and 255 to use as the red value.";
                    detailLabel.Visible = true;
                    UnmarkedR.Text = readRegistry(@"Software\Fendalor Solutions\Shopping Cart\UncheckedItemColor", "R", false);
                    UnmarkedR.Visible = true;
                }
                else if (nodeText.Contains("G") & settingsTree.SelectedNode.Parent.Text == "Unmarked")
                {
                    headerLabel.Text = "G";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Select a number between 0 and 255 to use as the green value.";
                    detailLabel.Visible = true;
                    UnmarkedG.Text = readRegistry(@"Software\Fendalor Solutions\Shopping Cart\UncheckedItemColor", "G", false);
                    UnmarkedG.Visible = true;
                }
                else if (nodeText.Contains("B") & settingsTree.SelectedNode.Parent.Text == "Unmarked")
                {
                    headerLabel.Text = "B";
                    headerLabel.Visible = true;
                    detailLabel.Text = "Select a number between 0 and 255 to use as the blue value.";
                    detailLabel.Visible = true;
                    UnmarkedB.Text = readRegistry(@"Software\Fendalor Solutions\Shopping Cart\UncheckedItemColor", "B", false);
                    UnmarkedB.Visible = true;
                }
                // Must stay after every branch, so that all editor preloading above is covered by
                // the restore.
                changeMade = changeMadeBefore;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Only informs the user; the close is not cancelled, and every change has already been
        /// written.
        /// </summary>
        private void Form2_Closing(object sender, CancelEventArgs e)
        {
            if (changeMade)
            {
                MessageBox.Show("Please restart the application if any changes were made.", "Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Keeps the panel clear of the soft input panel. When the input panel opens, the tree
        /// shrinks and the panel moves up by the input panel's height; when it closes, both move
        /// back. E.g. with a 180 px tree and an 80 px input panel, the tree becomes 100 px tall and
        /// the panel's top moves from 180 to 100.
        /// </summary>
        private void inputPanel1_EnabledChanged(object sender, EventArgs e)
        {
            // Show/Hide sip
            int height = inputPanel1.Bounds.Height;
            int settingsTreeHeight = settingsTree.Size.Height;

            // The two branches must stay exact opposites. The height is read from Bounds afresh on
            // each event, so the layout only returns to its start if that height is the same on
            // closing as on opening.
            if (inputPanel1.Enabled == true)
            {
                settingsTree.Size = new Size(settingsTree.Size.Width, settingsTreeHeight - height);
                panel1.Location = new Point(panel1.Location.X, panel1.Location.Y - height);

            }
            else
            {
                settingsTree.Size = new Size(settingsTree.Size.Width, settingsTreeHeight + height);
                panel1.Location = new Point(panel1.Location.X, panel1.Location.Y + height);
            }
        }

        /// <summary>
        /// Both menu items just close the form. Settings are written as they change, so there is
        /// nothing left to save or discard here.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
