/*
 * Declares the shell tap-and-hold interop, three context-popup events with their raisers, shared
 * static state, and handlers for the form's menus and picture box. RecognizeGesture fills an
 * SHRGINFO and reports whether the shell returned the context-menu gesture code. mainMenu_Click
 * sets which menu items are enabled, based on panel1 visibility and isMasterListOpen. Each handler
 * catches any exception and shows its message and inner exception in a message box.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Shopping_Cart
{
	public partial class Form1 : Form
	{
		private enum EScrollWindow : uint
		{
			Default = 0x00000000,
			SW_SCROLLCHILDREN = 0x00000001,
			SW_INVALIDATE = 0x00000002,
			SW_ERASE = 0x00000004
		};

		private delegate void ContextPopupEventHandler(object sender, ContextPopupEventArgs e);
		/// <summary>
		/// Passed by reference to native code, so the fields must stay in this order and keep these
		/// types to match the native layout.
		/// </summary>
		private struct SHRGINFO
		{
			public int cbSize;
			public IntPtr hwndClient;
			public Point ptDown;
			public int dwFlags;

		}

		private const int SHRG_RETURNCMD = 0x00000001;
		private const int GN_CONTEXTMENU = 1000;

		[DllImport("aygshell.dll")]
		private static extern int SHRecognizeGesture(ref SHRGINFO shrg);

		private event ContextPopupEventHandler BeforeContextPopup;
		private event ContextPopupEventHandler ContextPopup;
		private event ContextPopupEventHandler ContextClose;

		/// <summary>
		/// Asks the shell whether the press at x, y on hwnd is a tap-and-hold.
		/// </summary>
		private bool RecognizeGesture(IntPtr hwnd, int x, int y)
		{
			SHRGINFO shrg = new SHRGINFO();
			// cbSize carries the marshaled size of the struct, not the managed size.
			shrg.cbSize = Marshal.SizeOf(shrg);
			shrg.hwndClient = hwnd;
			shrg.ptDown = new Point(x, y);
			// SHRG_RETURNCMD asks the call to return the recognized gesture code, which the next
			// line compares with GN_CONTEXTMENU.
			shrg.dwFlags = SHRG_RETURNCMD;
			return SHRecognizeGesture(ref shrg) == GN_CONTEXTMENU;
		}

		protected void OnBeforeContextPopup(ContextPopupEventArgs e)
		{
			// The null check skips the call when no handler is subscribed, which would otherwise
			// throw.
			if (BeforeContextPopup != null)
				BeforeContextPopup(this, e);
		}

		protected void OnContextPopup(ContextPopupEventArgs e)
		{
			if (ContextPopup != null)
				ContextPopup(this, e);
		}

		protected void OnContextClose(ContextPopupEventArgs e)
		{
			if (ContextClose != null)
				ContextClose(this, e);
		}

		/// <summary>
		/// These statics are shared by every Form1 instance, and labelFont is created once for all
		/// of them.
		/// </summary>
		public static mirabyte.Mobile.TouchControls.TouchListBox.TouchListItem itemToDelete = null;		
		public static Font labelFont = new Font("Tahoma", 8, FontStyle.Regular);
		public static bool userClickedExit = false;

		// click on picturebox brings back to main tabcontrol
		private void pictureBox3_Click(object sender, EventArgs e)
		{
			try
			{
				panel1.Visible = false;
				tabControl1.BringToFront();
				tabControl1.Visible = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException,
						"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}
		
		private void mainMenu_Click(object sender, EventArgs e)
		{
			try
			{
				// A visible panel1 is the picture-box view, where the items and categories menus
				// do not apply.
				if (panel1.Visible)
				{
					// We are in the picturebox.  Disable the following menu choices.....
					itemsMenu.Enabled = false;
					categoriesMenu.Enabled = false;
				}
				else
				{
					// We are in the tabcontrol.  Enable the following menu choices.....
					itemsMenu.Enabled = true;
					categoriesMenu.Enabled = true;
				}
				// Saving and adding selected items are enabled only while the master list is open.
				if (!isMasterListOpen)
				{
					// Disable certain master list menu choices.....
					masterListSaveMenuItem.Enabled = false;
					masterListAddSelectedMenuItem.Enabled = false;
				}
				else
				{
					// Enable certain master list menu choices.....
					masterListSaveMenuItem.Enabled = true;
					masterListAddSelectedMenuItem.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException,
						"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		private void listSaveAsMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The panel is hidden before the save runs, so the save works from the tab-control
				// view.
				panel1.Visible = false;
				saveCart(false, false, false, true);	  // true means we are doing a "save as" type save
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\r\n\r\n" + ex.InnerException,
						"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}
	}
}
