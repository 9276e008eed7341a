using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tTunes.Tests
{
    /// <summary>
    /// Reaches the forms' private controls and handlers, and answers the modal boxes they open. Before the
    /// first test it starts the lyrics stand-in on a free loopback port with the sample's song list and
    /// makes it every request's proxy, so no test reaches the real hosts.
    /// </summary>
    static class Ui
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static Ui()
        {
            LyricsServer.Server server = new LyricsServer.Server(Sample("songs.xml"));
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Start(0));
        }

        /// <summary>
        /// A file of stubs/sample in the checkout.
        /// </summary>
        public static string Sample(string name)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs", "sample")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            return Path.Combine(folder, "stubs", "sample", name);
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Private).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, Private).Invoke(owner, args);
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>
        /// A copy of stubs/sample in a new temp folder, its selection named by ITUNES_SELECTION.
        /// </summary>
        static void CopySample()
        {
            string sample = Path.GetDirectoryName(Sample("selection.txt"));
            string copy = Path.Combine(Path.GetTempPath(), "tTunes-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(copy);
            foreach (string file in Directory.GetFiles(sample))
            {
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            }
            Environment.SetEnvironmentVariable("ITUNES_SELECTION", Path.Combine(copy, "selection.txt"));
        }

        /// <summary>
        /// The main window, shown as Program runs it, after 정보가져오기 on a fresh copy of the sample.
        /// </summary>
        public static MainForm GetData()
        {
            CopySample();
            MainForm main = new MainForm();
            main.Show();
            Get<ToolStripButton>(main, "GetData_ToolStripButton").PerformClick();
            return main;
        }

        /// <summary>
        /// Runs the action and answers the first modal box it shows with the named button, or closes it;
        /// returns that box's text, or null when none was shown.
        /// </summary>
        public static string Answer(Action action, string button = null)
        {
            string text = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (box != null && text == null)
                    {
                        FieldInfo message = box.GetType().GetField("msgbox_text", Private);
                        text = message != null ? (string)message.GetValue(box) : box.Text;
                        Button answer = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == button);
                        if (answer != null)
                        {
                            answer.PerformClick();
                        }
                        else
                        {
                            box.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            return text;
        }
    }
}
