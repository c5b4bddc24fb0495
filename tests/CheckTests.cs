/*
 * Drives the disk check two ways and asserts its outputs: through the main form's check button,
 * which shows one message box, and through DiskSpaceControl_DLL's CheckDiskOverQuota called with
 * false, where the result lands in the event log that InTempDir keeps. Each case writes a
 * DisksControl entry for Root as "<drive>-<unit>-<threshold>;" and varies the unit and threshold.
 * The selection test loads such an entry into the form's per-drive rows and writes the edited row
 * back.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DiskSpaceControl_GUI;
using Xunit;

namespace DiskSpaceControl.Tests
{
    public class CheckTests : InTempDir
    {
        [Fact]
        public void CheckNowReportsTheChosenDriveAndOtherwiseAllFine()
        {
            frmDSCMainForm form = Shown<frmDSCMainForm>();
            // Showing the main form wrote the default config, whose DisksControl line is empty, so
            // the entry for Root is inserted right after that key.
            File.WriteAllText("dsc.cfg", File.ReadAllText("dsc.cfg").Replace("DisksControl:", "DisksControl:" + Root + "-0-99;"));
            string box = Assert.Single(Boxes(() => Click(form, "btnCheckDiskNow")));
            Assert.StartsWith("Внимание: Отчет программы DiskSpaceControl", box);
            Assert.Contains("Диск " + Root, box);
            Assert.Contains(" Mb.", box);

            // Lowering the threshold on the same entry from 99 to 1 is expected to turn the report
            // into the all-fine message.
            File.WriteAllText("dsc.cfg", File.ReadAllText("dsc.cfg").Replace("-0-99;", "-0-1;"));
            box = Assert.Single(Boxes(() => Click(form, "btnCheckDiskNow")));
            Assert.EndsWith("Емкость дисков не превышает порогового значения.", box);
        }

        [Theory]
        [InlineData("-0-99;", "50000 Отчет")]
        [InlineData("-1-9999;", "50000 Отчет")]
        [InlineData("-0-1;", null)]
        [InlineData("-7-5;", "50001 Не верно введен параметр")]
        [InlineData("-0-99", "50000 Отчет")]
        [InlineData("-0-;", "50001 Не верно введен параметр")]
        public void EventLogModeWritesWarningsAndSettingsErrors(string entry, string expected)
        {
            // Each row sets one entry. A trailing semicolon is optional, an unknown unit (7) or a
            // missing threshold gives a 50001 settings error, and a threshold of 1 writes nothing.
            WriteConfig("OutputMassageToConsol:true", "DisksControl:" + Root + entry);
            new DiskSpaceControl_DLL.DiskSpaceControl().CheckDiskOverQuota("dsc.cfg", false);
            if (expected == null)
            {
                Assert.Empty(Events());
                return;
            }
            string entryText = Assert.Single(Events());
            Assert.StartsWith("DiskSpaceControl " + expected, entryText);
            // Only report entries name the drive; error entries carry the parameter message alone.
            if (expected.StartsWith("50000"))
            {
                Assert.Contains("Диск " + Root, entryText);
            }
        }

        [Fact]
        public void MissingSettingsFileIsLogged()
        {
            // There is no WriteConfig call here, so the fresh temp directory holds no dsc.cfg.
            new DiskSpaceControl_DLL.DiskSpaceControl().CheckDiskOverQuota("dsc.cfg", false);
            Assert.Equal(new[] { "DiskSpaceControl 50001 Отсутствует файл конфигурации" }, Events());
        }

        [Fact]
        public void WrongBooleanIsLoggedNotShownInEventLogMode()
        {
            // "yes" is not taken as a boolean. Passing false keeps the error out of message boxes
            // and puts it only in the event log.
            WriteConfig("OutputMassageToConsol:yes", "DisksControl:" + Root + "-0-1;");
            Assert.Empty(Boxes(() => new DiskSpaceControl_DLL.DiskSpaceControl().CheckDiskOverQuota("dsc.cfg", false)));
            Assert.Equal(new[] { "DiskSpaceControl 50001 Не верно введен параметр" }, Events());
        }

        [Fact]
        public void SelectionLoadsSavedRowAndOkWritesItBack()
        {
            // Unit 1 with 250 is expected to load as the Mb radio button showing 250. After the
            // row is switched to percent with 15, the entry is saved with unit 0.
            WriteConfig("TimeInterval:0-12", "DisksControl:" + Root + "-1-250;");
            frmDSCSelectionDiskForm form = Shown<frmDSCSelectionDiskForm>();
            Dictionary<int, CheckBox> rows = Get<Dictionary<int, CheckBox>>(form, "dic_chbSelectedDisk");
            Assert.Equal(new DiskSpaceControl_DLL.DiskSpaceControl().GetCountDisk(), rows.Count);
            int row = rows.First(r => r.Value.Text.StartsWith(Root)).Key;
            Assert.True(rows[row].Checked);
            Assert.True(Get<Dictionary<int, RadioButton>>(form, "dic_rbMb")[row].Checked);
            Assert.Equal("250", Get<Dictionary<int, MaskedTextBox>>(form, "dic_txtMb")[row].Text.Trim());

            Get<Dictionary<int, RadioButton>>(form, "dic_rbPersent")[row].Checked = true;
            Get<Dictionary<int, MaskedTextBox>>(form, "dic_txtPersent")[row].Text = "15";
            Click(form, "btnOk");
            // OK rewrites only the DisksControl line; the TimeInterval line stays as it was.
            Assert.Equal(new[] { "TimeInterval:0-12", "DisksControl:" + Root + "-0-15;" }, File.ReadAllLines("dsc.cfg"));
        }
    }
}
