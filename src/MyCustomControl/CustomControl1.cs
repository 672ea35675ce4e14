using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NAudio.Wave;

namespace MyCustomControl
{
    /// <summary>
    /// The recording's waveform under a time ruler, with the marker windows, the notes and the
    /// playback slider, scrolling sideways. A left click moves the slider; the right-click menu
    /// adds, removes and plays the windows and adds, edits and removes the notes.
    /// </summary>
    public class CustomControl1 : ScrollableControl
    {
        private const int RulerHeight = 20;
        private int pixelsPerSecond = 10;
        private int samplesPerPixel = 128;
        private double sliderPosition;
        private TimeSpan timeDuration = TimeSpan.FromMinutes(1);
        private WaveStream waveStream;
        private long startPosition;
        private float[] peaks;
        private bool autoScrollTimeLine;
        private Color sliderForeColor = Color.Red, rulerForeColor = Color.WhiteSmoke, windowForeColor = Color.Orange;
        private Color spectrumForeColor = Color.Green, noteForeColor = Color.White;
        private readonly List<TimeSpan[]> windows = new List<TimeSpan[]>();

        public ArrayList notesPos = new ArrayList();
        public ArrayList notesNo = new ArrayList();
        public ArrayList notesCaption = new ArrayList();
        public ArrayList notesColors = new ArrayList();
        public ArrayList notesPosBySec = new ArrayList();
        public TimeSpan nowTime { get; set; }
        public Point cursor { get; set; }
        public int index;
        public int selectedNote;
        public int removedNote;
        public bool playAll;
        public bool menuClearAll;
        public bool clearAllNotes;

        public event EventHandler SliderPositionChanged;
        public event EventHandler MarkerStateChanged;
        public event EventHandler PlayMarker;
        public event EventHandler NoMarkers;
        public event EventHandler NoteAdded;
        public event EventHandler NoteRemoved;
        public event EventHandler NoteLabelChanged;

        public CustomControl1()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Items.Add("Add Window", null, (s, e) => AddWindow());
            ContextMenuStrip.Items.Add("Remove Window", null, (s, e) => RemoveWindow());
            ContextMenuStrip.Items.Add("Play Window", null, (s, e) => PlayWindow(false));
            ContextMenuStrip.Items.Add("Play All Windows", null, (s, e) => PlayWindow(true));
            ContextMenuStrip.Items.Add(new ToolStripSeparator());
            ContextMenuStrip.Items.Add("Add Note", null, (s, e) => AddNote());
            ContextMenuStrip.Items.Add("Edit Note Caption", null, (s, e) => EditNoteCaption());
            ContextMenuStrip.Items.Add("Remove Note", null, (s, e) => RemoveNote(AdjustPosition(cursor.X)));
            ContextMenuStrip.Items.Add("Clear All Notes", null, (s, e) => ClearNotes(ref menuClearAll));
            ContextMenuStrip.Items.Add("Clear All", null, (s, e) => ClearAll());
        }

        public bool AutoScrollTimeLine { get { return autoScrollTimeLine; } set { Set(ref autoScrollTimeLine, value); } }
        public int CuttingWindowSize { get; set; } = 5;
        public Color NoteForeColor { get { return noteForeColor; } set { Set(ref noteForeColor, value); } }
        public Color RulerForeColor { get { return rulerForeColor; } set { Set(ref rulerForeColor, value); } }
        public Color SliderForeColor { get { return sliderForeColor; } set { Set(ref sliderForeColor, value); } }
        public Color SpectrumForeColor { get { return spectrumForeColor; } set { Set(ref spectrumForeColor, value); } }
        public Color WindowForeColor { get { return windowForeColor; } set { Set(ref windowForeColor, value); } }
        public int SamplesPerPixel { get { return samplesPerPixel; } set { peaks = null; Set(ref samplesPerPixel, value); } }
        public long StartPosition { get { return startPosition; } set { peaks = null; Set(ref startPosition, value); } }
        public WaveStream WaveStream { get { return waveStream; } set { peaks = null; Set(ref waveStream, value); } }

        public int PixelsPerSecond
        {
            get { return pixelsPerSecond; }
            set
            {
                pixelsPerSecond = value;
                for (int i = 0; i < notesPosBySec.Count; i++)
                    notesPos[i] = (int)notesPosBySec[i] * value;
                peaks = null;
                UpdateContentSize();
            }
        }

        public TimeSpan TimeDuration
        {
            get { return timeDuration; }
            set { timeDuration = value; UpdateContentSize(); }
        }

