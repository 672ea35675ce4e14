using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MyCustomControl;
using NAudio.Wave;

namespace MC.Tests
{
    /// <summary>
    /// Form1 started as the program starts it, in a folder of its own that holds the files it opens.
    /// </summary>
    public sealed class Player : IDisposable
    {
        public const string Recording = @"C:\Belreren\VR\Player\Play.wav";
        private readonly string folder = Path.Combine(Path.GetTempPath(), "mc-" + Guid.NewGuid().ToString("N"));
        public readonly Form1 Form;

        static Player()
        {
            // Form1 reads its theme and runs lame.exe beside the running program, which here is the test host
            foreach (string file in new[] { "BlackTheme.xml", "lame.exe" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(Application.StartupPath, file), true);
        }

        public Player(Action prepare)
        {
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            prepare();
            Form = new Form1();
            Form.Show();
            Wait(100);
        }

        public static Player On(double seconds) => new Player(() => WriteWav(Recording, seconds));

        public CustomControl1 Waveform => Get<CustomControl1>("customControl11");
        public AxWMPLib.AxWindowsMediaPlayer MPlayer => Get<AxWMPLib.AxWindowsMediaPlayer>("MPlayer");

        public T Get<T>(string field) => (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        public void Call(string handler) => Invoke(typeof(Form1), Form, handler, Form, EventArgs.Empty);

        /// <summary>Runs a non-public method that type declares, on target.</summary>
        public static void Invoke(Type type, object target, string method, params object[] args) =>
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        public void Menu(string item, int x)
        {
            Waveform.cursor = new System.Drawing.Point(x, 60);
            Waveform.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
        }

        /// <summary>Answers the next dialog of type T as soon as it shows.</summary>
        public static void WhenShown<T>(Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer poll = new System.Windows.Forms.Timer { Interval = 50 };
            poll.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                poll.Stop();
                answer(dialog);
            };
            poll.Start();
        }

        public static void Wait(int ms)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
        }

        /// <summary>A 16-bit mono WAV at 8 kHz whose samples count up.</summary>
        public static void WriteWav(string path, double seconds)
        {
            using (WaveFileWriter writer = new WaveFileWriter(path, new WaveFormat(8000, 16, 1)))
                for (int i = 0; i < seconds * 8000; i++)
                    writer.WriteSample((short)i / 32768f);
        }

        public void Dispose()
        {
            typeof(Form1).GetField("trimNotSaved", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, false);
            Form.Close();
            Wait(50);
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(folder, true);
        }
    }
}
