/*
 * Adds typed entries to the list on the selected category tab, builds the long-press menus for
 * categories and items, sorts a DataTable and paints the form background. addNewItemToCart finds
 * the TouchListBox on the selected tab and places the new item using its checked state and the
 * addNewItemsToTop and moveMarkedItemsToBottomOfList settings. CheckCategoryContext and
 * CheckContext follow the same order: clear m_justDidContext, let OnBeforeContextPopup cancel, ask
 * RecognizeGesture, fill the shared m_context with items, then call a Show method that sets
 * m_justDidContext and raises the popup and close events around m_context.Show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using mirabyte.Mobile.TouchControls;
namespace Shopping_Cart
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Create a new list item to hold the entry and put it at the bottom of the list in the current category.
		/// If the cart has already been saved to file, it just adds a new item.
		/// If on initial load, it checks to see if the item is checked or not and then puts the new item either at the top or in the proper place in the list.
		/// </summary>
		private void addNewItemToCart(string cartText, bool savedCart, bool CheckedStatus)
		{
			TouchListBox.TouchListItem _item;
			// Only runs when a category tab exists; with no tabs nothing is added, but the entry
			// box is still cleared at the end.
			if (tabControl1.TabPages.Count>0)
			{
				_item = new TouchListBox.TouchListItem();
				_item.Text = cartText;
				_item.IsCategory = false;
				_item.ShowCategoryIcon = false;
				_item.ShowItemIcon = true;
            

				// The icon is also the item's stored state: later code tells checked from
				// unchecked by the icon's file name.
				if (CheckedStatus == false)
					_item.ItemIcon = iconUnchecked;
				if (CheckedStatus == true)
					_item.ItemIcon = iconChecked;

				TouchListBox iList = null;
				// If the selected tab holds several TouchListBox controls, the last one found
				// wins; if it holds none, iList stays null.
				foreach (Control cnt in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
				{

				
					if (cnt.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
						iList = (TouchListBox)cnt;
				}

				// Items restored from a saved cart are appended in file order, and UpdateList is
				// not called on this path.
				if (savedCart == true)
					iList.Items.Add(_item);
				else
				{
					// move checked items marked as such to bottom of list.
					if (moveMarkedItemsToBottomOfList =="0")
					{
						if (addNewItemsToTop =="0")  // Bottom of list
							iList.Items.Add(_item);
						else if (addNewItemsToTop =="1")  // Top of list
							iList.Items.Insert(0,_item);
					}
					else  // place items in proper place in list based on checked or unchecked status.
					{
						// Finds the first checked item so a new item can go just above it. Items
						// are told apart by the file name after the last separator of their icon
						// path. For example, a list of U,U,C,C gives HowMuchToMoveDown = 2, and
						// with "0" the list becomes U,U,new,C,C.
						int HowMuchToMoveDown = 0;
						// Stays true only if no unchecked icon comes before the first checked one.
						// An empty list or C,U leaves it true, so the new item goes to index 0;
						// U,U,C clears it and sets HowMuchToMoveDown to 2.
						bool inCheckedArea = true;
						for (int i = 0; i < iList.Items.Count; i++)
						{
							// Find checked item
							if (iList.Items[i].ItemIcon.Substring(iList.Items[i].ItemIcon.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1) == "checked.png")
							{
								HowMuchToMoveDown = i;
								break;
							}
							if (iList.Items[i].ItemIcon.Substring(iList.Items[i].ItemIcon.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1) == "unchecked.png")
							{
								inCheckedArea = false;
							}
							
						}
						// This branch also covers an empty list.
						if (inCheckedArea == true)  // list starts with checked items - add to beginning.
						{
							iList.Items.Insert(0,_item);
						}
						else if (HowMuchToMoveDown == 0)
						{
							if (addNewItemsToTop =="0")  // Bottom of list
								iList.Items.Add(_item);
							else if (addNewItemsToTop =="1")  // Top of list
								iList.Items.Insert(0,_item);
						}
						else
						{
							if (iList.Items[HowMuchToMoveDown-1].ItemIcon.Substring(iList.Items[HowMuchToMoveDown-1].ItemIcon.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1) == "checked.png")
							{
								if (addNewItemsToTop =="0")
									iList.Items.Insert(HowMuchToMoveDown-1,_item);
								else if (addNewItemsToTop =="1")
									iList.Items.Insert(0,_item);
							}
							else
							{
								// With "1" the new item always goes to index 0, above every
								// unchecked item, whatever the checked block holds.
								if (addNewItemsToTop =="0")
									iList.Items.Insert(HowMuchToMoveDown,_item);
								else if (addNewItemsToTop =="1")
									iList.Items.Insert(0,_item);
							}
						}
					}
				
					// Redraws the list after an insert on the interactive path.
					iList.UpdateList(true);
				}

			}
			// Runs on every call, even when no item was added.
			itemEntry.Text="";
		}

		/// <summary>
		/// Rounds to precision decimals, then adds one unit in the last place when the part dropped
		/// is more than a tenth of that unit. For 2.123 at precision 2, Round gives 2.12, the
		/// difference 0.003 is above 0.001, so the result is 2.13; 2.1208 stays 2.12, and 2.127
		/// rounds to 2.13 with a negative difference and nothing added.
		/// </summary>
		private static double RoundUp(double figure, int precision)
		{
			double newFigure = System.Math.Round(figure, precision);
			double d_diff = figure - newFigure;
			double d_max = 1 / (System.Math.Pow(10, precision + 1));

			if (d_diff > d_max)
			{
				double d_add = 1 / System.Math.Pow(10, precision);
				newFigure = newFigure + d_add;
			}
			return newFigure;
		}

		/// <summary>
		/// A recognized long press with text in the entry box opens the category menu. A tap that
		/// is not a long press, or a popup cancelled by OnBeforeContextPopup, adds that text as a
		/// new unchecked item to the current category instead.
		/// </summary>
		protected void CheckCategoryContext(MouseEventArgs e, Control control, IntPtr hwnd)
		{
			// Same as CheckContext below but adding new categories and ignoring contextmenu item tap.
			m_justDidContext = false;
			if (m_context != null)
			{
				ContextPopupEventArgs eContext = new ContextPopupEventArgs(e.X, e.Y);
				// Handlers can set Cancel here; recognition is then skipped and bContext stays
				// false, which sends control to the add-item branch.
				OnBeforeContextPopup(eContext);
				bool bContext = false;
				if (!eContext.Cancel)
					bContext = RecognizeGesture(
						hwnd, e.X, e.Y);
				if (bContext)
				{
					if (itemEntry.Text != "")
					{
						// The first entry is a title with no Click handler, showing the current
						// category name, or nothing when SelectedIndex is -1.
						MenuItem m_miItem = new MenuItem();
						m_miItem.Text = categoryContextMenuItemL +": "+ (tabControl1.SelectedIndex >= 0 ? tabControl1.TabPages[tabControl1.SelectedIndex].Text : "");
						m_context.MenuItems.Add(m_miItem);

						m_miItem = new MenuItem();
						m_miItem.Text = "-";
						m_context.MenuItems.Add(m_miItem);

						m_miItem = new MenuItem();
						m_miItem.Text = addNewCategoryContextMenuItemL +" "+itemEntry.Text;
						m_miItem.Click += new EventHandler(addNewCategory_Click);
						m_context.MenuItems.Add(m_miItem);

						// Rename is only offered when a category exists to rename.
						if (tabControl1.TabPages.Count>0)
						{
							m_miItem = new MenuItem();
							m_miItem.Text = renameCategoryContextMenuItemL +" "+itemEntry.Text;
							m_miItem.Click += new EventHandler(renameCurrentCategory);
							m_context.MenuItems.Add(m_miItem);
						}
					
						ShowCategoryContext(control, eContext);
					}
				}
				else
				{
					if (itemEntry.Text != "")
					{
						addNewItemToCart(itemEntry.Text, false, false);
					}
				}
			}
		}

		/// <summary>
		/// m_justDidContext is set before the menu is shown so other handlers can tell that this
		/// tap opened a menu; OnContextClose is raised once Show returns.
		/// </summary>
		protected void ShowCategoryContext(Control control, ContextPopupEventArgs eContext)
		{
			if (m_context != null)
			{
				m_justDidContext = true;
				OnContextPopup(eContext);
				m_context.Show(control,
					new Point(eContext.X, eContext.Y));

				OnContextClose(eContext);
			}
		}



		/// <summary>
		/// Builds the item menu on a recognized long press over the selected item of the current
		/// tab. It indexes the list with SelectedIndex, so a list must be found and an item
		/// selected when the gesture fires.
		/// </summary>
		protected void CheckContext(MouseEventArgs e, Control control, IntPtr hwnd)
		{
			m_justDidContext = false;
			if (m_context != null)
			{
				ContextPopupEventArgs eContext = new ContextPopupEventArgs(e.X, e.Y);
				OnBeforeContextPopup(eContext);
				bool bContext = false;
				if (!eContext.Cancel)
					bContext = RecognizeGesture(
						hwnd, e.X, e.Y);
				if (bContext)
				{
					TouchListBox iList = null;
					foreach (Control cnt in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
					{
						if (cnt.GetType().ToString() == "mirabyte.Mobile.TouchControls.TouchListBox")
							iList = (TouchListBox)cnt;
					}

					// X is measured from the list's left edge. For example, with itemSize 32 and
					// spaceBetweenIconAndText 8, a hold at X 43 or more gets the full edit menu,
					// and a hold on the icon area gets the check behaviour below.
					if (e.X > (spaceBetweenIconAndText+itemSize+2)) // only if tapped beyond the icon area
					{
						// The selected item is kept in the shared itemToDelete field before the
						// menu opens.
						itemToDelete = iList.Items[iList.SelectedIndex];

						MenuItem m_miItem = new MenuItem();
						m_miItem.Text = itemContextMenuItemL +": "+iList.Items[iList.SelectedIndex].Text;
						m_context.MenuItems.Add(m_miItem);

						m_miItem = new MenuItem();
						m_miItem.Text = "-";
						m_context.MenuItems.Add(m_miItem);

						m_miItem = new MenuItem();
						m_miItem.Text = copyItemContextMenuItemL;
						m_miItem.Click += new EventHandler(copyItemText);
						m_context.MenuItems.Add(m_miItem);

						m_miItem = new MenuItem();
						m_miItem.Text = "-";
						m_context.MenuItems.Add(m_miItem);

						m_miItem = new MenuItem();
						m_miItem.Text = deleteItemL;
						m_miItem.Click += new EventHandler(deleteItem);
						m_context.MenuItems.Add(m_miItem);

						m_miItem = new MenuItem();
						m_miItem.Text = duplicateItemL;
						m_miItem.Click += new EventHandler(duplicateItem);
						m_context.MenuItems.Add(m_miItem);

						// Rename only appears when the entry box has text, because that text is
						// the new name shown in the menu.
						if (itemEntry.Text != "")
						{
							m_miItem = new MenuItem();
							m_miItem.Text = renameItemL +" "+itemEntry.Text;
							m_miItem.Click += new EventHandler(renameItem);
							m_context.MenuItems.Add(m_miItem);
						}

						m_miItem = new MenuItem();
						m_miItem.Text = "-";
						m_context.MenuItems.Add(m_miItem);


						m_miItem = new MenuItem();
						m_miItem.Text = moveUpItemContextMenuItemL;
						m_miItem.Click += new EventHandler(moveUpItem);
						m_context.MenuItems.Add(m_miItem);

						m_miItem = new MenuItem();
						m_miItem.Text = moveDownItemContextMenuItemL;
						m_miItem.Click += new EventHandler(moveDownItem);
						m_context.MenuItems.Add(m_miItem);

					}
					else
					{
						// With "1" the menu offers Check or Uncheck from the icon file name; an
						// icon with any other name leaves that entry with empty text.
						if (longPressHoldToCheckItems == "1")  // context menu with checked/unchecked tap
						{
							itemToDelete = iList.Items[iList.SelectedIndex];
							string iconName =  itemToDelete.ItemIcon.Substring(itemToDelete.ItemIcon.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1);

							MenuItem m_miItem = new MenuItem();
							m_miItem.Text = itemContextMenuItemL +": "+iList.Items[iList.SelectedIndex].Text;
							m_context.MenuItems.Add(m_miItem);

							m_miItem = new MenuItem();
							m_miItem.Text = "-";
							m_context.MenuItems.Add(m_miItem);

							m_miItem = new MenuItem();
							switch (iconName)
							{
								case "unchecked.png":
									m_miItem.Text = checkItemContextMenuItemL;
									break;
								case "checked.png":
									m_miItem.Text = uncheckItemContextMenuItemL;
									break;
							}

							m_miItem.Click += new EventHandler(touchListBox1_ItemClick);
							m_context.MenuItems.Add(m_miItem);
						}
						else if (longPressHoldToCheckItems == "2")  // direct longpress hold to toggle check/uncheck
						{
							// With "2" the hold toggles the item at once through the item-click
							// handler and returns, so no menu is shown. Any other value adds no
							// items but still reaches ShowContext.
							touchListBox1_ItemClick(control, e);
							return;
						}
					}


					ShowContext(control, eContext);
				}
			}
		}

		/// <summary>
		/// Same sequence as ShowCategoryContext, used for item menus.
		/// </summary>
		protected void ShowContext(Control control, ContextPopupEventArgs eContext)
		{
			if (m_context != null)
			{
				m_justDidContext = true;
				OnContextPopup(eContext);
				m_context.Show(control,
					new Point(eContext.X, eContext.Y));

				OnContextClose(eContext);
			}
		}


		/// <summary>
		/// Returns a new table sorted by the sort expression and also refills the input table in
		/// that order, so both hold the sorted rows. Rows are copied value by value through
		/// ItemArray into rows created with NewRow.
		/// </summary>
		private System.Data.DataTable SortDataTable(System.Data.DataTable GetDataTable, string sort)
		{
			//Copies columns structure to a new table
			System.Data.DataTable NewDataTable = GetDataTable.Clone();

			// Select with a null filter returns every row, so FoundRows has RowCount entries.
			int RowCount = GetDataTable.Rows.Count;
			//Get the sorted rows of the default Dataset Table
			System.Data.DataRow[] FoundRows = GetDataTable.Select(null, sort);
		
			//Add the sorted rows in the new Table
			for (int i = 0; i < RowCount; i++)
			{
				object[] objArray = new object[GetDataTable.Columns.Count];
				for (int j = 0; j < GetDataTable.Columns.Count; j++)
				{
					objArray[j]=FoundRows[i][j];
				}
				System.Data.DataRow rw = NewDataTable.NewRow();
				rw.ItemArray = objArray;
				NewDataTable.Rows.Add(rw);
			}
			// Clearing and re-adding the rows sorts the caller's own table in place; its rows are
			// new DataRow objects afterwards.
			GetDataTable.Rows.Clear();
			for (int i = 0; i < NewDataTable.Rows.Count; i++)
			{
				object[] objArray = new object[GetDataTable.Columns.Count];
				for (int j = 0; j < GetDataTable.Columns.Count; j++)
				{
					objArray[j]=NewDataTable.Rows[i][j];
				}
				System.Data.DataRow rw = GetDataTable.NewRow();
				rw.ItemArray = objArray;
				GetDataTable.Rows.Add(rw);
			
			}
			//Return the new sorted Table
			return NewDataTable;
		}
	
		/// <summary>
		/// Draws the portrait image for 240x320, 240x400, 480x640 and 480x800 screens and the
		/// landscape image for 320x240, 320x320, 400x240, 640x480 and 800x480. Images are drawn
		/// unscaled at the top-left corner; any other screen size draws no background.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			try
			{

				if ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 240) && (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 320))
				{
					e.Graphics.DrawImage(backgroundPortrait, 0,0);
					return;
				}
				if ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 320) && (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 240))
				{
					e.Graphics.DrawImage(backgroundLandscape, 0,0);
					return;
				}
				if ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 320) && (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 320))
				{
					e.Graphics.DrawImage(backgroundLandscape, 0,0);
					return;
				}

				if ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 240) && (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 400))
				{
					e.Graphics.DrawImage(backgroundPortrait, 0,0);
					return;
				}

				if ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 400) && (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 240))
				{
					e.Graphics.DrawImage(backgroundLandscape, 0,0);
					return;
				}


				if ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 480) && (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 640))
				{
					e.Graphics.DrawImage(backgroundPortrait, 0,0);
					return;
				}

	
				if ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 640) && (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 480))
				{
					e.Graphics.DrawImage(backgroundLandscape, 0,0);
					return;
				}
				if ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 480) && (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 800))
				{
					e.Graphics.DrawImage(backgroundPortrait, 0,0);
					return;
				}

				if ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 800) && (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height == 480))
				{
					e.Graphics.DrawImage(backgroundLandscape, 0,0);
					return;
				}

			}
			catch(Exception x)
			{
				// Drawing errors are shown to the user with the message and the inner exception
				// instead of being thrown from the paint handler.
				MessageBox.Show(x.Message + "\r\n\r\n" + x.InnerException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
        
		}


	}
}
