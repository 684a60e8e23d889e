/*
 * Prepares the main form when it loads. On the first run it stores a default list folder in the
 * registry, and for five known screen sizes it also stores default item and font sizes, then
 * clears the first-run flag. It then reads the saved settings and language texts. It builds four
 * header labels and sizes them by measuring their text. It places those labels, the tab control,
 * the entry box, the add button and a four-image panel by an exact match on the primary screen's
 * resolution. Last, it applies fonts and menu captions, may reopen the last list, focuses the
 * entry box and sets the on-screen keyboard.
 */
namespace Shopping_Cart
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using mirabyte.Mobile.TouchControls;

    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// All setup runs inside one try block, so the first exception skips every later step. The
        /// order matters: settings and language texts must be read before the fonts, label texts
        /// and menu captions that use them are applied, and the labels are added to the form only
        /// after their layout is set.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The touch-controls license key is assigned first, before any control is created
                // or configured by the rest of this method.
                mirabyte.Mobile.TouchControls.LicenseManager.Instance.LicenseKey = "YOUR-LICENSE-KEY";

                // The base folder is the assembly's folder cut at the last separator, so it has no
                // trailing separator, and the first-run block adds "/Lists/" itself.
                applicationLocation = Assembly.GetExecutingAssembly().Location.Substring(0, (Assembly.GetExecutingAssembly().Location.LastIndexOf(System.IO.Path.DirectorySeparatorChar)));

                // The first-run flag is read and converted to an integer. Only the value 1 starts
                // the default-writing block. A stored value that cannot be converted throws, and
                // control jumps straight to the catch, leaving the form without fonts, labels or
                // menu captions.
                firstRun = Convert.ToInt32(readRegistry(@"Software\Fendalor Solutions\Shopping Cart", "FirstRun"));
                // This block ends by writing "0" to the same flag, so it runs on one start only.
                // If an earlier write in the block throws, that final write is never reached and
                // the next start repeats the whole block.
                if (firstRun == 1)
                {
                    // The stored default folder is the program folder plus a Lists subfolder,
                    // ending in a separator. For example, a program folder of \Program Files\Cart
                    // gives \Program Files\Cart\Lists\. The value is read straight back, so
                    // defaultSaveOpenFolder holds whatever readRegistry returns for it.
                    writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "DefaultSaveOpenFolder", applicationLocation + System.IO.Path.DirectorySeparatorChar + "Lists" + System.IO.Path.DirectorySeparatorChar, false);
                    defaultSaveOpenFolder = readRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "DefaultSaveOpenFolder");
                    // All five size branches write identical values: item size 30, both font sizes
                    // 10 and spacing 30. A screen matching none of them writes no size values at
                    // all, and that includes the 480, 640 and 800 pixel resolutions handled in the
                    // layout chain below. The single & evaluates both comparisons, which for these
                    // bool tests gives the same result as &&.
                    if (Screen.PrimaryScreen.Bounds.Width == 240 & Screen.PrimaryScreen.Bounds.Height == 320)
                    {
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "ItemSize", "30", true);
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "ItemFontSize", "10", true);
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "TabFontSize", "10", true);
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "SpaceBetweenIconAndText", "30", true);
                    }
                    else if (Screen.PrimaryScreen.Bounds.Width == 320 & Screen.PrimaryScreen.Bounds.Height == 240)
                    {
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "ItemSize", "30", true);
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "ItemFontSize", "10", true);
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "TabFontSize", "10", true);
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "SpaceBetweenIconAndText", "30", true);
                    }
                    else if (Screen.PrimaryScreen.Bounds.Width == 320 & Screen.PrimaryScreen.Bounds.Height == 320)
                    {
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "ItemSize", "30", true);
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "ItemFontSize", "10", true);
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "TabFontSize", "10", true);
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "SpaceBetweenIconAndText", "30", true);
                    }
                    else if (Screen.PrimaryScreen.Bounds.Width == 240 & Screen.PrimaryScreen.Bounds.Height == 400)
                    {
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "ItemSize", "30", true);
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "ItemFontSize", "10", true);
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "TabFontSize", "10", true);
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "SpaceBetweenIconAndText", "30", true);
                    }
                    else if (Screen.PrimaryScreen.Bounds.Width == 400 & Screen.PrimaryScreen.Bounds.Height == 240)
                    {
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "ItemSize", "30", true);
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "ItemFontSize", "10", true);
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "TabFontSize", "10", true);
                        writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\Sizes\", "SpaceBetweenIconAndText", "30", true);
                    }

                    // The flag is cleared only after the folder and any size values are written,
                    // so an interrupted first run is retried on the next start.
                    writeRegistry(@"Software\Fendalor Solutions\Shopping Cart\", "FirstRun", "0", true);
                }

                // getStartupSettings runs before getLanguage, and both must finish before the
                // lines below. The fonts, the label texts, the size values and the string flags
                // used later are read from fields that this method never assigns itself.
                getStartupSettings();
                getLanguage();

                // Both fonts are regular Tahoma at the point sizes held in itemFontSize and
                // tabFontSize. They are applied to General and tabControl1 only after the layout
                // chain, so the measurements below use labelFont and not these fonts.
                itemFont = new Font("Tahoma", itemFontSize, FontStyle.Regular);
                tabFont = new Font("Tahoma", tabFontSize, FontStyle.Regular);

                // The four header labels are built in code. Each takes its text from the matching
                // field ending in L, which getLanguage has filled by now, and each uses labelFont.
                // None of them is added to the form until its size and position have been set.
                shoppingCartLabel enterNewShoppingItem = new shoppingCartLabel();
                enterNewShoppingItem.Name = "enterNewShoppingItem";
                enterNewShoppingItem.Text = enterNewShoppingItemL;
                enterNewShoppingItem.Font = labelFont;
                // This single Graphics object from the form serves every MeasureString call in the
                // resolution chain. It is disposed once, after the chain.
                Graphics g = CreateGraphics();
                // width starts at zero and is overwritten by each measurement before anything
                // reads it.
                float width = 0F;
                enterNewShoppingItem.ForeColor = Color.Black;
                enterNewShoppingItem.BackColor = Color.Black;

                shoppingCartLabel add = new shoppingCartLabel();
                add.Name = "add";
                add.Text = addL;
                add.Font = labelFont;
                // With TopRight alignment, the add label's text sits against the right edge of its
                // fixed-width box, so the text ends at the same x whatever its length.
                add.TextAlign = ContentAlignment.TopRight;
                add.ForeColor = Color.Black;
                add.BackColor = Color.Black;

                shoppingCartLabel itemList = new shoppingCartLabel();
                itemList.Name = "itemList";
                itemList.Text = itemListL;
                itemList.Font = labelFont;
                itemList.ForeColor = Color.Black;
                itemList.BackColor = Color.Black;

                shoppingCartLabel status = new shoppingCartLabel();
                status.Name = "status";
                status.Text = statusL;
                status.Font = labelFont;
                status.TextAlign = ContentAlignment.TopLeft;
                status.ForeColor = Color.Black;
                status.BackColor = Color.Black;

                // Only the exact string "1" shows the picture panel and raises it above the other
                // controls. Any other value, including null, hides it.
                if (showUserFriendlyInterface == "1")
                {
                    panel1.Visible = true;
                    panel1.BringToFront();
                }
                else
                {
                    panel1.Visible = false;
                }

                // adjust layout to the screen resolution
                if (Screen.PrimaryScreen.Bounds.Width == 240 & Screen.PrimaryScreen.Bounds.Height == 320)
                {
                    // Each branch below matches one exact primary-screen resolution. There are
                    // nine: 240x320 and 320x240, 320x320, 240x400 and 400x240, 480x640 and
                    // 640x480, and 480x800 and 800x480. Any other resolution runs no branch, so
                    // the new labels keep a fresh label's default size and position, the picture
                    // boxes get no image here, and every other control keeps its designer layout.
                    SizeF stringSize = g.MeasureString(enterNewShoppingItem.Text, labelFont);
                    width = stringSize.Width;
                    // A label's width is its measured text width, truncated to an integer, plus
                    // one pixel. A text measuring 57.4 gets 57 + 1 = 58, so the truncation never
                    // makes the box narrower than the text.
                    int labelWidth = (int)width + 1;
                    enterNewShoppingItem.Size = new Size(labelWidth, 14);
                    enterNewShoppingItem.Location = new System.Drawing.Point(6, 12);
                    stringSize = g.MeasureString(add.Text, labelFont);
                    width = stringSize.Width;
                    // The add label does not use its measured width. It takes a fixed 40 pixels
                    // here (58 at 320x320 and 80 on the larger screens), so its box stays at one
                    // spot whatever the language text.
                    labelWidth = 40;
                    add.Size = new Size(labelWidth, 14);
                    add.Location = new System.Drawing.Point(192, 12);
                    stringSize = g.MeasureString(itemList.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    itemList.Size = new Size(labelWidth, 14);
                    // itemList starts past the icon column and spacing of a list row. With the
                    // first-run values, 30 + 30 + 2 gives x = 62. The larger branches add 3 or 4
                    // instead of 2.
                    itemList.Location = new System.Drawing.Point(spaceBetweenIconAndText + itemSize + 2, 64);
                    stringSize = g.MeasureString(status.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    status.Size = new Size(labelWidth, 14);
                    // status and itemList share y = 64, which puts both headers on one line just
                    // above the tab control at y = 79.
                    status.Location = new System.Drawing.Point(2, 64);
                    tabControl1.Location = new System.Drawing.Point(0, 79);
                    // The tab control spans the full screen width. The General page is 30 pixels
                    // shorter than the tab control on the smaller screens (190 against 160 here)
                    // and about 50 pixels shorter on the 480, 640 and 800 pixel screens.
                    tabControl1.Size = new System.Drawing.Size(240, 190);
                    General.Location = new System.Drawing.Point(0, 0);
                    General.Size = new System.Drawing.Size(240, 160);
                    // The add button at x 208 with width 25 ends at 233, leaving 7 pixels to the
                    // right edge. The 320 and 400 pixel wide branches keep the same margin: 288 +
                    // 25 = 313 and 368 + 25 = 393.
                    addItemToCart.Location = new System.Drawing.Point(208, 33);
                    addItemToCart.Size = new System.Drawing.Size(25, 25);
                    // Only the entry box's width is set, not its position. The width is screen
                    // width minus 91 on the narrower screens (240 - 91 = 149, 320 - 91 = 229, 400
                    // - 91 = 309) and screen width minus 181 on the wider ones (480 - 181 = 299,
                    // 640 - 181 = 459, 800 - 181 = 619).
                    itemEntry.Size = new System.Drawing.Size(149, 41);

                    // Every branch sizes panel1 to the full screen, so when it is visible it
                    // covers all other controls.
                    panel1.Size = new System.Drawing.Size(240, 320);
                    
                    pictureBox1.Size = new System.Drawing.Size(75, 75);
                    // Each picture box loads its image from imageLocation, a field this method
                    // never assigns. If a file cannot be opened, the Bitmap constructor throws and
                    // the catch skips everything after it: the label adds, the fonts, the menu
                    // captions and the keyboard setting.
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    // On portrait screens the four 75-pixel boxes form a 2x2 grid, at x 30 and 130
                    // and at y 43 and 161. The right column ends at 205, inside the 240-pixel
                    // width.
                    pictureBox1.Location = new System.Drawing.Point(30, 43);

                    pictureBox2.Size = new System.Drawing.Size(75, 75);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new System.Drawing.Point(130, 43);

                    pictureBox3.Size = new System.Drawing.Size(75, 75);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new System.Drawing.Point(30, 161);

                    pictureBox4.Size = new System.Drawing.Size(75, 75);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new System.Drawing.Point(130, 161);

                    // panel1 is raised again after its children are placed. Every branch does
                    // this, whether or not panel1 was made visible above.
                    panel1.BringToFront();
                }
                else if (Screen.PrimaryScreen.Bounds.Width == 320 & Screen.PrimaryScreen.Bounds.Height == 240)
                {
                    // In this branch each label's position is set before its size. The two
                    // properties are assigned independently, so the order has no effect on the
                    // result.
                    enterNewShoppingItem.Location = new System.Drawing.Point(6, 12);
                    SizeF stringSize = g.MeasureString(enterNewShoppingItem.Text, labelFont);
                    width = stringSize.Width;
                    int labelWidth = (int)width + 1;
                    enterNewShoppingItem.Size = new Size(labelWidth, 14);
                    stringSize = g.MeasureString(add.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = 40;
                    add.Size = new Size(labelWidth, 14);
                    stringSize = g.MeasureString(itemList.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    itemList.Location = new System.Drawing.Point(spaceBetweenIconAndText + itemSize + 2, 64);
                    itemList.Size = new Size(labelWidth, 14);
                    stringSize = g.MeasureString(status.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    status.Location = new System.Drawing.Point(2, 64);
                    status.Size = new Size(labelWidth, 14);

                    tabControl1.Location = new System.Drawing.Point(0, 79);
                    tabControl1.Size = new System.Drawing.Size(320, 110);
                    General.Location = new System.Drawing.Point(0, 0);
                    General.Size = new System.Drawing.Size(320, 80);
                    addItemToCart.Location = new System.Drawing.Point(288, 33);
                    addItemToCart.Size = new System.Drawing.Size(25, 25);
                    // add is placed late in this branch, at x 272. With its fixed width of 40 it
                    // ends at 312, inside the 320-pixel width.
                    add.Location = new System.Drawing.Point(272, 12);
                    itemEntry.Size = new System.Drawing.Size(229, 41);

                    panel1.Size = new System.Drawing.Size(320, 240);

                    pictureBox1.Size = new System.Drawing.Size(75, 75);
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    // On landscape screens the four boxes form one row. Here the 75-pixel boxes
                    // sit at x 10, 85, 160 and 235, touching one another, and the last ends at
                    // 310.
                    pictureBox1.Location = new System.Drawing.Point(10, 60);

                    pictureBox2.Size = new System.Drawing.Size(75, 75);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new System.Drawing.Point(85, 60);

                    pictureBox3.Size = new System.Drawing.Size(75, 75);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new System.Drawing.Point(160, 60);

                    pictureBox4.Size = new System.Drawing.Size(75, 75);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new System.Drawing.Point(235, 60);

                    panel1.BringToFront();
                }
                else if (Screen.PrimaryScreen.Bounds.Width == 320 & Screen.PrimaryScreen.Bounds.Height == 320)
                {
                    enterNewShoppingItem.Location = new System.Drawing.Point(10, 15);
                    // Only the 320x320 branch right-aligns enterNewShoppingItem and makes the top
                    // two labels 19 pixels tall instead of 14.
                    enterNewShoppingItem.TextAlign = ContentAlignment.TopRight;
                    SizeF stringSize = g.MeasureString(enterNewShoppingItem.Text, labelFont);
                    width = stringSize.Width;
                    int labelWidth = (int)width + 1;
                    enterNewShoppingItem.Size = new Size(labelWidth, 19);
                    stringSize = g.MeasureString(add.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = 58;
                    // add at x 249 with its fixed width of 58 ends at 307.
                    add.Location = new System.Drawing.Point(249, 15);
                    add.Size = new Size(labelWidth, 19);
                    stringSize = g.MeasureString(itemList.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    itemList.Location = new System.Drawing.Point(spaceBetweenIconAndText + itemSize + 3, 85);
                    itemList.Size = new Size(labelWidth, 14);
                    stringSize = g.MeasureString(status.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    status.Location = new System.Drawing.Point(3, 85);
                    status.Size = new Size(labelWidth, 14);

                    tabControl1.Location = new System.Drawing.Point(0, 106);
                    tabControl1.Size = new System.Drawing.Size(320, 150);
                    General.Location = new System.Drawing.Point(0, 0);
                    General.Size = new System.Drawing.Size(320, 120);
                    addItemToCart.Location = new System.Drawing.Point(275, 43);
                    // Only this branch enlarges the add button, to 34x34. It also moves the entry
                    // box to (65, 50) but leaves the entry box's designer size unchanged.
                    addItemToCart.Size = new System.Drawing.Size(34, 34);
                    itemEntry.Location = new System.Drawing.Point(65, 50);

                    panel1.Size = new System.Drawing.Size(320, 320);

                    pictureBox1.Size = new System.Drawing.Size(75, 75);
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    // The grid columns sit at x 50 and 190, so the right column ends at 265 on a
                    // 320-pixel screen. The rows sit at y 40 and 160.
                    pictureBox1.Location = new System.Drawing.Point(50, 40);

                    pictureBox2.Size = new System.Drawing.Size(75, 75);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new System.Drawing.Point(190, 40);

                    pictureBox3.Size = new System.Drawing.Size(75, 75);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new System.Drawing.Point(50, 160);

                    pictureBox4.Size = new System.Drawing.Size(75, 75);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new System.Drawing.Point(190, 160);

                    panel1.BringToFront();
                }
                else if (Screen.PrimaryScreen.Bounds.Width == 240 & Screen.PrimaryScreen.Bounds.Height == 400)
                {
                    enterNewShoppingItem.Location = new System.Drawing.Point(6, 12);
                    SizeF stringSize = g.MeasureString(enterNewShoppingItem.Text, labelFont);
                    width = stringSize.Width;
                    int labelWidth = (int)width + 1;
                    enterNewShoppingItem.Size = new Size(labelWidth, 14);
                    stringSize = g.MeasureString(add.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = 40;
                    add.Size = new Size(labelWidth, 14);
                    stringSize = g.MeasureString(itemList.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    itemList.Location = new System.Drawing.Point(spaceBetweenIconAndText + itemSize + 2, 64);
                    itemList.Size = new Size(labelWidth, 14);
                    stringSize = g.MeasureString(status.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    status.Location = new System.Drawing.Point(2, 64);
                    status.Size = new Size(labelWidth, 14);

                    tabControl1.Location = new System.Drawing.Point(0, 79);
                    tabControl1.Size = new System.Drawing.Size(240, 270);
                    General.Location = new System.Drawing.Point(0, 0);
                    General.Size = new System.Drawing.Size(240, 240);
                    addItemToCart.Location = new System.Drawing.Point(208, 33);
                    addItemToCart.Size = new System.Drawing.Size(25, 25);
                    // add sits at x 193 here, one pixel right of the 240x320 branch. With width 40
                    // it ends at 233.
                    add.Location = new System.Drawing.Point(193, 12);
                    itemEntry.Size = new System.Drawing.Size(149, 41);

                    panel1.Size = new System.Drawing.Size(240, 400);

                    // picture box positioning
                    
                    pictureBox1.Size = new System.Drawing.Size(100, 100);
                    // This taller portrait screen uses 100-pixel boxes. Columns at x 10 and 130
                    // end at 230, and rows at y 66 and 200.
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    pictureBox1.Location = new System.Drawing.Point(10, 66);

                    pictureBox2.Size = new System.Drawing.Size(100, 100);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new System.Drawing.Point(130, 66);

                    pictureBox3.Size = new System.Drawing.Size(100, 100);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new System.Drawing.Point(10, 200);

                    pictureBox4.Size = new System.Drawing.Size(100, 100);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new System.Drawing.Point(130, 200);

                    panel1.BringToFront();
                }
                else if (Screen.PrimaryScreen.Bounds.Width == 400 & Screen.PrimaryScreen.Bounds.Height == 240)
                {
                    enterNewShoppingItem.Location = new System.Drawing.Point(6, 12);
                    SizeF stringSize = g.MeasureString(enterNewShoppingItem.Text, labelFont);
                    width = stringSize.Width;
                    int labelWidth = (int)width + 1;
                    enterNewShoppingItem.Size = new Size(labelWidth, 14);
                    stringSize = g.MeasureString(add.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = 40;
                    add.Size = new Size(labelWidth, 14);
                    stringSize = g.MeasureString(itemList.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    itemList.Location = new System.Drawing.Point(spaceBetweenIconAndText + itemSize + 2, 64);
                    itemList.Size = new Size(labelWidth, 14);
                    stringSize = g.MeasureString(status.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    status.Location = new System.Drawing.Point(2, 64);
                    status.Size = new Size(labelWidth, 14);

                    tabControl1.Location = new System.Drawing.Point(0, 79);
                    tabControl1.Size = new System.Drawing.Size(400, 110);
                    General.Location = new System.Drawing.Point(0, 0);
                    General.Size = new System.Drawing.Size(400, 80);
                    addItemToCart.Location = new System.Drawing.Point(368, 33);
                    addItemToCart.Size = new System.Drawing.Size(25, 25);
                    add.Location = new System.Drawing.Point(353, 12);
                    itemEntry.Size = new System.Drawing.Size(309, 41);

                    panel1.Size = new System.Drawing.Size(400, 240);

                    pictureBox1.Size = new System.Drawing.Size(100, 100);
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    // The four 100-pixel boxes run edge to edge from x 0 to 400, filling the
                    // screen width exactly.
                    pictureBox1.Location = new System.Drawing.Point(0, 40);

                    pictureBox2.Size = new System.Drawing.Size(100, 100);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new System.Drawing.Point(100, 40);

                    pictureBox3.Size = new System.Drawing.Size(100, 100);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new System.Drawing.Point(200, 40);

                    pictureBox4.Size = new System.Drawing.Size(100, 100);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new System.Drawing.Point(300, 40);

                    panel1.BringToFront();
                }
                else if (Screen.PrimaryScreen.Bounds.Width == 480 & Screen.PrimaryScreen.Bounds.Height == 640)
                {
                    // The larger screens use 24-pixel label heights and start the header line at y
                    // 126. itemList adds 4 to its x sum, so with the first-run values it would sit
                    // at 64.
                    enterNewShoppingItem.Location = new System.Drawing.Point(14, 24);
                    SizeF stringSize = g.MeasureString(enterNewShoppingItem.Text, labelFont);
                    width = stringSize.Width;
                    int labelWidth = (int)width + 1;
                    enterNewShoppingItem.Size = new Size(labelWidth, 24);
                    add.Location = new System.Drawing.Point(384, 24);
                    stringSize = g.MeasureString(add.Text, labelFont);
                    width = stringSize.Width;
                    // The fixed add width is 80 on every larger screen. Placed at x 384, the label
                    // ends at 464 on a 480-pixel screen.
                    labelWidth = 80;
                    add.Size = new Size(labelWidth, 24);
                    stringSize = g.MeasureString(itemList.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    itemList.Location = new System.Drawing.Point(spaceBetweenIconAndText + itemSize + 4, 126);
                    itemList.Size = new Size(labelWidth, 24);
                    stringSize = g.MeasureString(status.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    status.Location = new System.Drawing.Point(4, 126);
                    status.Size = new Size(labelWidth, 24);

                    tabControl1.Location = new System.Drawing.Point(0, 155);
                    tabControl1.Size = new System.Drawing.Size(480, 381);
                    General.Location = new System.Drawing.Point(0, 0);
                    General.Size = new System.Drawing.Size(480, 330);
                    // The larger branches never set the add button's size, so it keeps its
                    // designer size. Only its x position changes: 415 on 480-pixel screens, 575 at
                    // 640 and 735 at 800.
                    addItemToCart.Location = new System.Drawing.Point(415, 65);
                    // This repeats the position already given to add above, with the same value,
                    // so the label stays at x 384.
                    add.Location = new System.Drawing.Point(384, 24);
                    itemEntry.Size = new System.Drawing.Size(299, 41);

                    panel1.Size = new System.Drawing.Size(480, 640);

                    pictureBox1.Size = new System.Drawing.Size(150, 150);
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    pictureBox1.Location = new System.Drawing.Point(45, 56);

                    pictureBox2.Size = new System.Drawing.Size(150, 150);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new System.Drawing.Point(285, 56);

                    pictureBox3.Size = new System.Drawing.Size(150, 150);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new System.Drawing.Point(45, 296);

                    pictureBox4.Size = new System.Drawing.Size(150, 150);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new System.Drawing.Point(285, 296);

                    panel1.BringToFront();
                }
                else if (Screen.PrimaryScreen.Bounds.Width == 640 & Screen.PrimaryScreen.Bounds.Height == 480)
                {
                    enterNewShoppingItem.Location = new System.Drawing.Point(14, 24);
                    SizeF stringSize = g.MeasureString(enterNewShoppingItem.Text, labelFont);
                    width = stringSize.Width;
                    int labelWidth = (int)width + 1;
                    enterNewShoppingItem.Size = new Size(labelWidth, 24);
                    // add is first placed at 384 and then reassigned further down this branch. The
                    // later value, 544, is the one that stays, and 544 + 80 = 624 fits the
                    // 640-pixel width.
                    add.Location = new System.Drawing.Point(384, 24);
                    stringSize = g.MeasureString(add.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = 80;
                    add.Size = new Size(labelWidth, 24);
                    stringSize = g.MeasureString(itemList.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    itemList.Location = new System.Drawing.Point(spaceBetweenIconAndText + itemSize + 4, 126);
                    itemList.Size = new Size(labelWidth, 24);
                    stringSize = g.MeasureString(status.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    status.Location = new System.Drawing.Point(4, 126);
                    status.Size = new Size(labelWidth, 24);

                    // This branch starts the tab control at y 159. The other larger branches use
                    // 155.
                    tabControl1.Location = new System.Drawing.Point(0, 159);
                    tabControl1.Size = new System.Drawing.Size(640, 220);
                    General.Location = new System.Drawing.Point(0, 0);
                    General.Size = new System.Drawing.Size(640, 170);
                    addItemToCart.Location = new System.Drawing.Point(575, 65);
                    add.Location = new System.Drawing.Point(544, 24);
                    itemEntry.Size = new System.Drawing.Size(459, 41);

                    panel1.Size = new System.Drawing.Size(640, 480);
                    
                    pictureBox1.Size = new System.Drawing.Size(150, 150);
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    // The four 150-pixel boxes sit in a row at x 0, 160, 320 and 480, with
                    // 10-pixel gaps. The last one ends at 630.
                    pictureBox1.Location = new System.Drawing.Point(0, 125);

                    pictureBox2.Size = new System.Drawing.Size(150, 150);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new System.Drawing.Point(160, 125);

                    pictureBox3.Size = new System.Drawing.Size(150, 150);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new System.Drawing.Point(320, 125);

                    pictureBox4.Size = new System.Drawing.Size(150, 150);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new System.Drawing.Point(480, 125);

                    panel1.BringToFront();
                }
                else if (Screen.PrimaryScreen.Bounds.Width == 480 & Screen.PrimaryScreen.Bounds.Height == 800)
                {
                    enterNewShoppingItem.Location = new System.Drawing.Point(14, 24);
                    SizeF stringSize = g.MeasureString(enterNewShoppingItem.Text, labelFont);
                    width = stringSize.Width;
                    int labelWidth = (int)width + 1;
                    enterNewShoppingItem.Size = new Size(labelWidth, 24);
                    add.Location = new System.Drawing.Point(384, 24);
                    stringSize = g.MeasureString(add.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = 80;
                    add.Size = new Size(labelWidth, 24);
                    stringSize = g.MeasureString(itemList.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    itemList.Location = new System.Drawing.Point(spaceBetweenIconAndText + itemSize + 4, 126);
                    itemList.Size = new Size(labelWidth, 24);
                    stringSize = g.MeasureString(status.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    status.Location = new System.Drawing.Point(4, 126);
                    status.Size = new Size(labelWidth, 24);

                    tabControl1.Location = new System.Drawing.Point(0, 155);
                    tabControl1.Size = new System.Drawing.Size(480, 541);
                    General.Location = new System.Drawing.Point(0, 0);
                    General.Size = new System.Drawing.Size(480, 490);
                    addItemToCart.Location = new System.Drawing.Point(415, 65);
                    add.Location = new System.Drawing.Point(384, 24);
                    itemEntry.Size = new System.Drawing.Size(299, 41);

                    panel1.Size = new System.Drawing.Size(480, 800);

                    pictureBox1.Size = new System.Drawing.Size(200, 200);
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    // The tallest portrait screen uses 200-pixel boxes in a grid, at x 20 and 260
                    // and at y 136 and 376. The right column ends at 460.
                    pictureBox1.Location = new System.Drawing.Point(20, 136);

                    pictureBox2.Size = new System.Drawing.Size(200, 200);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new System.Drawing.Point(260, 136);

                    pictureBox3.Size = new System.Drawing.Size(200, 200);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new System.Drawing.Point(20, 376);

                    pictureBox4.Size = new System.Drawing.Size(200, 200);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new System.Drawing.Point(260, 376);

                    panel1.BringToFront();
                }
                else if (Screen.PrimaryScreen.Bounds.Width == 800 & Screen.PrimaryScreen.Bounds.Height == 480)
                {
                    enterNewShoppingItem.Location = new System.Drawing.Point(14, 24);
                    SizeF stringSize = g.MeasureString(enterNewShoppingItem.Text, labelFont);
                    width = stringSize.Width;
                    int labelWidth = (int)width + 1;
                    enterNewShoppingItem.Size = new Size(labelWidth, 24);
                    // As in the 640x480 branch, this first x for add is replaced further down this
                    // branch, and x 704 is the one that stays (704 + 80 = 784).
                    add.Location = new System.Drawing.Point(384, 24);
                    stringSize = g.MeasureString(add.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = 80;
                    add.Size = new Size(labelWidth, 24);
                    stringSize = g.MeasureString(itemList.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    itemList.Location = new System.Drawing.Point(spaceBetweenIconAndText + itemSize + 4, 126);
                    itemList.Size = new Size(labelWidth, 24);
                    stringSize = g.MeasureString(status.Text, labelFont);
                    width = stringSize.Width;
                    labelWidth = (int)width + 1;
                    status.Location = new System.Drawing.Point(4, 126);
                    status.Size = new Size(labelWidth, 24);

                    tabControl1.Location = new System.Drawing.Point(0, 155);
                    tabControl1.Size = new System.Drawing.Size(800, 222);
                    General.Location = new System.Drawing.Point(0, 0);
                    General.Size = new System.Drawing.Size(800, 172);
                    addItemToCart.Location = new System.Drawing.Point(735, 65);
                    add.Location = new System.Drawing.Point(704, 24);
                    itemEntry.Size = new System.Drawing.Size(619, 41);

                    panel1.Size = new System.Drawing.Size(800, 480);

                    pictureBox1.Size = new System.Drawing.Size(200, 200);
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    // The four 200-pixel boxes run edge to edge from x 0 to 800.
                    pictureBox1.Location = new System.Drawing.Point(0, 100);

                    pictureBox2.Size = new System.Drawing.Size(200, 200);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new System.Drawing.Point(200, 100);

                    pictureBox3.Size = new System.Drawing.Size(200, 200);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new System.Drawing.Point(400, 100);

                    pictureBox4.Size = new System.Drawing.Size(200, 200);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new System.Drawing.Point(600, 100);

                    panel1.BringToFront();
                }
                // The Graphics object is disposed only after the whole chain has run, because
                // every branch measures with it.
                g.Dispose();

                // The labels go into the form's own control collection, so their positions are
                // form coordinates, not positions inside the tab control.
                base.Controls.Add(enterNewShoppingItem);
                base.Controls.Add(add);
                base.Controls.Add(itemList);
                base.Controls.Add(status);

                // General uses the same itemSize and spacing that set itemList's x position.
                // Changing either value moves the list text and its heading together.
                General.ItemHeight = itemSize;
                General.SpaceBetweenIconAndText = spaceBetweenIconAndText;

                // Applying the fonts after the layout leaves the label measurements above
                // unaffected, since those use labelFont.
                General.Font = this.itemFont;
                tabControl1.Font = this.tabFont;

                // menus and menu items
                this.mainMenu.Text = mainMenuL;
                // Each menu caption comes from the field of the same stem ending in L, which
                // getLanguage fills. The main menu caption is set just before this line, the same
                // way.
                this.itemsMenu.Text = itemsMenuL;
                this.sortMenu.Text = sortMenuL;
                this.sortAscendingMenuItem.Text = sortListAscendingMenuItemL;
                this.sortDescendingMenuItem.Text = sortListDescendingMenuItemL;
                this.markMenu.Text = markMenuL;
                this.markAllMenuItem.Text = markAllMenuItemL;
                this.markNoneMenuItem.Text = markNoneMenuItemL;
                this.deleteAllMarked.Text = deleteAllMarkedMenuItemL;
                this.categoriesMenu.Text = categoriesMenuItemL;
                this.addNewCategoryMenuItem.Text = addNewCategoryMenuItemL;
                this.renameCurrentCategoryMenuItem.Text = renameCurrentCategoryMenuItemL;
                this.removeCurrentCategoryMenuItem.Text = removeCurrentCategoryMenuItemL;
                this.masterListMenu.Text = masterListMenuItemL;
                this.masterListOpenMenuItem.Text = masterListOpenMenuItemL;
                this.masterListSaveMenuItem.Text = masterListSaveMenuItemL;
                this.masterListCreateMenuItem.Text = masterListCreateMenuItemL;
                this.masterListAddSelectedMenuItem.Text = masterListAddSelectedMenuItemL;
                this.listMenu.Text = listMenuL;
                this.listOpenMenuItem.Text = listOpenMenuItemL;
                this.listSaveMenuItem.Text = listSaveMenuItemL;
                this.listSaveAsMenuItem.Text = listSaveAsMenuItemL;
                this.listClearMenuItem.Text = listClearMenuItemL;
                this.helpMenu.Text = helpMenuL;
                this.helpAboutMenuItem.Text = helpAboutMenuItemL;
                this.helpHowDoIMenuItem.Text = helpHowDoIMenuItemL;
                this.settingsMenuItem.Text = settingsMenuItemL;
                this.exitMenu.Text = exitMenuL;

                // The master-list flag is cleared before any list is opened at startup.
                isMasterListOpen = false;
                // Only the exact string "1" reopens the last cart automatically. Any other value
                // leaves the list empty.
                if (openLastFileAutomatically == "1")
                {
                    openCart(true);
                }

                // focus text entry control
                itemEntry.Focus();

                // check on-screen keyboard panel setting
                if (showSIPAutomaticallyOnStartup == "1" & showUserFriendlyInterface == "0")
                {
                    // The keyboard panel is enabled only when the show-on-startup value is "1" and
                    // the friendly-interface value is exactly "0". When the picture panel is in
                    // use, or the interface value is anything other than "0", the panel stays off.
                    this.inputPanel1.Enabled = true;
                }
                else
                {
                    this.inputPanel1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // The message box shows the stack trace, the message and the inner exception. A
                // null InnerException becomes empty text in the string concatenation. After the
                // box is closed the handler returns, and the form keeps only the setup reached
                // before the exception.
                MessageBox.Show(ex.StackTrace + "\r\n\r\n" + ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
