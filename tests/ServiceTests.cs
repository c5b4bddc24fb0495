/*
 * Drives the background service through the main form's start, restart and stop buttons and counts
 * its lines in DSCsvc.log. Also checks how the additional settings form reads and writes
 * TimeInterval. The log and config sit in the program's folder, so the service test works there
 * instead of in the temp directory and cleans up in finally. The interval test shows unit 0 as
 * hours and unit 1 as minutes.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DiskSpaceControl_GUI;
using Xunit;

namespace DiskSpaceControl.Tests
{
    public class ServiceTests : InTempDir
    {
        // The stand-in runs DiscSpaceControl_SVC.exe from the running program's folder, which
        // reads dsc.cfg and writes DSCsvc.log there.
        private static readonly string SvcDir = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void ButtonsStartRestartAndStopTheServiceThatChecksOnItsTimer()
        {
            // The config must be where the service reads it, and a leftover log from an earlier
            // run would spoil the counts.
            Environment.CurrentDirectory = SvcDir;
            File.Delete("DSCsvc.log");
            // Interval 1-1 is one minute, so the first report comes from the service's timer
            // within the 80 s wait below.
            WriteConfig("OutputMassageToConsol:true", "DisksControl:" + Root + "-0-99;", "TimeInterval:1-1");
            frmDSCMainForm form = Shown<frmDSCMainForm>();
            try
            {
                AssertRunning(form, false);
                Click(form, "btnServiceStart");
                AssertRunning(form, true);
                Assert.Equal(1, Count("Сервис DiskSpaceControl стартовал.", 1));

                // Polls once a second, for up to 80 s, until the service has written its first
                // event.
                for (int i = 0; i < 80 && Events().Length == 0; i++) Thread.Sleep(1000);
                Assert.StartsWith("DiskSpaceControl 50000 Отчет", Assert.Single(Events()));

                Click(form, "btnServiceReStart");
                AssertRunning(form, true);
                // The log is never cleared during the test, so counts are cumulative: one start
                // plus the restart make 2.
                Assert.Equal(2, Count("стартовал.", 2));

                // OK in Расширенные настройки restarts the running service.
                frmDSCAdditionalForm additional = Shown<frmDSCAdditionalForm>();
                Click(additional, "btnAdditionalOk");
                Assert.Equal(3, Count("стартовал.", 3));

                Click(form, "btnServiceStop");
                AssertRunning(form, false);
                // Each restart also stops the service, so the two restarts (the button and the
                // additional form's OK) plus this stop give three stop lines.
                Assert.Equal(3, Count("Сервис DiskSpaceControl остановлен.", 3));

                // Without a TimeInterval line the service starts all the same (every 12 hours).
                WriteConfig("DisksControl:" + Root + "-0-99;");
                Click(form, "btnServiceStart");
                AssertRunning(form, true);
            }
            finally
            {
                // This runs even when an assertion fails, so the service is not left running and
                // the program's folder keeps no dsc.cfg.
                new System.ServiceProcess.ServiceController("DSCsvc").Stop();
                File.Delete("dsc.cfg");
            }
        }

        private static void AssertRunning(frmDSCMainForm form, bool running)
        {
            Assert.Equal(!running, Get<Button>(form, "btnServiceStart").Enabled);
            Assert.Equal(running, Get<Button>(form, "btnServiceStop").Enabled);
            Assert.Equal(running, Get<Button>(form, "btnServiceReStart").Enabled);
        }

        // The service writes its line after mono-service has written the lock file, so this waits
        // up to 10 s for the expected count.
        private static int Count(string line, int expected)
        {
            // Polls up to 100 times with 100 ms pauses and returns the final count, so a mismatch
            // shows the actual number in the assertion.
            for (int i = 0; i < 100 && Count(line) != expected; i++) Thread.Sleep(100);
            return Count(line);
        }

        private static int Count(string line)
        {
            // FileShare.ReadWrite lets the log be read while the service holds it open for
            // writing.
            using (StreamReader log = new StreamReader(new FileStream("DSCsvc.log", FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                // Escaping makes the dot in the messages match only a literal dot.
                return Regex.Matches(log.ReadToEnd(), Regex.Escape(line)).Count;
            }
        }
    }

    public class IntervalTests : InTempDir
    {
        [Fact]
        public void LoadShowsSavedIntervalAndOkWritesTheChosenUnit()
        {
            WriteConfig("OutputMassageToConsol:true", "TimeInterval:0-5");
            frmDSCAdditionalForm form = Shown<frmDSCAdditionalForm>();
            Assert.True(Get<RadioButton>(form, "rbHours").Checked);
            Assert.Equal("5", Get<MaskedTextBox>(form, "mskHours").Text.Trim());

            Get<RadioButton>(form, "rbMinutes").Checked = true;
            Get<MaskedTextBox>(form, "mskMinutes").Text = "30";
            Click(form, "btnAdditionalOk");
            // Switching to minutes writes unit 1 with 30 and leaves the other config line
            // untouched.
            Assert.Equal(new[] { "OutputMassageToConsol:true", "TimeInterval:1-30" }, File.ReadAllLines("dsc.cfg"));

            form = Shown<frmDSCAdditionalForm>();
            Assert.True(Get<RadioButton>(form, "rbMinutes").Checked);
            Assert.Equal("30", Get<MaskedTextBox>(form, "mskMinutes").Text.Trim());
        }

        [Fact]
        public void UnknownUnitShowsItsError()
        {
            // Unit 5 is neither hours nor minutes, so Load shows one error box.
            WriteConfig("TimeInterval:5-3");
            Assert.Equal(new[] { "Ошибка: Не верно задан формат интервала." }, Boxes(() => Shown<frmDSCAdditionalForm>()));
        }
    }
}
