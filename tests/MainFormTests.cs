/*
 * Checks what the forms do with dsc.cfg on opening: the main form writes the 13-line default only
 * when the file is missing, and each of the three settings forms shows one error box when it is
 * missing.
 */
using System.IO;
using DiskSpaceControl_GUI;
using Xunit;

namespace DiskSpaceControl.Tests
{
    public class MainFormTests : InTempDir
    {
        [Fact]
        public void OpensAndWritesDefaultConfigOnlyWhenMissing()
        {
            Shown<frmDSCMainForm>();
            string[] lines = File.ReadAllLines("dsc.cfg");
            Assert.Equal(13, lines.Length);
            Assert.Equal("DisksControl:", lines[1]);
            Assert.Equal("TimeInterval:0-12", lines[12]);

            // An existing file, even one with a single line, is left exactly as written.
            WriteConfig("DisksControl:/-0-5;");
            Shown<frmDSCMainForm>();
            Assert.Equal(new[] { "DisksControl:/-0-5;" }, File.ReadAllLines("dsc.cfg"));
        }

        [Fact]
        public void SettingsFormsReportAMissingFile()
        {
            // No main form is shown first, so no default file exists for these forms to load.
            Assert.Equal(new[] { "Ошибка: Файл не существует" }, Boxes(() => Shown<frmDSCSelectionDiskForm>()));
            Assert.Equal(new[] { "Ошибка: Файл не существует" }, Boxes(() => Shown<frmDSCConfigForm>()));
            Assert.Equal(new[] { "Ошибка: Файл не существует" }, Boxes(() => Shown<frmDSCAdditionalForm>()));
        }
    }
}