        /// <summary>
        /// The slider, in content pixels.
        /// </summary>
        public double SliderPosition
        {
            get { return sliderPosition; }
            set { sliderPosition = value; ShowSlider(); }
        }

        private int ContentWidth => (int)(timeDuration.TotalSeconds * pixelsPerSecond);

        private void Set<T>(ref T field, T value)
        {
            field = value;
            Invalidate();
        }

        private void UpdateContentSize()
        {
            AutoScrollMinSize = new Size(ContentWidth, 0);
            Invalidate();
        }

        private void ShowSlider()
        {
            int x = (int)sliderPosition + AutoScrollPosition.X;
            if (autoScrollTimeLine && (x < 0 || x >= ClientSize.Width))
                AutoScrollPosition = new Point((int)sliderPosition, 0);
            Invalidate();
        }

        /// <summary>
        /// The content position of client x, snapped to the nearest whole second.
        /// </summary>
        public int AdjustPosition(int x)
        {
            return (x - AutoScrollPosition.X + pixelsPerSecond / 2) / pixelsPerSecond * pixelsPerSecond;
        }

        public TimeSpan[] Markers()
        {
            return windows.OrderBy(w => w[0]).SelectMany(w => w).ToArray();
        }

        /// <summary>
        /// Forgets the windows, the notes and the drawn waveform, before a new file.
        /// </summary>
        public void Clear()
        {
            windows.Clear();
            foreach (ArrayList list in NoteLists())
                list.Clear();
            peaks = null;
            Invalidate();
        }

        public void RemoveNote(int pos)
        {
            int i = notesPos.IndexOf(pos);
            if (i < 0)
                return;
            removedNote = (int)notesNo[i];
            foreach (ArrayList list in NoteLists())
                list.RemoveAt(i);
            Invalidate();
            NoteRemoved?.Invoke(this, EventArgs.Empty);
        }

        private ArrayList[] NoteLists()
        {
            return new[] { notesPos, notesNo, notesCaption, notesColors, notesPosBySec };
        }

        private TimeSpan CursorTime => TimeSpan.FromSeconds((double)(cursor.X - AutoScrollPosition.X) / pixelsPerSecond);

        private int WindowUnderCursor()
        {
            TimeSpan[] m = Markers();
            for (int i = 0; i + 1 < m.Length; i += 2)
                if (m[i] <= CursorTime && CursorTime < m[i + 1])
                    return i / 2;
            return -1;
        }

        private void AddWindow()
        {
            int start = AdjustPosition(cursor.X) / pixelsPerSecond;
            int end = Math.Min(start + CuttingWindowSize, (int)timeDuration.TotalSeconds);
            if (end <= start)
                return;
            windows.Add(new[] { TimeSpan.FromSeconds(start), TimeSpan.FromSeconds(end) });
            Invalidate();
            MarkerStateChanged?.Invoke(this, EventArgs.Empty);
        }

        private void RemoveWindow()
        {
            int i = WindowUnderCursor();
            if (i < 0)
                return;
            windows.Remove(windows.OrderBy(w => w[0]).ElementAt(i));
            Invalidate();
            if (windows.Count == 0)
                NoMarkers?.Invoke(this, EventArgs.Empty);
        }

        private void PlayWindow(bool all)
        {
            index = WindowUnderCursor();
            if (windows.Count == 0 || (!all && index < 0))
                return;
            playAll = all;
            PlayMarker?.Invoke(this, EventArgs.Empty);
        }

        private void AddNote()
        {
            int pos = AdjustPosition(cursor.X);
            if (notesPos.Contains(pos) || pos > ContentWidth)
                return;
            notesPos.Add(pos);
            notesNo.Add(notesNo.Count == 0 ? 1 : notesNo.Cast<int>().Max() + 1);
            notesCaption.Add("");
            notesColors.Add(noteForeColor);
            notesPosBySec.Add(pos / pixelsPerSecond);
            NoteAdded?.Invoke(this, EventArgs.Empty);
            Invalidate(); // the caption comes from NoteAdded's handler
        }

