// Stand-in for the third-party touch list control (mirabyte.Mobile.TouchControls)
// used by the program, written from its callers. It draws a vertical list of rows
// (optional icon plus text), selects the row under a press, scrolls when the press
// is dragged, and raises ItemClick when a press is released without scrolling.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace mirabyte.Mobile.TouchControls
{
    public class TouchListBox : Control
    {
        public class TouchListItem
        {
            public string Text { get; set; }
            public string ItemIcon { get; set; }
            public bool IsCategory { get; set; }
            public bool ShowCategoryIcon { get; set; }
            public bool ShowItemIcon { get; set; }
        }

        public enum DrawModes
        {
            Normal
        }

        public delegate void OnItemClick(object sender, int index);

        public event OnItemClick ItemClick;

        private readonly List<TouchListItem> items = new List<TouchListItem>();
        private readonly Dictionary<string, Image> iconCache = new Dictionary<string, Image>();
        private int selectedIndex = -1;
        private int itemHeight = 30;
        private int scrollOffset;

        // State of the press in progress.
        private bool pressed;
        private bool scrolling;
        private Point pressPoint;
        private int pressOffset;

        public TouchListBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            MoveThreshold = 15;
            ShowIcons = true;
            TextColor = Color.Black;
            TextColorSelected = Color.Black;
            ItemBackgroundColor = Color.White;
            ItemBackgroundColor2 = Color.White;
            ItemBackgroundColorSelected = Color.White;
            HorizontalAlignment = StringAlignment.Near;
            VerticalAlignment = StringAlignment.Center;
            DrawMode = DrawModes.Normal;
        }

        public List<TouchListItem> Items
        {
            get { return items; }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                Invalidate();
            }
        }

        public int ItemHeight
        {
            get { return itemHeight; }
            set
            {
                itemHeight = value;
                UpdateList();
            }
        }

        public DrawModes DrawMode { get; set; }
        public int SpaceBetweenIconAndText { get; set; }
        public int MoveThreshold { get; set; }
        public bool ShowIcons { get; set; }
        public Color TextColor { get; set; }
        public Color TextColorSelected { get; set; }
        public StringAlignment HorizontalAlignment { get; set; }
        public StringAlignment VerticalAlignment { get; set; }
        public Color ItemBackgroundColor { get; set; }
        public Color ItemBackgroundColor2 { get; set; }
        public Color ItemBackgroundColorSelected { get; set; }

        // Set by the callers only; they do not affect drawing here.
        public int SpaceLeft { get; set; }
        public int SpaceRight { get; set; }
        public Color SubTextColor { get; set; }
        public Color SubTextColorSelected { get; set; }
        public Font SubTextFont { get; set; }
        public bool ShowSubText { get; set; }
        public Image ItemBackgroundImage { get; set; }
        public Image ItemBackgroundImage2 { get; set; }
        public Image ItemBackgroundImageSelected { get; set; }
        public bool ShowCategoryIcons { get; set; }
        public int SpaceBetweenCategoryIconAndText { get; set; }
        public string LicenseKey { get; set; }

        public void UpdateList()
        {
            scrollOffset = ClampOffset(scrollOffset);
            Invalidate();
        }

        public void UpdateList(bool b)
        {
            UpdateList();
        }

        private int ClampOffset(int offset)
        {
            int max = Math.Max(0, items.Count * itemHeight - Height);
            return Math.Max(0, Math.Min(offset, max));
        }

        private int RowAt(int y)
        {
            if (itemHeight <= 0 || y + scrollOffset < 0)
            {
                return -1;
            }
            int row = (y + scrollOffset) / itemHeight;
            return row < items.Count ? row : -1;
        }

        private Image GetIcon(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            Image image;
            if (!iconCache.TryGetValue(path, out image))
            {
                if (!File.Exists(path))
                {
                    return null;
                }
                try
                {
                    image = new Bitmap(path);
                }
                catch (Exception)
                {
                    image = null;
                }
                iconCache[path] = image;
            }
            return image;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            scrollOffset = ClampOffset(scrollOffset);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            if (itemHeight <= 0)
            {
                return;
            }
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.Alignment = HorizontalAlignment;
                format.LineAlignment = VerticalAlignment;
                format.Trimming = StringTrimming.EllipsisCharacter;
                int first = Math.Max(0, scrollOffset / itemHeight);
                for (int i = first; i < items.Count; i++)
                {
                    int y = i * itemHeight - scrollOffset;
                    if (y >= Height)
                    {
                        break;
                    }
                    PaintRow(g, format, i, new Rectangle(0, y, Width, itemHeight));
                }
            }
            base.OnPaint(e);
        }

        private void PaintRow(Graphics g, StringFormat format, int i, Rectangle row)
        {
            TouchListItem item = items[i];
            bool selected = i == selectedIndex;
            Color back = selected ? ItemBackgroundColorSelected
                : (i % 2 == 0 ? ItemBackgroundColor : ItemBackgroundColor2);
            using (SolidBrush brush = new SolidBrush(back))
            {
                g.FillRectangle(brush, row);
            }
            if (item == null)
            {
                return;
            }
            int textX = 4;
            if (ShowIcons)
            {
                // The icon column is one row height wide; the text follows after the gap.
                textX = itemHeight + SpaceBetweenIconAndText;
                Image icon = item.ShowItemIcon ? GetIcon(item.ItemIcon) : null;
                if (icon != null)
                {
                    int side = Math.Min(itemHeight, Math.Max(icon.Width, icon.Height));
                    g.DrawImage(icon, row.X, row.Y + (itemHeight - side) / 2, side, side);
                }
            }
            Rectangle textRect = new Rectangle(row.X + textX, row.Y, Math.Max(0, row.Width - textX), row.Height);
            using (SolidBrush brush = new SolidBrush(selected ? TextColorSelected : TextColor))
            {
                string text = FitText(g, item.Text ?? string.Empty, textRect.Width, format);
                g.DrawString(text, Font, brush, textRect, format);
            }
        }

        // Shortens the text with "..." to fit the width (Mono's libgdiplus does not
        // apply ellipsis trimming to unwrapped text itself).
        private string FitText(Graphics g, string text, int width, StringFormat format)
        {
            if (g.MeasureString(text, Font, PointF.Empty, format).Width <= width)
            {
                return text;
            }
            int low = 0;
            int high = text.Length;
            while (low < high)
            {
                int mid = (low + high + 1) / 2;
                if (g.MeasureString(text.Substring(0, mid) + "...", Font, PointF.Empty, format).Width <= width)
                {
                    low = mid;
                }
                else
                {
                    high = mid - 1;
                }
            }
            return text.Substring(0, low).TrimEnd() + "...";
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            SelectedIndex = RowAt(e.Y);
            pressed = e.Button == MouseButtons.Left;
            scrolling = false;
            pressPoint = e.Location;
            pressOffset = scrollOffset;
            Form activeBefore = Form.ActiveForm;
            base.OnMouseDown(e);
            // The handler may have run a long-press menu or opened a window; the
            // release then belongs to that, so the press must not become a click.
            Form activeAfter = Form.ActiveForm;
            bool otherWindow = activeAfter != null && activeAfter != activeBefore && activeAfter != FindForm();
            if ((Control.MouseButtons & MouseButtons.Left) == 0 || otherWindow)
            {
                pressed = false;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (pressed && (e.Button & MouseButtons.Left) != 0)
            {
                int dy = e.Y - pressPoint.Y;
                if (!scrolling && Math.Abs(dy) > MoveThreshold)
                {
                    scrolling = true;
                }
                if (scrolling)
                {
                    int offset = ClampOffset(pressOffset - dy);
                    if (offset != scrollOffset)
                    {
                        scrollOffset = offset;
                        Invalidate();
                    }
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool click = pressed && !scrolling && selectedIndex >= 0 && selectedIndex < items.Count;
            pressed = false;
            scrolling = false;
            if (click && ItemClick != null)
            {
                ItemClick(this, selectedIndex);
            }
            base.OnMouseUp(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Image image in iconCache.Values)
                {
                    if (image != null)
                    {
                        image.Dispose();
                    }
                }
                iconCache.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
