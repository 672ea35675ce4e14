/*
 * A Windows Forms player window that loads one recording, which may first be unpacked from an
 * archive. It draws the waveform in the custom timeline control and plays the same audio through
 * the embedded Windows Media Player control. Form1_Load fixes the startup order: settings, archive
 * extraction, file load, note markers and the notes list from an OLE DB database, then playback. A
 * 200 ms timer runs on the UI thread, moves the timeline slider to the player position and ends
 * marker playback. The timer, PlayMedia, StopMedia and the control's events share the playing,
 * playingSingleMarker and playingAllMarkers flags and markerDuration. Marker ranges can be trimmed
 * to wav or mp3, and note edits are written back to rows keyed by the lowercased file name.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using Ionic.Zip;
using NAudio.Wave;
using XCoolForm;
using System.IO;
using MyCustomControl;

namespace MC
{
    public partial class Form1 : XCoolForm.XCoolForm
    {
        /// <summary>
        /// Full path of the recording. Form1_Load sets a default, and createWavFile replaces it
        /// with the extracted temp.wav when an archive is present.
        /// </summary>
        private string fullFileName;
        /// <summary>
        /// Lowercased name without its directory. Every notes query and update uses it as the
        /// filename key.
        /// </summary>
        private string fileName;
        /// <summary>
        /// Form1_Load sets this and callID to "0", and both are handed to the note dialog
        /// unchanged.
        /// </summary>
        private string userID;
        private string callID;
        private MySettings settings;
        /// <summary>
        /// Static, so all Form1 instances share it. The 10000 ms given here is replaced by 200 ms
        /// in Form1_Load before the timer is ever started.
        /// </summary>
        private static System.Timers.Timer timer = new System.Timers.Timer(10000);
        /// <summary>
        /// Created once in Form1_Load. Each query opens it and closes it again, so it is not held
        /// open between calls.
        /// </summary>
        private OleDbConnection connection;
        /// <summary>
        /// Holds the same object that CreateWaveStream returns in waveFileReader, and is also given
        /// to the waveform control.
        /// </summary>
        private WaveStream fileWaveStream;
        /// <summary>
        /// Disposed and replaced on every CreateWaveStream call. AdjustWaveform reads its sample
        /// rate.
        /// </summary>
        private WaveFileReader waveFileReader;
        /// <summary>
        /// Zoom level taken from settings. AdjustWaveform restores it when the recording is too
        /// long to fit the control's width.
        /// </summary>
        private int defaultPixPerSec;
        /// <summary>
        /// Length of the loaded recording in seconds, kept so the Settings button can redo the
        /// zoom.
        /// </summary>
        private double tsec;
        /// <summary>
        /// Bounds of the marker range now playing. In single-marker mode both are truncated to
        /// whole seconds.
        /// </summary>
        private TimeSpan lowerLimit;
        private TimeSpan upperLimit;
        /// <summary>
        /// Marker times from the control, read in pairs: an even index is a range start and the
        /// next odd index is its end.
        /// </summary>
        private TimeSpan[] markerDuration;
        /// <summary>
        /// Index of the start entry of the chosen pair, which is the control's marker index times
        /// two.
        /// </summary>
        private int selectedMarker;
        private string originalfile;
        private string savedfile;
        /// <summary>
        /// Set when markers change and cleared by a save or by removing all markers. When true,
        /// closing the form asks for confirmation.
        /// </summary>
        private bool trimNotSaved = false;
        /// <summary>
        /// Working folder for the archive, the extracted pcap and the temp.wav that createWavFile
        /// points fullFileName at.
        /// </summary>
        private string myAppPath = @"c:\belreren\vr\Player";
        private XmlThemeLoader xtl = new XmlThemeLoader();
        /// <summary>
        /// Loop flag for press-and-hold scrolling. The MouseDown handlers loop while it is true,
        /// and a MouseUp clears it.
        /// </summary>
        private bool scroll = true;
        /// <summary>
        /// Records whether the player was last told to play. PlayMedia reads it to choose between
        /// play and pause.
        /// </summary>
        private bool playing = false;
        /// <summary>
        /// Wav decoded from an mp3 source, kept in the user's roaming application data folder. Both
        /// the reader and the player use it.
        /// </summary>
        string tempWav = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "temp.wav");
        /// <summary>
        /// Intermediate trimmed wav written before it is encoded to mp3.
        /// </summary>
        string trimWav = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "trim.wav");
        private SaveFileDialog saveFileDialog1 = new SaveFileDialog();
        /// <summary>
        /// Even index into markerDuration of the pair now playing during play-all.
        /// </summary>
        private int nowPlayingMarker = 0;
        private bool playingSingleMarker = false;
        private bool playingAllMarkers = false;
        private ToolTip tooltip = new ToolTip();
        private bool multiplesave = true;
        /// <summary>
        /// Native function with no arguments. It runs once for each pcap entry extracted from the
        /// archive.
        /// </summary>
        [DllImport("Convert.dll")]
        public extern static bool myfunctionforDLL();
        public Form1()
        {
            InitializeComponent();
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            // Applied first, so PixelsPerSecond holds the user setting before defaultPixPerSec is
            // captured below and before note positions are scaled by it.
            ApplyCurrentSettings();
            fullFileName = @"C:\Belreren\VR\Player\Play.wav";
            // The return value is not used. If no archive exists, fullFileName keeps the default
            // path.
            createWavFile();

            userID = "0";
            callID = "0";
            // Path.Combine returns its second argument when that argument is rooted, so with the
            // absolute path here originalfile equals fullFileName.
            originalfile = Path.Combine(Application.StartupPath, fullFileName);
            // Strips the directory, for example "C:\...\Play.wav" gives "play.wav". Lowercasing
            // keeps the database key the same whatever the case of the path.
            if (fullFileName.Contains('\\'))
            {
                fileName = fullFileName.Substring(fullFileName.LastIndexOf('\\') + 1);
                fileName = fileName.ToLower();
            }
            else
            {
                fileName = fullFileName;
                fileName = fileName.ToLower();
            }

            // 200 ms repeating ticks. SynchronizingObject makes Elapsed run on the form's thread,
            // so the handler can touch controls directly.
            timer.Interval = 200;
            timer.AutoReset = true;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);//To update the status of recorded file
            // This handler is attached on each Load, and because the timer is static, every
            // attached handler runs on each tick.
            timer.SynchronizingObject = this;

            // The loader must be bound to this form before applytheme asks it to restyle the
            // window.
            xtl.ThemeForm = this;
            applytheme();
            // Play stays disabled until LoadFile succeeds. Stop and Trim are enabled by PlayMedia
            // or by a marker change.
            this.ibtnPlay.Enabled = false;
            this.ibtnStop.Enabled = false;
            this.ibtnTrim.Enabled = false;
            defaultPixPerSec = customControl11.PixelsPerSecond;
            // Width may range from 690 to 700, and height is fixed at 299 by the matching
            // MinimumSize.
            this.MaximumSize = new System.Drawing.Size(700, 299);
            // Without this, setting the player URL in CreateWaveStream could start playback on its
            // own. Here playback starts only through PlayMedia.
            MPlayer.settings.autoStart = false;
            tooltip.SetToolTip(btnDelete, "Delete note");
            tooltip.SetToolTip(btnEdit, "Edit note");
            tooltip.SetToolTip(btnSettings, "Settings");
            tooltip.SetToolTip(ibtnEmail, "Save File");
            tooltip.SetToolTip(ibtnPlay, "Play");
            tooltip.SetToolTip(ibtnStop, "Stop");
            tooltip.SetToolTip(ibtnTrim, "Trim File");
            tooltip.SetToolTip(ibtnSpdDecrease, "Decrease Playback Speed");
            tooltip.SetToolTip(ibtnSpdIncrease, "Increase Playback Speed");
            tooltip.SetToolTip(mediaSlider1, "Volume Bar");
            tooltip.SetToolTip(ibtnRight, "Scroll Spectrum Right");
            tooltip.SetToolTip(ibtnLeft, "Scroll Spectrum Left");
            tooltip.ShowAlways = true;
            // Loading first lets AdjustWaveform set the final PixelsPerSecond, which MarkNotes
            // multiplies note seconds by.
            LoadFile(fullFileName);
            connection = new OleDbConnection(GetConnectionString());
            MarkNotes();
            LoadList();
            // playing is still false, so this call takes the play branch and starts playback
            // straight away.
            PlayMedia();
        }

        /// <summary>
        /// Returns true when the archive existed and was processed, and false when there was
        /// nothing to unpack.
        /// </summary>
        private bool createWavFile()
        {

            string TsfPath = @"c:\belreren\vr\Player\temp.TSF";

            try
            {
                // Removes a pcap left by an earlier run before extracting. A failure is logged and
                // does not stop the method.
                if (File.Exists(myAppPath + @"\temp.pcap"))
                    File.Delete(myAppPath + @"\temp.pcap");
            }
            catch (Exception er)
            {
                myAppLogs.WriteLog(er);
            }
            if (File.Exists(TsfPath))
            {
                // The using block closes the archive before the delete further down runs.
                using (ZipFile zip = Ionic.Zip.ZipFile.Read(TsfPath))
                {
                    // Iterates a snapshot list, so renaming entries inside the loop does not
                    // change the sequence being enumerated.
                    foreach (ZipEntry e in zip.ToList())
                    {
                        String entryName = e.FileName.ToLower();
                        // A match must come after the first character: "call.pcap" matches at
                        // index 4, but a name that starts with ".pcap" does not.
                        if (entryName.IndexOf(".pcap") > 0)
                        {
                            // Every matching entry is extracted under the same name, so with
                            // several pcap entries each one replaces the previous file before the
                            // native call.
                            e.FileName = "temp.pcap";
                            e.ExtractWithPassword(myAppPath, "ARCHIVE_PASSWORD_PLACEHOLDER");
                            myfunctionforDLL();
                            // After the native call, the rest of the load reads temp.wav from the
                            // working folder.
                            fullFileName = myAppPath + @"\temp.wav";
                        }
                    }
                }

                // Cleanup errors are logged instead of shown, so the load continues even if the
                // files cannot be removed.
                try
                {
                    if (File.Exists(TsfPath))
                        File.Delete(TsfPath);

                    if (File.Exists(myAppPath + @"\temp.pcap"))
                        File.Delete(myAppPath + @"\temp.pcap");
                }
                catch (Exception er)
                {
                    myAppLogs.WriteLog(er);
                }
                return true;
            }
            else
                return false;
        }

        private void applytheme()
        {
            this.TitleBar.TitleBarCaption = "Call Recording Player";
            // The theme file is read from the application's startup folder.
            xtl.ApplyTheme(Path.Combine(Application.StartupPath, "BlackTheme.xml"));
        }


        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Lets pending UI messages run inside the tick.
            Application.DoEvents();
            double ms = 0;
            try
            {
                // Seconds become milliseconds and then a pixel. At 12.34 s and 10 pixels per
                // second, ms is 12340, msPerPixel is 100 and the slider goes to 123. Any exception
                // leaves ms at 0.
                ms = MPlayer.Ctlcontrols.currentPosition * 1000;
                double msPerPixel = 1000.0 / customControl11.PixelsPerSecond;
                double nowpos = Math.Round(ms / msPerPixel);
                customControl11.SliderPosition = nowpos;
            }
            catch (Exception)
            {
            }
            if (playingSingleMarker)
            {
                // The cast comes before the division, so 12340 ms gives 12 s. Playback stops only
                // when this whole-second value equals upperLimit exactly.
                TimeSpan currentPlaying = new TimeSpan(0, 0, (int)ms / 1000);
                if (currentPlaying.CompareTo(upperLimit) == 0)
                {
                    StopMedia();
                    playingSingleMarker = false;
                }
            }
            else if (playingAllMarkers)
            {
                TimeSpan currentPlaying = new TimeSpan(0, 0, (int)ms / 1000);
                // Play-all reads the current pair on every tick. With six entries,
                // nowPlayingMarker goes 0, 2, 4, and at 4 the test 4 < 4 fails, so playback stops
                // after the third range.
                lowerLimit = markerDuration[nowPlayingMarker];
                upperLimit = markerDuration[nowPlayingMarker + 1];
                if (currentPlaying.CompareTo(upperLimit) == 0)
                {
                    if (nowPlayingMarker < (markerDuration.Length - 2))
                    {
                        nowPlayingMarker = nowPlayingMarker + 2;
                        lowerLimit = markerDuration[nowPlayingMarker];
                        upperLimit = markerDuration[nowPlayingMarker + 1];
                        // Jumps straight to the next range's start and skips the audio between
                        // ranges.
                        MPlayer.Ctlcontrols.currentPosition = lowerLimit.TotalSeconds;
                    }
                    else
                    {
                        StopMedia();
                        playingAllMarkers = false;
                    }
                }
            }
        }

        /// <summary>
        /// method used to create a WaveFileReader for feeding to both the player and the waveform viewer
        /// </summary>
        /// <param name="fullFileName">Name of the file to open</param>
        /// <returns>A WaveFileReader instance.</returns>
        public WaveStream CreateWaveStream(string fullFileName)
        {
            try
            {
                // Releases the previous reader and the player's hold on the file before either is
                // reopened.
                if (waveFileReader != null)
                {
                    waveFileReader.Dispose();
                    MPlayer.close();
                }
                // The test is case-sensitive, so "X.MP3" goes to the wav branch. An mp3 is decoded
                // to tempWav because WaveFileReader reads only wav data, and the player is pointed
                // at that same wav.
                if (fullFileName.EndsWith("mp3"))
                {
                    Mp3ToWav(fullFileName, tempWav);
                    waveFileReader = new WaveFileReader(tempWav);
                    MPlayer.URL = tempWav;
                }
                else
                {
                    waveFileReader = new WaveFileReader(fullFileName);
                    MPlayer.URL = fullFileName;
                }

                // AdjustWaveform reads waveFileReader, so the reader must be assigned before this
                // point.
                customControl11.TimeDuration = waveFileReader.TotalTime;
                tsec = waveFileReader.TotalTime.TotalSeconds;
                AdjustWaveform(tsec);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Media Center: Closing Application");
                // On failure the method still returns whatever waveFileReader holds after the
                // attempt.
                Application.Exit();
            }

            return waveFileReader;


        }


        private void AdjustWaveform(double tsec)
        {
            // The recording's width at the current zoom is compared with the control's width. For
            // 30.7 s at 10 pixels per second, 300 is less than 608, so the zoom becomes 608 / 30 =
            // 20. Math.Max avoids dividing by zero for recordings shorter than one second.
            if (((int)tsec * customControl11.PixelsPerSecond) < this.customControl11.Width)
                customControl11.PixelsPerSecond = this.customControl11.Width / Math.Max(1, (int)tsec);
            else
                customControl11.PixelsPerSecond = defaultPixPerSec;
            // Integer division. For example, 8000 Hz at 20 pixels per second gives 400 samples per
            // pixel.
            customControl11.SamplesPerPixel = waveFileReader.WaveFormat.SampleRate / customControl11.PixelsPerSecond;
        }


        private void customControl11_SliderPositionChanged(object sender, EventArgs e)
        {
            try
            {
                CustomControl1 ctrl = (CustomControl1)sender;
                // When the user moves the timeline slider, the player seeks to the time the
                // control reports.
                MPlayer.Ctlcontrols.currentPosition = ctrl.nowTime.TotalSeconds;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Media Center");
            }
        }

        /// <summary>
        /// convert an MP3 file to .wav format.
        /// </summary>
        /// <param name="mp3File">Full path for mp3 file</param>
        /// <param name="wavFile">Full path for wav file</param>
        public static void Mp3ToWav(string mp3File, string wavFile)
        {
            try
            {
                // The mp3 reader is wrapped in a PCM conversion stream, and WaveFileWriter writes
                // the whole decoded stream to wavFile.
                using (Mp3FileReader reader = new Mp3FileReader(mp3File))
                {
                    using (WaveStream pcmStream = WaveFormatConversionStream.CreatePcmStream(reader))
                    {
                        WaveFileWriter.CreateWaveFile(wavFile, pcmStream);
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Media Center: Closing Application");
                // A conversion failure ends the application instead of returning to the caller.
                Application.Exit();
            }
        }

        public void WavToMP3(string source, string output, bool waitFlag)
        {
            try
            {
                // Standard LAME options: 32 kbps, resampled to 22.05 kHz, mono. The paths are
                // quoted so spaces in them survive.
                string cmd = "-b 32 --resample 22.05 -m m \"" + source + "\" \"" + output + "\"";
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                startInfo.FileName = Path.Combine(Application.StartupPath, "lame.exe");
                startInfo.Arguments = cmd;
                startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
                System.Diagnostics.Process lamep = System.Diagnostics.Process.Start(startInfo);
                // With waitFlag false the method returns while the encoder may still be running,
                // and Dispose releases only the process handle.
                if (waitFlag)
                {
                    lamep.WaitForExit();
                }

                lamep.Dispose();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Media Center");
            }
        }

        private void ibtnPlay_Click(object sender, EventArgs e)
        {
            PlayMedia();
        }

        private void ibtnStop_Click(object sender, EventArgs e)
        {
            StopMedia();
        }
        /// <summary>
        /// used to load a file.
        /// </summary>
        /// <param name="mediaFile">Media file with its complete path</param>
        private void LoadFile(string mediaFile)
        {
            //Load file
            try
            {
                // Clears the control and resets its slider before the new audio is attached.
                customControl11.Clear();
                customControl11.SliderPosition = 0;
                if (fileWaveStream != null)
                    fileWaveStream.Dispose();
                // Closes the player only if it reports a status, so the first load skips the
                // close.
                if (MPlayer.status != "")
                    MPlayer.close();
                fileWaveStream = CreateWaveStream(mediaFile);
                customControl11.WaveStream = fileWaveStream;

                this.ibtnPlay.Enabled = true;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Media Center");
            }
        }

        private void ibtnTrim_Click(object sender, EventArgs e)
        {
            try
            {
                TimeSpan[] markers = customControl11.Markers();
                // Nothing happens when no markers are set.
                if (markers.Length > 0)
                {
                    saveFileDialog1.Filter = "Wav File|*.wav|Mp3 File|*.mp3";
                    saveFileDialog1.Title = "Save Trimmed File";
                    saveFileDialog1.InitialDirectory = Application.StartupPath;
                    // The default name is replaced on every click, and no overwrite prompt is
                    // shown.
                    saveFileDialog1.FileName = "EmailWaveFile";
                    saveFileDialog1.OverwritePrompt = false;
                    if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                    {
                        if (saveFileDialog1.FileName != "")
                        {
                            // FilterIndex is 1-based: 1 is the wav filter and 2 is the mp3 filter.
                            switch (saveFileDialog1.FilterIndex)
                            {
                                case 1://wav format
                                    // An mp3 source is trimmed from its decoded tempWav, because
                                    // the trim works on wav files.
                                    if (fullFileName.EndsWith("mp3"))
                                        WavFileUtils.TrimWavFile(tempWav, saveFileDialog1.FileName, markers);
                                    else
                                        WavFileUtils.TrimWavFile(fullFileName, saveFileDialog1.FileName, markers);
                                    break;
                                case 2://mp3 format
                                    WavFileUtils.TrimWavFile(fullFileName.EndsWith("mp3") ? tempWav : fullFileName, trimWav, markers);
                                    // The trim goes to trimWav first and is then encoded without
                                    // waiting, so the message below can appear before the mp3 is
                                    // finished.
                                    WavToMP3(trimWav, saveFileDialog1.FileName, false);
                                    break;
                            }

                            trimNotSaved = false;
                            savedfile = saveFileDialog1.FileName;
                            MessageBox.Show("Trim File Saved", "Media Center");
                        }
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Media Center");
            }
        }

        private void ibtnSpdIncrease_Click(object sender, EventArgs e)
        {
            // Steps by 0.5 and stops at 4.5, for example 1.0 becomes 1.5.
            if (MPlayer.settings.rate <= 4)
                MPlayer.settings.rate = MPlayer.settings.rate + 0.5;
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The settings dialog is created once, reused on later clicks and disposed in
                // Form1_FormClosed.
                if (settings == null)
                {
                    settings = new MySettings();
                }
                if (settings.ShowDialog(this) == DialogResult.OK)
                {
                    // Re-reads the stored settings so ApplyCurrentSettings sees what the dialog
                    // saved.
                    MC.Properties.Settings.Default.Reload();
                    this.ApplyCurrentSettings();
                    // Only a changed zoom resets the default and redoes the waveform fit for the
                    // current recording.
                    if (customControl11.PixelsPerSecond != defaultPixPerSec)
                    {
                        defaultPixPerSec = customControl11.PixelsPerSecond;
                        AdjustWaveform(tsec);
                    }
                }

            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Media Center");
            }
        }
        private void ApplyCurrentSettings()
        {
            customControl11.PixelsPerSecond = Properties.Settings.Default.PixelsPerSecond;
            customControl11.CuttingWindowSize = Properties.Settings.Default.CuttingWindowSize;
            customControl11.SliderForeColor = Properties.Settings.Default.SliderForeColor;
            customControl11.RulerForeColor = Properties.Settings.Default.RulerForeColor;
            customControl11.WindowForeColor = Properties.Settings.Default.WindowForeColor;
            customControl11.SpectrumForeColor = Properties.Settings.Default.SpectrumForeColor;
            customControl11.AutoScrollTimeLine = Properties.Settings.Default.AutoScroll;
            customControl11.NoteForeColor = Properties.Settings.Default.NoteForeColor;
            // The stored volume is on the slider's 0 to 10 scale.
            mediaSlider1.Value = Properties.Settings.Default.Volume;
            // The trim and save dialogs set InitialDirectory to the startup folder themselves, so
            // this value is replaced when they open.
            saveFileDialog1.InitialDirectory = Properties.Settings.Default.SaveDir;
        }

        private void ibtnSpdDecrease_Click(object sender, EventArgs e)
        {
            // Steps down by 0.5 and stops at 0.5.
            if (MPlayer.settings.rate > 0.5)
                MPlayer.settings.rate = MPlayer.settings.rate - 0.5;
        }

        private void ibtnEmail_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Wav File|*.wav";
            saveFileDialog1.Title = "Save File";
            saveFileDialog1.InitialDirectory = Application.StartupPath;
            saveFileDialog1.FileName = "RecordingFile";
            saveFileDialog1.OverwritePrompt = false;
            if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                if (saveFileDialog1.FileName != "")
                {
                    // Copies the current source file unchanged and overwrites any existing target.
                    File.Copy(fullFileName, saveFileDialog1.FileName, true);
                    trimNotSaved = false;
                    savedfile = saveFileDialog1.FileName;
                    MessageBox.Show("File Saved", "Media Center");
                }
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Stops the player and the shared timer so no tick runs against a closed form.
                MPlayer.Ctlcontrols.stop();
                MPlayer.close();
                timer.Stop();
                if (settings != null)
                    settings.Dispose();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Media Center");
            }

        }

        private void Form1_XCoolFormHolderButtonClick(XCoolForm.XCoolForm.XCoolFormHolderButtonClickArgs e)
        {
            // Posting the close lets the title-bar handler return before the form closes.
            BeginInvoke(new MethodInvoker(() =>
            {
                this.Close();
            })
             );
        }

        private void customControl11_MarkerStateChanged(object sender, EventArgs e)
        {
            // Any marker change counts as unsaved trim work and enables Trim.
            trimNotSaved = true;
            this.ibtnTrim.Enabled = true;
            if (!playingSingleMarker && !playingAllMarkers)
            {
                // Marker data is refreshed only while no marker playback is running. Math.Min
                // keeps the end index in range, for example selectedMarker 4 with four entries
                // uses index 3.
                markerDuration = customControl11.Markers();
                upperLimit = new TimeSpan(0, 0, (int)markerDuration[Math.Min(selectedMarker + 1, markerDuration.Length - 1)].TotalSeconds);
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            String strMessage;
            String strCaption;
            DialogResult result;

            // Only closes started by the user ask about unsaved trim work, and answering No
            // cancels the close.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                strMessage = "Trim File not Saved. Do you really want to Exit?";
                strCaption = "Media Center: Save Dialog Box";
                if (trimNotSaved)
                {
                    // Display the MessageBox.
                    result = MessageBox.Show(strMessage, strCaption,
                                               MessageBoxButtons.YesNo,
                                               MessageBoxIcon.Question);

                    // Determine which message box button was clicked.
                    if (result == DialogResult.Yes)
                        e.Cancel = false;
                    else
                        e.Cancel = true;
                }

            }
            // The volume is saved and the temporary files removed even when the close was
            // cancelled above.
            Properties.Settings.Default.Volume = mediaSlider1.Value;
            Properties.Settings.Default.Save();
            try
            {
                if (File.Exists(myAppPath + @"\temp.pcap"))
                    File.Delete(myAppPath + @"\temp.pcap");
                if (File.Exists(myAppPath + @"\temp.TSF"))
                    File.Delete(myAppPath + @"\temp.TSF");
            }
            catch (Exception er)
            {
                myAppLogs.WriteLog(er);
            }
        }

        private string GetConnectionString()
        {
            // SQL Server Native Client provider with Windows authentication. The note dialog gets
            // the same string.
            return @"Provider=SQLNCLI10;Server=dbhost.example\tollringsql;Database=belreren; Trusted_Connection=yes;";
        }

        private void LoadList()
        {
            try
            {
                // OLE DB parameters are positional, so each "?" is filled by the order of the
                // AddWithValue calls and not by their names.
                OleDbCommand command = new OleDbCommand("SELECT tblvrnotes.note_id, tblvrnotes.note, tbl_notes_category.description, tblvrnotes.note_date, tblvrnotes.user_id, tblvrnotes.note_position FROM tblvrnotes, tbl_notes_category WHERE tblvrnotes.category_id = tbl_notes_category.category_id AND tblvrnotes.filename=?;", connection);
                command.Parameters.AddWithValue("?", fileName);
                connection.Open();
                OleDbDataReader dr = command.ExecuteReader();
                lstNotes.Items.Clear();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        ListViewItem i = new ListViewItem();
                        // The tag packs the note id and its position in seconds, for example
                        // "17_42". Edit and delete split it at the underscore.
                        i.Tag = dr["note_id"].ToString() + "_" + dr["note_position"].ToString();
                        DateTime databasedate = DateTime.Parse(dr["note_date"].ToString());
                        // The date is parsed as text and shown in the current culture's short date
                        // and time format.
                        i.Text = databasedate.ToString("g");
                        i.SubItems.Add(dr["description"].ToString());
                        i.SubItems.Add(dr["note"].ToString());
                        lstNotes.Items.Add(i);
                    }
                }
                connection.Close();
            }
            catch (Exception er)
            {
                connection.Close();
                MessageBox.Show(er.Message, "Media Center: Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Used to prepare list of notes which are to marked on the wave form.
        /// </summary>
        private void MarkNotes()
        {
            try
            {
                OleDbCommand cmd = new OleDbCommand("SELECT tblvrnotes.note_position, tblvrnotes.note_num, tblvrnotes.note_caption FROM tblvrnotes WHERE tblvrnotes.filename=?;", connection);
                cmd.Parameters.AddWithValue("?", fileName);
                connection.Open();
                OleDbDataReader dr = cmd.ExecuteReader();

                // The lists are set only when rows exist, so with no notes the control keeps the
                // lists it already had.
                if (dr.HasRows)
                {
                    ArrayList notesPos = new ArrayList();
                    ArrayList notesNo = new ArrayList();
                    ArrayList notesCaption = new ArrayList();
                    ArrayList notesColors = new ArrayList();
                    ArrayList notesPosBySec = new ArrayList();
                    while (dr.Read())
                    {
                        // Positions are stored in pixels, for example second 42 at 20 pixels per
                        // second gives 840. A second note at the same pixel is skipped, and the
                        // five lists stay aligned by index.
                        if (!notesPos.Contains(int.Parse(dr["note_position"].ToString()) * customControl11.PixelsPerSecond))
                        {
                            notesPos.Add(int.Parse(dr["note_position"].ToString()) * customControl11.PixelsPerSecond);
                            notesNo.Add(int.Parse(dr["note_num"].ToString()));
                            notesCaption.Add(dr["note_caption"].ToString());
                            notesColors.Add(Properties.Settings.Default.NoteForeColor);
                            notesPosBySec.Add(int.Parse(dr["note_position"].ToString()));
                        }
                    }
                    customControl11.notesPos = notesPos;
                    customControl11.notesNo = notesNo;
                    customControl11.notesCaption = notesCaption;
                    customControl11.notesColors = notesColors;
                    customControl11.notesPosBySec = notesPosBySec;
                }
                connection.Close();
            }
            catch (Exception er)
            {
                connection.Close();
                MessageBox.Show(er.Message, "Media Center: Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                int pos;
                foreach (ListViewItem li in lstNotes.SelectedItems)
                {
                    // One dialog opens for each selected note, in update mode, and it receives the
                    // control's own list objects.
                    InsertUpdateNotes f1 = new InsertUpdateNotes();
                    f1.callID = callID;
                    f1.userID = userID;
                    f1.fileName = fileName;
                    f1.notesPos = customControl11.notesPos;
                    f1.notesNo = customControl11.notesNo;
                    f1.noteCaption = customControl11.notesCaption;
                    f1.pixelPerSec = customControl11.PixelsPerSecond;
                    f1.connectionString = GetConnectionString();
                    f1.update = true;
                    string value = li.Tag.ToString();
                    // From a tag such as "17_42", this reads note id 17. Below, the position 42 is
                    // multiplied by the current zoom.
                    f1.note_id = int.Parse(value.Substring(0, value.IndexOf("_")));
                    f1.category = li.SubItems[1].Text;
                    f1.txtNote.Text = li.SubItems[2].Text;
                    f1.btnOk.Text = "&Update";
                    value = li.Tag.ToString();
                    pos = int.Parse(value.Substring(value.IndexOf("_") + 1)) * customControl11.PixelsPerSecond;
                    if (f1.ShowDialog() == DialogResult.OK)
                    {
                        // Relies on pos matching an entry in notesPos to find the caption to
                        // replace.
                        customControl11.notesCaption[customControl11.notesPos.IndexOf(pos)] = f1.noteLabel;
                        LoadList();
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Media Center");
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                OleDbCommand cmd;
                string value = "";
                int pos;
                foreach (ListViewItem li in lstNotes.SelectedItems)
                {
                    value = li.Tag.ToString();
                    // The pixel position is computed so the control can remove the marker after
                    // its row is deleted by note id.
                    pos = int.Parse(value.Substring(value.IndexOf("_") + 1)) * customControl11.PixelsPerSecond;
                    cmd = new OleDbCommand("DELETE FROM tblvrnotes WHERE note_id=?", connection);
                    cmd.Parameters.AddWithValue("?", value.Substring(0, value.IndexOf("_")));
                    connection.Open();
                    cmd.ExecuteNonQuery();
                    connection.Close();
                    customControl11.RemoveNote(pos);
                    LoadList();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Media Center");
            }
        }

        private void customControl11_NoMarkers(object sender, EventArgs e)
        {
            trimNotSaved = false;
            if (!playingSingleMarker && !playingAllMarkers)
            {
                playingSingleMarker = false;
                playingAllMarkers = false;
            }
        }

        private void customControl11_NoteRemoved(object sender, EventArgs e)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = connection;
            try
            {
                // The control's flags choose between removing one note, matched by note number and
                // file, and removing every note for this file.
                if (!customControl11.clearAllNotes && !customControl11.menuClearAll)
                {
                    cmd.CommandText = "DELETE FROM tblvrnotes WHERE note_num=? AND filename=?";
                    cmd.Parameters.AddWithValue("?", customControl11.removedNote);
                    cmd.Parameters.AddWithValue("?", fileName);
                }
                else
                {
                    cmd.CommandText = "DELETE FROM tblvrnotes WHERE filename=?";
                    cmd.Parameters.AddWithValue("?", fileName);
                }
                connection.Open();
                cmd.ExecuteNonQuery();
                connection.Close();
                // The flags are reset, so the next removal defaults to a single note.
                customControl11.clearAllNotes = false;
                customControl11.menuClearAll = false;
                LoadList();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Media Center: Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void MPlayer_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            switch (e.newState)
            {
                // State 1 is Stopped in Windows Media Player's play state values. It rewinds the
                // player and slider and restores the play images.
                case 1:
                    timer.Stop();
                    MPlayer.Ctlcontrols.stop();
                    playing = false;
                    MPlayer.Ctlcontrols.currentPosition = 0;
                    customControl11.SliderPosition = 0;
                    ibtnStop.Enabled = false;
                    ibtnPlay.DisabledImage = MC.Properties.Resources.play_disable;
                    ibtnPlay.NormalImage = MC.Properties.Resources.play_normal;
                    ibtnPlay.HoverImage = MC.Properties.Resources.play_hover;
                    ibtnPlay.PushedImage = MC.Properties.Resources.play_pressed;
                    break;
            }
        }

        private void customControl11_PlayMarker(object sender, EventArgs e)
        {
            // The control's index counts pairs, so index 1 selects entries 2 and 3.
            selectedMarker = customControl11.index * 2;
            markerDuration = customControl11.Markers();

            // Play-all starts at the first range and clears the control's request flag so it is
            // not reused.
            if (customControl11.playAll)
            {
                MPlayer.Ctlcontrols.currentPosition = markerDuration[0].TotalSeconds;
                playingAllMarkers = true;
                nowPlayingMarker = 0;
                customControl11.playAll = false;
            }
            else
            {
                MPlayer.Ctlcontrols.currentPosition = markerDuration[selectedMarker].TotalSeconds;
                // Truncated to whole seconds to match the timer's whole-second comparison.
                lowerLimit = new TimeSpan(0, 0, (int)markerDuration[selectedMarker].TotalSeconds);
                upperLimit = new TimeSpan(0, 0, (int)markerDuration[selectedMarker + 1].TotalSeconds);
                playingSingleMarker = true;
            }
            // Forcing playing to false makes PlayMedia take the play branch even if audio was
            // already playing.
            playing = false;
            PlayMedia();
        }

        private void PlayMedia()
        {
            try
            {
                // Toggles between play and pause. The timer runs only while playing, and the
                // button images and tooltip follow the new state.
                if (!playing)
                {
                    MPlayer.Ctlcontrols.play();
                    timer.Start();
                    ibtnStop.Enabled = true;
                    ibtnTrim.Enabled = true;
                    playing = true;
                    tooltip.SetToolTip(ibtnPlay, "Pause");
                    ibtnPlay.DisabledImage = MC.Properties.Resources.pause_disable;
                    ibtnPlay.NormalImage = MC.Properties.Resources.pause_normal;
                    ibtnPlay.HoverImage = MC.Properties.Resources.pause_hover;
                    ibtnPlay.PushedImage = MC.Properties.Resources.pause_pressed;
                }
                else
                {
                    MPlayer.Ctlcontrols.pause();
                    timer.Stop();
                    playing = false;
                    tooltip.SetToolTip(ibtnPlay, "Play");
                    ibtnPlay.DisabledImage = MC.Properties.Resources.play_disable;
                    ibtnPlay.NormalImage = MC.Properties.Resources.play_normal;
                    ibtnPlay.HoverImage = MC.Properties.Resources.play_hover;
                    ibtnPlay.PushedImage = MC.Properties.Resources.play_pressed;
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Media Center");
            }
        }

        private void StopMedia()
        {
            try
            {
                timer.Stop();
                MPlayer.Ctlcontrols.stop();
                // Unlike pause, this also closes the player and clears both marker playback modes.
                MPlayer.close();
                customControl11.SliderPosition = 0;
                MPlayer.Ctlcontrols.currentPosition = 0;
                playing = false;
                playingSingleMarker = false;
                playingAllMarkers = false;
                tooltip.SetToolTip(ibtnPlay, "Play");
                ibtnPlay.DisabledImage = MC.Properties.Resources.play_disable;
                ibtnPlay.NormalImage = MC.Properties.Resources.play_normal;
                ibtnPlay.HoverImage = MC.Properties.Resources.play_hover;
                ibtnPlay.PushedImage = MC.Properties.Resources.play_pressed;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Media Center");
            }
        }

        private void customControl11_NoteLabelChanged(object sender, EventArgs e)
        {
            try
            {
                int noteID = customControl11.selectedNote;
                // Finds the caption by the pixel under the cursor, after the control's position
                // adjustment.
                int idx = customControl11.notesPos.IndexOf(customControl11.AdjustPosition(customControl11.cursor.X));
                OleDbCommand cmd = new OleDbCommand("SELECT note_id FROM tblvrnotes WHERE note_num=? AND filename=?", connection);
                cmd.Parameters.AddWithValue("?", noteID);
                cmd.Parameters.AddWithValue("?", fileName);
                connection.Open();
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows)
                {
                    // The reader is closed first because the update reuses the same connection.
                    dr.Close();
                    string note = customControl11.notesCaption[idx].ToString();
                    OleDbCommand cmd1 = new OleDbCommand("UPDATE tblvrnotes SET note_caption=? WHERE note_num=? AND filename=?;", connection);
                    cmd1.Parameters.AddWithValue("?", note);
                    cmd1.Parameters.AddWithValue("?", noteID);
                    cmd1.Parameters.AddWithValue("?", fileName);
                    cmd1.ExecuteNonQuery();
                }
                connection.Close();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Media Center");
            }
        }

        private void customControl11_NoteAdded(object sender, EventArgs e)
        {

            try
            {
                InsertUpdateNotes f = new InsertUpdateNotes();
                f.callID = callID;
                f.userID = userID;
                f.fileName = fileName;
                f.notesPos = customControl11.notesPos;
                f.notesNo = customControl11.notesNo;
                f.noteCaption = customControl11.notesCaption;
                f.pixelPerSec = customControl11.PixelsPerSecond;
                f.connectionString = GetConnectionString();
                // The position is taken before the dialog opens, and it is used to set the caption
                // on OK or to remove the marker on cancel.
                int pos = customControl11.AdjustPosition(customControl11.cursor.X);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    customControl11.notesCaption[customControl11.notesPos.IndexOf(pos)] = f.noteLabel;
                    LoadList();
                }
                else
                    customControl11.RemoveNote(pos);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Media Center");
            }


        }

        private void mediaSlider1_ValueChanged(object sender, EventArgs e)
        {
            // Maps the slider's 0 to 10 scale to the player's 0 to 100 volume, for example 7 gives
            // 70.
            MPlayer.settings.volume = mediaSlider1.Value * 10;
        }

        private void ibtnRight_Click(object sender, EventArgs e)
        {
            // AutoScrollPosition reads back a negative X but is set with a positive one, so
            // Math.Abs converts it. Each click scrolls by one second's worth of pixels.
            this.customControl11.AutoScrollPosition = new System.Drawing.Point(Math.Abs(this.customControl11.AutoScrollPosition.X) + this.customControl11.PixelsPerSecond, 0);
        }

        private void ibtnLeft_Click(object sender, EventArgs e)
        {
            this.customControl11.AutoScrollPosition = new System.Drawing.Point(Math.Abs(this.customControl11.AutoScrollPosition.X) - this.customControl11.PixelsPerSecond, 0);
        }

        private void ibtnRight_MouseDown(object sender, MouseEventArgs e)
        {
            scroll = true;
            // Busy loop that scrolls until a MouseUp clears the flag. DoEvents is what lets that
            // MouseUp be processed.
            while (scroll)
            {
                Application.DoEvents();
                this.customControl11.AutoScrollPosition = new System.Drawing.Point(Math.Abs(this.customControl11.AutoScrollPosition.X) + this.customControl11.PixelsPerSecond, 0);
            }
        }

        private void ibtnRight_MouseUp(object sender, MouseEventArgs e)
        {
            // The left button's MouseUp is also wired here, so this one handler stops both scroll
            // loops.
            scroll = false;
        }
        private void ibtnLeft_MouseDown(object sender, MouseEventArgs e)
        {
            scroll = true;
            while (scroll)
            {
                Application.DoEvents();
                this.customControl11.AutoScrollPosition = new System.Drawing.Point(Math.Abs(this.customControl11.AutoScrollPosition.X) - this.customControl11.PixelsPerSecond, 0);
            }
        }
    }
}
