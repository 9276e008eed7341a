using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tTunes.Tests
{
    /// <summary>
    /// Reaches the forms' private controls and handlers, and answers the modal boxes they open.
    /// </summary>
    static class Ui
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Private).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, Private).Invoke(owner, args);
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>
        /// A copy of stubs/sample in a new temp folder, named by ITUNES_SELECTION; returns the selection file.
        /// </summary>
        public static string CopySample()
        {
            string sample = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(sample, "stubs", "sample")))
            {
                sample = Path.GetDirectoryName(sample.TrimEnd(Path.DirectorySeparatorChar));
            }
            sample = Path.Combine(sample, "stubs", "sample");
            string copy = Path.Combine(Path.GetTempPath(), "tTunes-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(copy);
            foreach (string file in Directory.GetFiles(sample))
            {
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            }
            string selection = Path.Combine(copy, "selection.txt");
            Environment.SetEnvironmentVariable("ITUNES_SELECTION", selection);
            return selection;
        }

        /// <summary>
        /// Runs the action and closes the first message box it shows; returns that box's text, or null.
        /// </summary>
        public static string AnswerMessageBox(Action action)
        {
            string text = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                    if (box != null && text == null)
                    {
                        FieldInfo message = box.GetType().GetField("msgbox_text", Private);
                        text = message != null ? (string)message.GetValue(box) : box.Text;
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return text;
        }
    }
}
