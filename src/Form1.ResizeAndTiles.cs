/*
 * Lays out the main shopping form for a fixed set of screen sizes, and handles taps on the
 * start-screen tiles. Form1_Resize compares the primary screen's exact width and height against
 * eight portrait and landscape pairs. On a match it moves the tab control, every TouchListBox on
 * its pages, the add button, the entry box and a label named "add". When panel1 is visible it also
 * reloads the four tile images from imageLocation and arranges them as a 2x2 grid (portrait) or a
 * single row (landscape). The tile click handlers hide panel1 and open a cart through openCart or
 * openMasterCart, showing any exception in a message box.
 */
#region

using System;
using System.Drawing;

using System.IO.Ports;


using System.Windows.Forms;
using System.Windows.Forms.Layout;

using mirabyte.Mobile.TouchControls;

using Microsoft.WindowsCE.Forms;

#endregion

namespace Shopping_Cart {
    public partial class Form1 : Form {
        /// <summary>
        /// Shared prefix for the tile image paths. Resize joins it straight onto names such as
        /// "shop1.png" with no separator, so it must carry its own trailing separator and be set
        /// before any resize while panel1 is visible.
        /// </summary>
        public static string imageLocation;
        /// <summary>
        /// Static, so it is shared by every Form1 instance. The pictureBox4 and pictureBox2
        /// handlers set it back to 0 after a master cart opens.
        /// </summary>
        public static int numberOfMasterListItemsSelected;

