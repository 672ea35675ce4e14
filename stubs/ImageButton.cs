// Stand-in for the third-party image button (Andy.UI.ImageButton): a clickable image that
// shows DisabledImage, PushedImage, HoverImage or NormalImage by its state.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Andy.UI
{
    public class ImageButton : Control
    {
        private Image normalImage, hoverImage, pushedImage, disabledImage;
        private bool hover, pushed;

        public ImageButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public Image NormalImage { get { return normalImage; } set { normalImage = value; Invalidate(); } }
        public Image HoverImage { get { return hoverImage; } set { hoverImage = value; Invalidate(); } }
        public Image PushedImage { get { return pushedImage; } set { pushedImage = value; Invalidate(); } }
        public Image DisabledImage { get { return disabledImage; } set { disabledImage = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image = (!Enabled ? disabledImage : pushed ? pushedImage : hover ? hoverImage : null) ?? normalImage;
            if (image != null)
                e.Graphics.DrawImage(image, ClientRectangle);
        }

        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }
        protected override void OnMouseEnter(EventArgs e) { hover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hover = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { pushed = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { pushed = false; Invalidate(); base.OnMouseUp(e); }
    }
}
