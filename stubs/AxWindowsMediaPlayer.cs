// Stand-in for Windows Media Player's ActiveX control (AxWMPLib.AxWindowsMediaPlayer).
// There is no COM and no sound device here: it is a playback clock over the media's length,
// which it reads from the WAV file given in URL. PlayStateChange numbers the states as the
// real control does (1 stopped, 2 paused, 3 playing, 8 media ended) and is raised only when
// the state changes. Like the real control, it is used from the UI thread.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NAudio.Wave;

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class WMPSettings
    {
        private readonly AxWindowsMediaPlayer player;
        private double playRate = 1.0;

        internal WMPSettings(AxWindowsMediaPlayer player)
        {
            this.player = player;
        }

        public bool autoStart { get; set; } = true;
        /// <summary>
        /// volume is only stored in this stub, while the ActiveX control sets the playback loudness
        /// from it.
        /// </summary>
        public int volume { get; set; } = 50;

        public double rate
        {
            get { return playRate; }
            set { player.Rebase(); playRate = value; }
        }
    }

    public class WMPControls
    {
        private readonly AxWindowsMediaPlayer player;

        internal WMPControls(AxWindowsMediaPlayer player)
        {
            this.player = player;
        }

        public double currentPosition
        {
            get { return player.Position(); }
            set { player.Seek(value); }
        }

        public void play() { player.SetState(3); }
        public void pause() { player.SetState(2); }
        public void stop() { player.SetState(1); }
    }

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url = "";
        private double length;
        private int state;            // 0: no media open
        private double basePosition;  // seconds at baseTime
        private DateTime baseTime;
        private readonly Timer endWatch = new Timer { Interval = 100 };

        public AxWindowsMediaPlayer()
        {
            settings = new WMPSettings(this);
            Ctlcontrols = new WMPControls(this);
            endWatch.Tick += (s, e) => CheckEnd();
        }

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public AxHost.State OcxState { get; set; }
        public WMPSettings settings { get; }
        public WMPControls Ctlcontrols { get; }

        public string URL
        {
            get { return url; }
            set
            {
                // A missing or non-WAV file throws at this assignment in this stub, while the
                // ActiveX control plays other media formats and reports a bad file through its
                // events instead.
                using (WaveFileReader reader = new WaveFileReader(value))
                    length = reader.TotalTime.TotalSeconds;
                url = value;
                state = 1;
                basePosition = 0;
                if (settings.autoStart)
                    SetState(3);
            }
        }

        public string status
        {
            get
            {
                switch (state)
                {
                    case 1: return "Stopped";
                    case 2: return "Paused";
                    case 3: return "Playing";
                    default: return "";
                }
            }
        }

        public void close()
        {
            state = 0;
            basePosition = 0;
        }

        public void BeginInit() { }
        public void EndInit() { }

        internal double Position()
        {
            double pos = basePosition;
            if (state == 3)
                pos += (DateTime.Now - baseTime).TotalSeconds * settings.rate;
            return Math.Min(pos, length);
        }

        internal void Rebase()
        {
            basePosition = Position();
            baseTime = DateTime.Now;
        }

        internal void Seek(double seconds)
        {
            basePosition = Math.Max(0, Math.Min(seconds, length));
            baseTime = DateTime.Now;
        }

        internal void SetState(int newState)
        {
            // with no media open (none given, or closed) only play opens URL again
            if (url == "" || state == newState || (state == 0 && newState != 3))
                return;
            Rebase();
            if (newState == 1)
                basePosition = 0;
            state = newState;
            if (newState == 3)
                endWatch.Start();
            PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent(newState));
        }

        private void CheckEnd()
        {
            if (state != 3)
                endWatch.Stop();
            else if (Position() >= length)
            {
                state = 8;
                PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent(8));
                SetState(1);
            }
        }
    }
}
