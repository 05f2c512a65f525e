using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using configIni;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace link.Tests
{
    /// <summary>
    /// The settings window as Program makes it, in a folder of the tests' own whose working copy
    /// of appConfig.ini is a fresh copy of the shipped one.
    /// </summary>
    public sealed class Window : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        public static readonly string Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "run");
        public static string Ini { get { return Path.Combine(Folder, "appConfig.ini"); } }
        public readonly Link Form;

        /// <summary>
        /// Lays a fresh copy of the shipped appConfig.ini in Folder and starts there, as the
        /// program starts from its own folder.
        /// </summary>
        public static void Fresh()
        {
            Directory.CreateDirectory(Folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appConfig.ini"), Ini, true);
            Environment.CurrentDirectory = Folder;
        }

        public Window(bool show = true)
        {
            Form = new Link();
            // This process's executable is the test host, not link.exe: read from the folder the
            // program would start in.
            typeof(Link).GetField("configini", Private).SetValue(Form, Saved);
            if (show)
                Form.Show();
        }

        /// <summary>
        /// What a next start reads.
        /// </summary>
        public static configDataIni Saved { get { return new configDataIni(Folder); } }

        public T Get<T>(string name)
        {
            return (T)typeof(Link).GetField(name, Private).GetValue(Form);
        }

        public void Type(string box, string text)
        {
            Get<Control>(box).Text = text;
        }

        /// <summary>
        /// Brings up the tab that holds the control.
        /// </summary>
        public void ShowTabOf(string name)
        {
            Control page = Get<Control>(name);
            while (!(page is TabPage))
                page = page.Parent;
            Get<TabControl>("tabControl1").SelectedTab = (TabPage)page;
        }

        /// <summary>
        /// Clicks the button on its tab, as a user would, and returns the messages shown.
        /// </summary>
        public string Click(string button, DialogResult answer = DialogResult.OK)
        {
            ShowTabOf(button);
            return Answering(Get<Button>(button).PerformClick, answer);
        }

        /// <summary>
        /// Runs act, answering each message box that it shows; returns their texts joined by "|",
        /// or "" when none was shown.
        /// </summary>
        public static string Answering(Action act, DialogResult answer = DialogResult.OK)
        {
            List<Form> seen = new List<Form>();
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && !seen.Contains(f)).ToList())
                    {
                        seen.Add(box);
                        texts.Add((string)box.GetType().GetField("msgbox_text", Private).GetValue(box));
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                act();
            }
            return string.Join("|", texts);
        }

        public void Dispose()
        {
            Form.Dispose();
            // Let the finalizer free the drawing objects that Mono leaves to it while no window
            // draws.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
