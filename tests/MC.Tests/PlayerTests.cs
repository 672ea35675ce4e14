/*
 * Drives Form1 end to end through the Player helper. Each test leaves a recording, or a zipped
 * capture, where the form opens it, then starts the form. It calls the form's handlers and
 * protected methods by reflection, pumps messages with Player.Wait, and checks the waveform
 * control, the player and the form's fields. The media player is a clock over the file's length,
 * so the timed checks rest on wall time passed in Player.Wait. Parallel runs are switched off for
 * the assembly, because every Player changes the process's current directory and writes the same
 * fixed recording path.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Ionic.Zip;
using NAudio.Wave;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MC.Tests
{
    public class PlayerTests
    {
        [Fact]
        public void StartOpensTheRecordingAndPlaysIt()
        {
            using (Player p = Player.On(4))
            {
                Assert.Equal(TimeSpan.FromSeconds(4), p.Waveform.TimeDuration);
                Assert.Equal("Playing", p.MPlayer.status);
                // AdjustWaveform takes a length in seconds. For half a second, the control is
                // expected to give one second the whole control width, so a short recording still
                // fills the view.
                Player.Invoke(typeof(Form1), p.Form, "AdjustWaveform", 0.5); // shorter than a second
                Assert.Equal(p.Waveform.Width, p.Waveform.PixelsPerSecond);
            }
        }

        [Fact]
        public void PlayPausesAndStopRewinds()
        {
            using (Player p = Player.On(4))
            {
                // Autostart has the recording playing already, so the first click pauses it, and
                // the wait lets the clock move off zero first.
                Player.Wait(300);
                p.Call("ibtnPlay_Click");
                double paused = p.MPlayer.Ctlcontrols.currentPosition;
                Player.Wait(300);
                // Equal positions across 300 ms show that the clock stopped.
                Assert.Equal(paused, p.MPlayer.Ctlcontrols.currentPosition);
                // timer_Elapsed is called directly, with no sender or args, to move the slider at
                // once: at 100 pixels per second, a pause at 0.314 s expects slider 31.
                Player.Invoke(typeof(Form1), p.Form, "timer_Elapsed", null, null);
                Assert.Equal(Math.Round(paused * p.Waveform.PixelsPerSecond), p.Waveform.SliderPosition);
                p.Call("ibtnPlay_Click");
                Player.Wait(300);
                Assert.True(p.MPlayer.Ctlcontrols.currentPosition > paused);
                p.Call("ibtnStop_Click");
                Assert.Equal(0, p.MPlayer.Ctlcontrols.currentPosition);
                Assert.False(p.Get<Control>("ibtnStop").Enabled);
            }
        }

        [Fact]
        public void EndOfRecordingResetsTheButtons()
        {
            using (Player p = Player.On(1.2))
            {
                Player.Wait(1600);
                Assert.Equal("Stopped", p.MPlayer.status);
                Assert.False(p.Get<Control>("ibtnStop").Enabled);
                Assert.Equal(0, p.Waveform.SliderPosition);
            }
        }

        [Fact]
        public void ClickOnTheWaveformSeeks()
        {
            using (Player p = Player.On(4))
            {
                // Pausing first freezes the clock, so the sought position can be compared to two
                // decimals.
                p.Call("ibtnPlay_Click");
                // OnMouseDown is looked up on Control, which declares it, and invoked on the
                // waveform, so the override runs; x is where 3 s lies at the control's scale.
                Player.Invoke(typeof(Control), p.Waveform, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 3 * p.Waveform.PixelsPerSecond, 80, 0));
                Assert.Equal(3, p.MPlayer.Ctlcontrols.currentPosition, 2);
            }
        }

        [Fact]
        public void SpeedAndVolumeReachThePlayer()
        {
            using (Player p = Player.On(4))
            {
                // Each speed click changes the rate by 0.5 from 1.0, and the slider's 0 to 10
                // scale is expected to map to the volume times ten.
                p.Call("ibtnSpdIncrease_Click");
                Assert.Equal(1.5, p.MPlayer.settings.rate);
                p.Call("ibtnSpdDecrease_Click");
                p.Call("ibtnSpdDecrease_Click");
                Assert.Equal(0.5, p.MPlayer.settings.rate);
                p.Get<MediaSlider.MediaSlider>("mediaSlider1").Value = 7;
                Assert.Equal(70, p.MPlayer.settings.volume);
            }
        }

        [Fact]
        public void ScrollButtonsMoveTheWaveform()
        {
            // 150 s makes the waveform wider than its view, so it can scroll. Each arrow click
            // moves one second's width, and AutoScrollPosition reports that offset as negative.
            using (Player p = Player.On(150))
            {
                p.Call("ibtnRight_Click");
                p.Call("ibtnRight_Click");
                Assert.Equal(-2 * p.Waveform.PixelsPerSecond, p.Waveform.AutoScrollPosition.X);
                p.Call("ibtnLeft_Click");
                Assert.Equal(-p.Waveform.PixelsPerSecond, p.Waveform.AutoScrollPosition.X);
            }
        }

        [Fact]
        public void MarkerWindowIsAddedAndPlaysToItsEnd()
        {
            using (Player p = Player.On(4))
            {
                // Disabling Trim first lets the check below show that adding a window enables it.
                p.Get<Control>("ibtnTrim").Enabled = false;
                // With one-second windows, adds at 0 s and 2 s give markers as start and end
                // pairs: 0, 1, 2, 3.
                p.Waveform.CuttingWindowSize = 1;
                p.Menu("Add Window", 0);
                p.Menu("Add Window", 2 * p.Waveform.PixelsPerSecond);
                Assert.Equal(new[] { 0, 1, 2, 3 }.Select(s => TimeSpan.FromSeconds(s)), p.Waveform.Markers());
                Assert.True(p.Get<Control>("ibtnTrim").Enabled);
                // The form's static System.Timers.Timer is hooked to record whether any Elapsed
                // runs on a thread other than the form's while the window plays.
                System.Timers.Timer timer = (System.Timers.Timer)typeof(Form1).GetField("timer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                bool offUiThread = false;
                System.Timers.ElapsedEventHandler check = (s, e) => offUiThread |= p.Form.InvokeRequired;
                timer.Elapsed += check;
                // One pixel past 2 s falls inside the second window. After 0.5 s the position must
                // lie within it, and by 1.5 s playback must have left the playing state at the
                // window's end.
                p.Menu("Play Window", 2 * p.Waveform.PixelsPerSecond + 1);
                Player.Wait(500);
                Assert.InRange(p.MPlayer.Ctlcontrols.currentPosition, 2, 3);
                Player.Wait(1000);
                timer.Elapsed -= check;
                Assert.False(offUiThread);
                Assert.NotEqual("Playing", p.MPlayer.status);
                // Removing both windows is expected to clear the markers and the unsaved-trim
                // flag.
                p.Menu("Remove Window", 2 * p.Waveform.PixelsPerSecond + 1);
                p.Menu("Remove Window", 1);
                Assert.Empty(p.Waveform.Markers());
                Assert.False(p.Get<bool>("trimNotSaved"));
                p.Menu("Add Window", 0); // the window played last is gone
                Assert.Equal(2, p.Waveform.Markers().Length);
            }
        }

        [Fact]
        public void TrimSavesTheMarkedWindows()
        {
            using (Player p = Player.On(6))
            {
                // The first window, added before the size is set, is expected to reach the
                // recording's 6 s end, since BlockPosition caps times past the data at its length.
                // With the 1 s window from 1 s, the trim then holds 1 + 2 = 3 s, and Markers comes
                // back in time order.
                p.Menu("Add Window", 4 * p.Waveform.PixelsPerSecond);
                p.Waveform.CuttingWindowSize = 1;
                p.Menu("Add Window", 1 * p.Waveform.PixelsPerSecond);
                WavFileUtils.TrimWavFile(Player.Recording, "trim.wav", p.Waveform.Markers());
                using (WaveFileReader trimmed = new WaveFileReader("trim.wav"))
                using (WaveFileReader source = new WaveFileReader(Player.Recording))
                {
                    Assert.Equal(TimeSpan.FromSeconds(3), trimmed.TotalTime);
                    // At 16000 bytes a second, Position 16000 is 1 s and 64000 is 4 s. The trim's
                    // first second must match the source from 1 s, and its next second the source
                    // from 4 s.
                    float[] got = new float[3 * 8000], want = new float[8000];
                    trimmed.ToSampleProvider().Read(got, 0, got.Length);
                    source.Position = 1 * 16000;
                    source.ToSampleProvider().Read(want, 0, 8000);
                    Assert.Equal(want, got.Take(8000));
                    source.Position = 4 * 16000;
                    source.ToSampleProvider().Read(want, 0, 8000);
                    Assert.Equal(want, got.Skip(8000).Take(8000));
                }
                // The MP3 length is summed frame by frame as samples over rate, and the 0.2 s
                // slack covers the encoder's added padding.
                p.Form.WavToMP3("trim.wav", "trim.mp3", true);
                double mp3Seconds = 0;
                using (FileStream mp3 = File.OpenRead("trim.mp3"))
                    for (Mp3Frame frame; (frame = Mp3Frame.LoadFromStream(mp3)) != null; )
                        mp3Seconds += (double)frame.SampleCount / frame.SampleRate;
                Assert.InRange(mp3Seconds, 3, 3.2);
            }
        }

        [Fact]
        public void CallArchiveIsOpened()
        {
            // Instead of a WAV, prepare leaves a password-protected archive holding a capture at
            // the path the form opens. 100 packets of 160 samples at 8 kHz give the 2 s expected,
            // and the archive must be gone once it has been opened.
            using (Player p = new Player(() =>
            {
                using (ZipFile zip = new ZipFile())
                {
                    zip.Password = "ARCHIVE_PASSWORD_PLACEHOLDER";
                    zip.AddEntry("call 42.pcap", Pcap(100));
                    zip.Save(@"c:\belreren\vr\Player\temp.TSF");
                }
            }))
            {
                Assert.Equal(TimeSpan.FromSeconds(100 * 160 / 8000.0), p.Waveform.TimeDuration);
                Assert.False(File.Exists(@"c:\belreren\vr\Player\temp.TSF"));
            }
        }

        /// <summary>A capture of RTP packets over Ethernet, IPv4 and UDP, each carrying 160 PCMU samples.</summary>
        private static byte[] Pcap(int packets)
        {
            MemoryStream s = new MemoryStream();
            BinaryWriter w = new BinaryWriter(s);
            w.Write(0xA1B2C3D4); w.Write((short)2); w.Write((short)4); w.Write(0L); w.Write(65535); w.Write(1);
            for (int i = 0; i < packets; i++)
            {
                // Packets are stamped 20 ms apart, 50 to a second, since 160 samples at 8 kHz last
                // 20 ms. Both lengths count the 14, 20, 8 and 12 header bytes of Ethernet, IPv4,
                // UDP and RTP plus the 160-byte payload.
                w.Write(i / 50); w.Write(i % 50 * 20000); w.Write(14 + 20 + 8 + 12 + 160); w.Write(14 + 20 + 8 + 12 + 160);
                w.Write(new byte[12]); w.Write(new byte[] { 0x08, 0x00 });
                w.Write(new byte[] { 0x45, 0, 0, 20 + 8 + 12 + 160, 0, 0, 0, 0, 64, 17, 0, 0, 10, 0, 0, 1, 10, 0, 0, 2 });
                w.Write(new byte[] { 0x9C, 0x40, 0x9C, 0x40, 0, 8 + 12 + 160, 0, 0 });
                w.Write(new byte[] { 0x80, 0, 0, (byte)i, 0, 0, 0, 0, 0, 0, 0, 1 });
                w.Write(Enumerable.Range(0, 160).Select(n => (byte)n).ToArray());
            }
            return s.ToArray();
        }

        [Fact]
        public void NotesAreSavedDrawnAgainAndRemoved()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "belreren.db"));
            using (Player p = Player.On(6))
            {
                // The answer is set up before the menu click because the dialog shows modally: the
                // poll timer ticks inside the dialog's message loop and presses OK.
                Player.WhenShown<InsertUpdateNotes>(dialog => { dialog.txtNote.Text = "call back"; dialog.btnOk.PerformClick(); });
                p.Menu("Add Note", 3 * p.Waveform.PixelsPerSecond);
                Assert.Equal("call back", p.Waveform.notesCaption[0]);
                Assert.Single(p.Get<ListView>("lstNotes").Items);
            }
            // A second form on the same recording must read the note back from the database: its
            // position, its caption and its list row.
            using (Player p = Player.On(6))
            {
                Assert.Equal(new object[] { 3 * p.Waveform.PixelsPerSecond }, p.Waveform.notesPos.ToArray());
                Assert.Equal("call back", p.Waveform.notesCaption[0]);
                ListView list = p.Get<ListView>("lstNotes");
                list.Visible = true; // Mono keeps no selection in a hidden list
                list.Items[0].Selected = true;
                Player.WhenShown<InsertUpdateNotes>(dialog => { dialog.txtNote.Text += " at 5"; dialog.btnOk.PerformClick(); });
                // With the row selected, Edit opens the dialog on the note's text, to which the
                // answer appends; both the caption and the list's third column must change.
                p.Call("btnEdit_Click");
                Assert.Equal("call back at 5", p.Waveform.notesCaption[0]);
                Assert.Equal("call back at 5", list.Items[0].SubItems[2].Text);
                // Remove Note at the note's x is expected to drop the note from the list.
                p.Menu("Remove Note", 3 * p.Waveform.PixelsPerSecond);
                Assert.Empty(p.Get<ListView>("lstNotes").Items);
            }
        }

        [Fact]
        public void SettingsDialogSavesAndFormAppliesThem()
        {
            using (Player p = Player.On(4))
            {
                // The answer writes the setting itself and then presses the dialog's accept
                // button, and the form is expected to pass the new size on to the waveform.
                Player.WhenShown<MySettings>(dialog => { Properties.Settings.Default.CuttingWindowSize = 9; dialog.AcceptButton.PerformClick(); });
                p.Call("btnSettings_Click");
                Assert.Equal(9, p.Waveform.CuttingWindowSize);
                // Reset puts the settings back to their defaults, so later tests do not start with
                // 9.
                Properties.Settings.Default.Reset();
            }
        }

        [Fact]
        public void ThemedWindowClosesFromItsCloseButton()
        {
            using (Player p = Player.On(4))
            {
                // The caption, and the title bar colour read from BlackTheme.xml the same way the
                // theme loader reads it, show that the theme was applied.
                Assert.Equal("Call Recording Player", p.Form.TitleBar.TitleBarCaption);
                string theme = (string)System.Xml.Linq.XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BlackTheme.xml")).Attribute("TitleBarColor");
                Assert.Equal(ColorTranslator.FromHtml(theme), p.Form.TitleBar.TitleBarColor);
                // The protected click method is invoked as the close button would raise it, and
                // the form must be hidden once the messages are pumped.
                Player.Invoke(typeof(XCoolForm.XCoolForm), p.Form, "OnXCoolFormHolderButtonClick", new XCoolForm.XCoolForm.XCoolFormHolderButtonClickArgs());
                Player.Wait(100);
                Assert.False(p.Form.Visible);
            }
        }
    }
}
