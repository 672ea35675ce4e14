// Stand-in for the third-party volume slider (MediaSlider.MediaSlider): a horizontal slider
// that a click or drag on its track, or the arrow keys, set. The properties that only shape
// the real control's looks are kept and not drawn.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MediaSlider
{
    public class MediaSlider : UserControl
    {
        public enum AnimateSpeed { High }
        public enum ButtonType { Round }
        public enum FlyOutStyle { None }
        public enum TickMode { None }
        public enum TrackType { Line }

        public delegate void ValueChangedDelegate(object sender, EventArgs e);
        public event ValueChangedDelegate ValueChanged;

        private int value;

        public MediaSlider()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable, true);
        }

        public int Minimum { get; set; }
        public int Maximum { get; set; } = 10;
        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 2;
        public Color ButtonColor { get; set; } = Color.Gray;
        public Size ButtonSize { get; set; } = new Size(10, 10);
        public Color TrackProgressColor { get; set; } = Color.RoyalBlue;
        public bool Animated { get; set; }
        public float AnimationSize { get; set; }
        public AnimateSpeed AnimationSpeed { get; set; }
        public Image BackGroundImage { get; set; }
        public Color ButtonAccentColor { get; set; }
        public Color ButtonBorderColor { get; set; }
        public uint ButtonCornerRadius { get; set; }
        public ButtonType ButtonStyle { get; set; }
        public Orientation Orientation { get; set; }
        public bool ShowButtonOnHover { get; set; }
        public FlyOutStyle SliderFlyOut { get; set; }
        public bool SmoothScrolling { get; set; }
        public Color TickColor { get; set; }
        public TickStyle TickStyle { get; set; }
        public TickMode TickType { get; set; }
        public Color TrackBorderColor { get; set; }
        public int TrackDepth { get; set; } = 4;
        public Color TrackFillColor { get; set; }
        public bool TrackShadow { get; set; }
        public Color TrackShadowColor { get; set; }
        public TrackType TrackStyle { get; set; }

        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(Minimum, Math.Min(Maximum, value));
                if (v == this.value)
                    return;
                this.value = v;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private int TrackLeft => ButtonSize.Width / 2;
        private int TrackWidth => Math.Max(1, ClientSize.Width - ButtonSize.Width);
        private int ValueX => TrackLeft + (Maximum > Minimum ? (value - Minimum) * TrackWidth / (Maximum - Minimum) : 0);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = ClientSize.Height / 2;
            using (Pen track = new Pen(Color.DimGray, TrackDepth))
                e.Graphics.DrawLine(track, TrackLeft, y, TrackLeft + TrackWidth, y);
            using (Pen progress = new Pen(TrackProgressColor, TrackDepth))
                e.Graphics.DrawLine(progress, TrackLeft, y, ValueX, y);
            using (Brush button = new SolidBrush(ButtonColor))
                e.Graphics.FillEllipse(button, ValueX - ButtonSize.Width / 2, y - ButtonSize.Height / 2, ButtonSize.Width, ButtonSize.Height);
        }

        private void SetFromX(int x)
        {
            Value = Minimum + (int)Math.Round((double)(x - TrackLeft) * (Maximum - Minimum) / TrackWidth);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button == MouseButtons.Left)
                SetFromX(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                SetFromX(e.X);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Left)
                Value -= SmallChange;
            else if (e.KeyCode == Keys.Right)
                Value += SmallChange;
        }
    }
}