        /// <summary>
        /// Runs on every Resize event. A screen size that matches none of the eight pairs leaves
        /// all controls where they are, so the designer layout stays in effect. The three
        /// if/else-if blocks are separate statements, but the size pairs are all distinct, so at
        /// most one branch runs per call.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e) {
            // The placeholder keeps cartLabel non-null. If no control named "add" is found, the
            // label positions below land on this unattached instance and change nothing on screen.
            // The loop keeps the last match, and the cast throws if a control named "add" is not a
            // shoppingCartLabel.
            shoppingCartLabel cartLabel = new shoppingCartLabel();
            foreach (Control control in Controls) {
                switch (control.Name) {
                    case "add":
                        cartLabel = (shoppingCartLabel) control;
                        break;
                }
            }
            // 240x320 portrait. The tab control starts at y=79 and is 190 high, so it ends at 269
            // of the 320 rows. The list inside is 30 px shorter than the tab control.
            if (Screen.PrimaryScreen.Bounds.Width == 240 && Screen.PrimaryScreen.Bounds.Height == 320) {
                tabControl1.Location = new Point(0, 79);
                tabControl1.Size = new Size(240, 190);
                foreach (TabPage tabpage in tabControl1.TabPages) {
                    foreach (Control control in tabpage.Controls) {
                        // Matching compares the full runtime type name as a string, so it finds
                        // only exact TouchListBox instances and skips derived types. Every tab
                        // page is resized this way, not just the designer's General page.
                        if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox") {
                            TouchListBox listBox = (TouchListBox) control;
                            listBox.Location = new Point(0, 0);
                            listBox.Size = new Size(240, 160);
                        }
                    }
                }
                // The 25x25 add button at x=208 ends at 233, leaving 7 px to the 240 edge.
                // itemEntry only gets a new width here and keeps its designer location.
                addItemToCart.Location = new Point(208, 33);
                addItemToCart.Size = new Size(25, 25);
                cartLabel.Location = new Point(192, 12);
                itemEntry.Size = new Size(149, 41);
                // The tiles are resized and their images loaded only while panel1 is showing. A
                // missing image file makes the Bitmap constructor throw out of this handler.
                if (panel1.Visible) {
                    panel1.Size = new Size(240, 320);
                    pictureBox1.Size = new Size(75, 75);
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    pictureBox1.Location = new Point(30, 43);
                    pictureBox2.Size = new Size(75, 75);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new Point(130, 43);
                    pictureBox3.Size = new Size(75, 75);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new Point(30, 161);
                    pictureBox4.Size = new Size(75, 75);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new Point(130, 161);
                }
            } else if (Screen.PrimaryScreen.Bounds.Width == 320 && Screen.PrimaryScreen.Bounds.Height == 240) {
                tabControl1.Location = new Point(0, 79);
                tabControl1.Size = new Size(320, 110);
                foreach (TabPage tabpage in tabControl1.TabPages) {
                    foreach (Control control in tabpage.Controls) {
                        if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox") {
                            TouchListBox listBox = (TouchListBox) control;
                            listBox.Location = new Point(0, 0);
                            listBox.Size = new Size(320, 80);
                        }
                    }
                }
                addItemToCart.Location = new Point(288, 33);
                addItemToCart.Size = new Size(25, 25);
                cartLabel.Location = new Point(272, 12);
                itemEntry.Size = new Size(229, 41);
                if (panel1.Visible) {
                    panel1.Size = new Size(320, 240);
                    pictureBox1.Size = new Size(75, 75);
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    pictureBox1.Location = new Point(10, 60);
                    pictureBox2.Size = new Size(75, 75);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new Point(85, 60);
                    pictureBox3.Size = new Size(75, 75);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new Point(160, 60);
                    pictureBox4.Size = new Size(75, 75);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new Point(235, 60);
                }
            }
            // The if here is a new statement rather than an else-if. The size pairs still rule out
            // a second branch running.
            if (Screen.PrimaryScreen.Bounds.Width == 240 && Screen.PrimaryScreen.Bounds.Height == 400) {
                tabControl1.Location = new Point(0, 79);
                tabControl1.Size = new Size(240, 270);
                foreach (TabPage tabpage in tabControl1.TabPages) {
                    foreach (Control control in tabpage.Controls) {
                        if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox") {
                            TouchListBox listBox = (TouchListBox) control;
                            listBox.Location = new Point(0, 0);
                            listBox.Size = new Size(240, 240);
                        }
                    }
                }
                // 240x400 portrait. The tiles are 100 px wide at x=10 and 130, leaving a 20 px gap
                // between columns. The rows sit at y=66 and 200, 134 px apart.
                addItemToCart.Location = new Point(208, 33);
                addItemToCart.Size = new Size(25, 25);
                cartLabel.Location = new Point(193, 12);
                itemEntry.Size = new Size(149, 41);
                if (panel1.Visible) {
                    panel1.Size = new Size(240, 400);
                    pictureBox1.Size = new Size(100, 100);
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    pictureBox1.Location = new Point(10, 66);
                    pictureBox2.Size = new Size(100, 100);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new Point(130, 66);
                    pictureBox3.Size = new Size(100, 100);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new Point(10, 200);
                    pictureBox4.Size = new Size(100, 100);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new Point(130, 200);
                }
            } else if (Screen.PrimaryScreen.Bounds.Width == 400 && Screen.PrimaryScreen.Bounds.Height == 240) {
                tabControl1.Location = new Point(0, 79);
                tabControl1.Size = new Size(400, 110);
                foreach (TabPage tabpage in tabControl1.TabPages) {
                    foreach (Control control in tabpage.Controls) {
                        if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox") {
                            TouchListBox listBox = (TouchListBox) control;
                            listBox.Location = new Point(0, 0);
                            listBox.Size = new Size(400, 80);
                        }
                    }
                }
                addItemToCart.Location = new Point(368, 33);
                addItemToCart.Size = new Size(25, 25);
                cartLabel.Location = new Point(353, 12);
                itemEntry.Size = new Size(309, 41);
                if (panel1.Visible) {
                    panel1.Size = new Size(400, 240);
                    pictureBox1.Size = new Size(100, 100);
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    pictureBox1.Location = new Point(0, 40);
                    pictureBox2.Size = new Size(100, 100);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new Point(100, 40);
                    pictureBox3.Size = new Size(100, 100);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new Point(200, 40);
                    pictureBox4.Size = new Size(100, 100);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new Point(300, 40);
                }
            }
            // 480x640 repeats the designer's tab control, list and entry values, so this branch
            // restores the designer layout. addItemToSize is not set here or in the larger
            // branches, so the button keeps the 48x48 size from the designer.
            if (Screen.PrimaryScreen.Bounds.Width == 480 && Screen.PrimaryScreen.Bounds.Height == 640) {
                tabControl1.Location = new Point(0, 155);
                tabControl1.Size = new Size(480, 381);
                foreach (TabPage tabpage in tabControl1.TabPages) {
                    foreach (Control control in tabpage.Controls) {
                        if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox") {
                            TouchListBox listBox = (TouchListBox) control;
                            listBox.Location = new Point(0, 0);
                            listBox.Size = new Size(480, 330);
                        }
                    }
                }
                addItemToCart.Location = new Point(415, 65);
                cartLabel.Location = new Point(384, 24);
                itemEntry.Size = new Size(299, 41);
                if (panel1.Visible) {
                    panel1.Size = new Size(480, 640);
                    pictureBox1.Size = new Size(150, 150);
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    pictureBox1.Location = new Point(45, 56);
                    pictureBox2.Size = new Size(150, 150);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new Point(285, 56);
                    pictureBox3.Size = new Size(150, 150);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new Point(45, 296);
                    pictureBox4.Size = new Size(150, 150);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new Point(285, 296);
                }
            } else if (Screen.PrimaryScreen.Bounds.Width == 640 && Screen.PrimaryScreen.Bounds.Height == 480) {
                tabControl1.Location = new Point(0, 159);
                tabControl1.Size = new Size(640, 220);
                foreach (TabPage tabpage in tabControl1.TabPages) {
                    foreach (Control control in tabpage.Controls) {
                        if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox") {
                            TouchListBox listBox = (TouchListBox) control;
                            listBox.Location = new Point(0, 0);
                            listBox.Size = new Size(640, 170);
                        }
                    }
                }
                addItemToCart.Location = new Point(575, 65);
                cartLabel.Location = new Point(544, 24);
                itemEntry.Size = new Size(459, 41);
                if (panel1.Visible) {
                    panel1.Size = new Size(640, 480);
                    pictureBox1.Size = new Size(150, 150);
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    pictureBox1.Location = new Point(0, 125);
                    pictureBox2.Size = new Size(150, 150);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new Point(160, 125);
                    pictureBox3.Size = new Size(150, 150);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new Point(320, 125);
                    pictureBox4.Size = new Size(150, 150);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new Point(480, 125);
                }
            }
            // 480x800 portrait. The 200 px tiles sit at x=20 and 260, leaving a 40 px gap. The
            // rows are 240 apart (136 and 376), which is the tile height plus that same gap.
            if (Screen.PrimaryScreen.Bounds.Width == 480 && Screen.PrimaryScreen.Bounds.Height == 800) {
                tabControl1.Location = new Point(0, 155);
                tabControl1.Size = new Size(480, 541);
                foreach (TabPage tabpage in tabControl1.TabPages) {
                    foreach (Control control in tabpage.Controls) {
                        if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox") {
                            TouchListBox listBox = (TouchListBox) control;
                            listBox.Location = new Point(0, 0);
                            listBox.Size = new Size(480, 490);
                        }
                    }
                }
                addItemToCart.Location = new Point(415, 65);
                cartLabel.Location = new Point(384, 24);
                itemEntry.Size = new Size(299, 41);
                if (panel1.Visible) {
                    panel1.Size = new Size(480, 800);
                    pictureBox1.Size = new Size(200, 200);
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    pictureBox1.Location = new Point(20, 136);
                    pictureBox2.Size = new Size(200, 200);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new Point(260, 136);
                    pictureBox3.Size = new Size(200, 200);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new Point(20, 376);
                    pictureBox4.Size = new Size(200, 200);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new Point(260, 376);
                }
            } else if (Screen.PrimaryScreen.Bounds.Width == 800 && Screen.PrimaryScreen.Bounds.Height == 480) {
                tabControl1.Location = new Point(0, 155);
                tabControl1.Size = new Size(800, 222);
                foreach (TabPage tabpage in tabControl1.TabPages) {
                    foreach (Control control in tabpage.Controls) {
                        if (control.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox") {
                            TouchListBox listBox = (TouchListBox) control;
                            listBox.Location = new Point(0, 0);
                            listBox.Size = new Size(800, 172);
                        }
                    }
                }
                addItemToCart.Location = new Point(735, 65);
                cartLabel.Location = new Point(704, 24);
                itemEntry.Size = new Size(619, 41);
                if (panel1.Visible) {
                    panel1.Size = new Size(800, 480);
                    pictureBox1.Size = new Size(200, 200);
                    pictureBox1.Image = new Bitmap(imageLocation + "shop1.png");
                    pictureBox1.Location = new Point(0, 100);
                    pictureBox2.Size = new Size(200, 200);
                    pictureBox2.Image = new Bitmap(imageLocation + "shop2.png");
                    pictureBox2.Location = new Point(200, 100);
                    pictureBox3.Size = new Size(200, 200);
                    pictureBox3.Image = new Bitmap(imageLocation + "shop3.png");
                    pictureBox3.Location = new Point(400, 100);
                    pictureBox4.Size = new Size(200, 200);
                    pictureBox4.Image = new Bitmap(imageLocation + "shop4.png");
                    pictureBox4.Location = new Point(600, 100);
                }
            }
        }

        /// <summary>
        /// The designer wires this handler to pictureBox4, which shows shop4.png. It opens the
        /// master list with true.
        /// </summary>
        private void pictureBox4_Click(object sender, EventArgs e) {
            try {
                // panel1 is hidden before the cart opens. If openMasterCart throws, the tiles stay
                // hidden and only the error box appears.
                panel1.Visible = false;
                openMasterCart(true);
                // The counter is cleared only when openMasterCart returns without throwing.
                numberOfMasterListItemsSelected = 0;
            } catch (Exception ex) {
                // The message shows ex.Message, a blank line, and then the inner exception's text.
                // String concatenation turns a null InnerException into an empty string, so the
                // message then ends with the blank line.
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Same sequence as the pictureBox4 handler, but calls openMasterCart with false instead of
        /// true.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e) {
            try {
                panel1.Visible = false;
                openMasterCart(false);
                numberOfMasterListItemsSelected = 0;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Opens a regular cart rather than the master cart, and leaves
        /// numberOfMasterListItemsSelected unchanged.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e) {
            try {
                panel1.Visible = false;
                openCart(false);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
