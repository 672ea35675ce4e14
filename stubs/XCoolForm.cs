// Stand-in for the XCoolForm window frame library (XCoolForm.XCoolForm, XCoolForm.XmlThemeLoader).
// A borderless form that draws its own title bar, with the caption and a close holder button,
// at the top of its client area; dragging the title bar moves the window. The theme is an XML
// file whose root carries the colours: TitleBarColor, CaptionColor and BorderColor.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

namespace XCoolForm
{
    public class XCoolForm : Form
    {
        private const int TitleBarHeight = 32;
        private Point? dragFrom;

        public XCoolForm()
        {
            FormBorderStyle = FormBorderStyle.None;
        }

        public delegate void XCoolFormHolderButtonClickHandler(XCoolFormHolderButtonClickArgs e);

        public class XCoolFormHolderButtonClickArgs : EventArgs
        {
        }

        public event XCoolFormHolderButtonClickHandler XCoolFormHolderButtonClick;

        public XTitleBar TitleBar { get; } = new XTitleBar();
        public Color BorderColor { get; set; } = Color.Gray;

        public Color XFormBackColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        private Rectangle CloseButton => new Rectangle(ClientSize.Width - 32, 6, 24, 20);

        protected virtual void OnXCoolFormHolderButtonClick(XCoolFormHolderButtonClickArgs e)
        {
            XCoolFormHolderButtonClick?.Invoke(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush bar = new SolidBrush(TitleBar.TitleBarColor))
                e.Graphics.FillRectangle(bar, 0, 0, ClientSize.Width, TitleBarHeight);
            TextFormatFlags centre = TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
            TextRenderer.DrawText(e.Graphics, TitleBar.TitleBarCaption, Font, new Rectangle(0, 0, ClientSize.Width, TitleBarHeight), TitleBar.CaptionColor, centre);
            TextRenderer.DrawText(e.Graphics, "X", Font, CloseButton, TitleBar.CaptionColor, centre);
            using (Pen border = new Pen(BorderColor))
            {
                e.Graphics.DrawRectangle(border, CloseButton);
                e.Graphics.DrawRectangle(border, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && e.Y < TitleBarHeight && !CloseButton.Contains(e.Location))
                dragFrom = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragFrom.HasValue)
                Location = new Point(Location.X + e.X - dragFrom.Value.X, Location.Y + e.Y - dragFrom.Value.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragFrom = null;
            if (e.Button == MouseButtons.Left && CloseButton.Contains(e.Location))
                OnXCoolFormHolderButtonClick(new XCoolFormHolderButtonClickArgs());
        }
    }

    public class XTitleBar
    {
        public string TitleBarCaption { get; set; } = "";
        public Color TitleBarColor { get; set; } = Color.DimGray;
        public Color CaptionColor { get; set; } = Color.White;
    }

    public class XmlThemeLoader
    {
        public XCoolForm ThemeForm { get; set; }

        public void ApplyTheme(string path)
        {
            XElement theme = XElement.Load(path);
            ThemeForm.TitleBar.TitleBarColor = ColorTranslator.FromHtml((string)theme.Attribute("TitleBarColor"));
            ThemeForm.TitleBar.CaptionColor = ColorTranslator.FromHtml((string)theme.Attribute("CaptionColor"));
            ThemeForm.BorderColor = ColorTranslator.FromHtml((string)theme.Attribute("BorderColor"));
            ThemeForm.Invalidate();
        }
    }
}
