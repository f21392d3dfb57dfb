using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ServerDeploy.Tests
{
    /// <summary>
    /// Opens the program's main window on a temporary services file and a temporary copy of
    /// stubs/registry, and presses its buttons.
    /// </summary>
    static class Harness
    {
        private static readonly string Seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry");
        private static readonly string Store = Path.Combine(Path.GetTempPath(), "ServerDeploy.Tests." + Guid.NewGuid().ToString("N"));

        static Harness()
        {
            // Mono reads MONO_REGISTRY_PATH once, at the first use of the registry.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Store);
        }

        /// <summary>
        /// Puts the store back to the keys of a fresh Windows machine.
        /// </summary>
        public static void ResetRegistry()
        {
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE", false);
            Registry.LocalMachine.DeleteSubKeyTree("SYSTEM", false);
            foreach (string file in Directory.GetFiles(Seed, "*", SearchOption.AllDirectories))
            {
                string target = Store + file.Substring(Seed.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
        }

        /// <summary>
        /// Writes a new services file, one "name\tstate" line each, and points SERVICES_FILE at it.
        /// </summary>
        public static string UseServices(params string[] lines)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, lines);
            Environment.SetEnvironmentVariable("SERVICES_FILE", file);
            return file;
        }

        public static MainForm OpenMainForm(int tab = 0)
        {
            MainForm form = new MainForm();
            form.Show();
            Find<TabControl>(form, "tabMain").SelectedIndex = tab;
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Presses the button and returns the text of the message box it shows, which is closed
        /// at once; null when none is shown.
        /// </summary>
        public static string PressAndReadMessage(Button button)
        {
            string text = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    // Mono's message box keeps its text in this field.
                    FieldInfo field = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (field != null)
                    {
                        timer.Stop();
                        text = (string)field.GetValue(open);
                        open.Close();
                        return;
                    }
                }
            };
            timer.Start();
            button.PerformClick();
            timer.Stop();
            return text;
        }
    }
}