        private void EditNoteCaption()
        {
            int i = notesPos.IndexOf(AdjustPosition(cursor.X));
            string caption = i < 0 ? null : Prompt(notesCaption[i].ToString());
            if (caption == null)
                return;
            selectedNote = (int)notesNo[i];
            notesCaption[i] = caption;
            Invalidate();
            NoteLabelChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ClearNotes(ref bool flag)
        {
            flag = true;
            foreach (ArrayList list in NoteLists())
                list.Clear();
            Invalidate();
            NoteRemoved?.Invoke(this, EventArgs.Empty);
        }

        private void ClearAll()
        {
            windows.Clear();
            ClearNotes(ref clearAllNotes);
            NoMarkers?.Invoke(this, EventArgs.Empty);
        }

        private string Prompt(string text)
        {
            using (Form prompt = new Form())
            {
                TextBox box = new TextBox { Text = text, Location = new Point(8, 8), Width = 244 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(96, 36) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(177, 36) };
                prompt.Text = "Note Caption";
                prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
                prompt.StartPosition = FormStartPosition.CenterParent;
                prompt.ClientSize = new Size(260, 68);
                prompt.Controls.AddRange(new Control[] { box, ok, cancel });
                prompt.AcceptButton = ok;
                prompt.CancelButton = cancel;
                return prompt.ShowDialog(this) == DialogResult.OK ? box.Text : null;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            cursor = e.Location;
            if (e.Button != MouseButtons.Left)
                return;
            sliderPosition = Math.Max(0, Math.Min(e.X - AutoScrollPosition.X, ContentWidth));
            nowTime = TimeSpan.FromSeconds(sliderPosition / pixelsPerSecond);
            Invalidate();
            SliderPositionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The loudest sample of each pixel's SamplesPerPixel samples, read from WaveStream once.
        /// </summary>
        private float[] Peaks()
        {
            if (peaks != null)
                return peaks;
            List<float> list = new List<float>();
            if (waveStream != null && samplesPerPixel > 0)
            {
                waveStream.Position = startPosition;
                ISampleProvider samples = waveStream.ToSampleProvider();
                float[] buffer = new float[samplesPerPixel * waveStream.WaveFormat.Channels];
                int read;
                while ((read = samples.Read(buffer, 0, buffer.Length)) > 0)
                    list.Add(buffer.Take(read).Max(s => Math.Abs(s)));
            }
            return peaks = list.ToArray();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int offset = AutoScrollPosition.X;
            int first = -offset, last = Math.Min(ContentWidth, first + ClientSize.Width);
            int half = (ClientSize.Height - RulerHeight) / 2 - 2, middle = RulerHeight + 2 + half;

            using (Pen ruler = new Pen(rulerForeColor))
            {
                g.DrawLine(ruler, 0, RulerHeight - 1, ClientSize.Width, RulerHeight - 1);
                int step = new[] { 1, 2, 5, 10, 15, 30, 60, 120, 300, 600 }.First(s => s * pixelsPerSecond >= 40 || s == 600);
                for (int s = first / pixelsPerSecond; s * pixelsPerSecond <= last; s++)
                {
                    int x = s * pixelsPerSecond + offset;
                    if (s % step == 0)
                        TextRenderer.DrawText(g, TimeSpan.FromSeconds(s).ToString(@"m\:ss"), Font, new Point(x + 1, 0), rulerForeColor);
                    if (s % step == 0 || pixelsPerSecond >= 4)
                        g.DrawLine(ruler, x, RulerHeight - (s % step == 0 ? 10 : 4), x, RulerHeight - 1);
                }
            }
            using (Brush fill = new SolidBrush(Color.FromArgb(80, windowForeColor)))
            using (Pen edge = new Pen(windowForeColor))
                foreach (TimeSpan[] w in windows)
                {
                    Rectangle r = Rectangle.FromLTRB((int)(w[0].TotalSeconds * pixelsPerSecond) + offset, RulerHeight, (int)(w[1].TotalSeconds * pixelsPerSecond) + offset, ClientSize.Height - 1);
                    g.FillRectangle(fill, r);
                    g.DrawRectangle(edge, r);
                }
            float[] p = Peaks();
            using (Pen wave = new Pen(spectrumForeColor))
                for (int x = Math.Max(first, 0); x < last && x < p.Length; x++)
                {
                    int h = Math.Max(1, (int)(p[x] * half));
                    g.DrawLine(wave, x + offset, middle - h, x + offset, middle + h);
                }
            for (int i = 0; i < notesPos.Count; i++)
            {
                int x = (int)notesPos[i] + offset;
                Color c = i < notesColors.Count ? (Color)notesColors[i] : noteForeColor;
                using (Pen note = new Pen(c))
                    g.DrawLine(note, x, RulerHeight, x, ClientSize.Height);
                TextRenderer.DrawText(g, notesNo[i] + " " + notesCaption[i], Font, new Point(x + 2, RulerHeight + 2), c);
            }
            using (Pen slider = new Pen(sliderForeColor, 2))
                g.DrawLine(slider, (int)sliderPosition + offset, 0, (int)sliderPosition + offset, ClientSize.Height);
        }
    }
}
