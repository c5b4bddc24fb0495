/*
 * Base class and helpers shared by every test class. InTempDir gives each test its own current
 * directory and event log. The static helpers reach the forms' non-public fields by reflection,
 * click buttons, pump the message loop and collect message boxes. Shown, Get and Click are how
 * tests drive the GUI without user input.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DiskSpaceControl.Tests
{
    // Each test runs in a new temporary current directory (the forms read dsc.cfg there) with
    // Mono's event log kept in files under it.
    public abstract class InTempDir : IDisposable
    {
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "dsc-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This is captured before the constructor body changes the directory, so Dispose can
        /// restore it.
        /// </summary>
        private readonly string strOldDir = Environment.CurrentDirectory;
        /// <summary>
        /// Only the first character of the temp path's root is kept, e.g. "/" when the temp path is
        /// under "/tmp". Tests use it as the drive in DisksControl entries.
        /// </summary>
        protected static readonly string Root = Path.GetPathRoot(Path.GetTempPath()).Substring(0, 1);

        protected InTempDir()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Dir, "events"));
        }

        public void Dispose()
        {
            // A copy of OpenForms is taken first because disposing a form removes it from that
            // collection.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            Environment.CurrentDirectory = strOldDir;
        }

        protected void WriteConfig(params string[] lines)
        {
            File.WriteAllLines("dsc.cfg", lines);
        }

        protected static string[] Events()
        {
            if (!EventLog.Exists("Application")) return new string[0];
            return new EventLog("Application").Entries.Cast<EventLogEntry>()
                .Select(e => e.Source + " " + e.InstanceId + " " + e.Message).ToArray();
        }

        protected static T Get<T>(object form, string name)
        {
            // A wrong field name makes GetField return null, and the call then throws
            // NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        protected static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        protected static T Shown<T>() where T : Form, new()
        {
            T form = new T();
            form.Show();
            // Without pumping, Load handlers that read dsc.cfg would not have run by the time the
            // test reads the form.
            Pump();
            return form;
        }

        // Lets the window manager's events (Load, Resize) reach the forms.
        protected static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(30);
            }
        }

        // Runs the action, closes every message box it shows and returns them as "caption: text".
        protected static List<string> Boxes(Action action)
        {
            List<string> boxes = new List<string>();
            // This is the Windows Forms timer, which ticks on the UI thread. A message box shown
            // by the action runs its own message loop, so ticks still arrive while the action is
            // blocked in it.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Only forms with a non-public msgbox_text field count as message boxes;
                        // other open forms are left alone.
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (text == null || !f.Visible) continue;
                        boxes.Add(f.Text + ": " + text.GetValue(f));
                        f.Close();
                    }
                };
                timer.Start();
                action();
            }
            return boxes;
        }
    }
}
