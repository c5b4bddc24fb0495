/*
 * Runs a local SMTP server process for the mail tests and checks the config form's mail settings:
 * its test button, its field checks, saving and reloading, and the report letter that
 * CheckDiskOverQuota sends. SmtpStub is an xUnit class fixture, so one server and its letter
 * directory serve every test in MailTests. Each test records how many letters existed when it
 * began and looks only at later ones. Letters are read back as files and matched against header
 * lines such as "From:", "To:", "User:" and "Subject:".
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DiskSpaceControl_GUI;
using Xunit;

namespace DiskSpaceControl.Tests
{
    // Runs stubs/smtp/smtp_stub.py on a free loopback port with user dsc, password dsc, and has
    // Mono trust its certificate in a store of this run's own (under XDG_CONFIG_HOME).
    public class SmtpStub : IDisposable
    {
        public readonly int Port;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "dsc-mail-" + Guid.NewGuid().ToString("N"));
        private readonly Process process;

        public SmtpStub()
        {
            // Binding to port 0 lets the system choose a free loopback port. The listener is
            // stopped at once so the server process can bind the same number.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The script path is resolved two folders above the test assembly's base directory.
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "stubs", "smtp", "smtp_stub.py");
            process = Process.Start(new ProcessStartInfo("/usr/bin/python3", "\"" + script + "\" --port " + Port + " --dir \"" + Dir + "\"") { UseShellExecute = false });
            // Polls up to 100 times with 100 ms pauses, about 10 s, until the server accepts a
            // connection, so no test connects before it listens.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", Port).Close(); break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            // XDG_CONFIG_HOME is set before cert-sync runs, so the user store it writes lives
            // under Dir and the certificate is trusted only for this run.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Dir, "config"));
            // WaitForExit ensures the certificate is in the store before any test sends a letter;
            // output is redirected to keep it out of the test log.
            Process.Start(new ProcessStartInfo("cert-sync", "--user \"" + Path.Combine(Dir, "tls", "cert.pem") + "\"") { UseShellExecute = false, RedirectStandardOutput = true }).WaitForExit();
        }

        public string[] Letters()
        {
            // Ordering by file name gives a stable order, which NewLetters relies on when it skips
            // the letters counted at the start of a test.
            return Directory.GetFiles(Dir).OrderBy(f => f).Select(File.ReadAllText).ToArray();
        }

        public void Dispose()
        {
            // Only the server process is ended; Dir stays on disk.
            process.Kill();
        }
    }

    public class MailTests : InTempDir, IClassFixture<SmtpStub>
    {
        private readonly SmtpStub smtp;
        private readonly int intLettersBefore;

        public MailTests(SmtpStub smtp)
        {
            this.smtp = smtp;
            // The fixture is shared, so letters from earlier tests are already present; this count
            // separates them from this test's letters.
            intLettersBefore = smtp.Letters().Length;
        }

        private string[] NewLetters()
        {
            return smtp.Letters().Skip(intLettersBefore).ToArray();
        }

        private frmDSCConfigForm ConfigForm(string server, string port, string sender, string recipient)
        {
            // The main form is shown first because it writes the default dsc.cfg that the config
            // form's Load needs; without it the config form reports the missing file.
            Shown<frmDSCMainForm>();
            frmDSCConfigForm form = Shown<frmDSCConfigForm>();
            Get<CheckBox>(form, "chbOutputMassageToEmail").Checked = true;
            Get<TextBox>(form, "txtSMTPServer").Text = server;
            Get<TextBox>(form, "txtSMTPPort").Text = port;
            Get<TextBox>(form, "txtSenderAdress").Text = sender;
            Get<TextBox>(form, "txtAddressRecipl").Text = recipient;
            return form;
        }

        private void Login(frmDSCConfigForm form, string user, string password)
        {
            Get<CheckBox>(form, "chbSmtpAutentificate").Checked = true;
            Get<TextBox>(form, "txtUserName").Text = user;
            Get<TextBox>(form, "txtUserPassword").Text = password;
        }

        [Fact]
        public void TestButtonSendsWithAndWithoutLoginAndReportsARefusedOne()
        {
            // Three sends follow: without login, with the right login, and with a wrong password
            // that the server refuses.
            frmDSCConfigForm form = ConfigForm("localhost", smtp.Port.ToString(), "dsc@example.com", "admin@example.com");
            Assert.Equal(new[] { "Успешная отправка письма.: Письмо отправлено." }, Boxes(() => Get<Button>(form, "btnMailTest").PerformClick()));
            Login(form, "dsc", "dsc");
            Assert.Equal(new[] { "Успешная отправка письма.: Письмо отправлено." }, Boxes(() => Get<Button>(form, "btnMailTest").PerformClick()));
            Login(form, "dsc", "wrong");
            Assert.StartsWith("Error: ", Assert.Single(Boxes(() => Get<Button>(form, "btnMailTest").PerformClick())));

            string[] letters = NewLetters();
            // The refused send leaves no letter, so two remain: letters[0] without login and
            // letters[1] with user dsc.
            Assert.Equal(2, letters.Length);
            Assert.Contains("User: \nSubject: Тестовое письмо программы DiskSpaceControl\n\nПисьмо успешно отправлено программой DiskSpaceControl", letters[0]);
            Assert.Contains("From: dsc@example.com\nTo: admin@example.com\nUser: dsc\n", letters[1]);
        }

        [Theory]
        [InlineData(" ", "", "", "", "dsc@example.com", "Не введен сервер SMTP")]
        [InlineData("localhost", "", "", "dsc", "dsc@example.com", "Не введено имя пользователя")]
        [InlineData("localhost", "", "dsc", "", "dsc@example.com", "Не введен пароль пользователя")]
        [InlineData("localhost", "", null, null, "dsc@localhost", "Не корректно введен адрес отправителя")]
        [InlineData("localhost", "abc", null, null, "dsc@example.com", "Не корректно введен порт")]
        public void TestButtonChecksParamsBeforeSending(string server, string port, string user, string password, string sender, string error)
        {
            frmDSCConfigForm form = ConfigForm(server, port, sender, "admin@example.com");
            // A null user leaves authentication off, so only the server, port and address checks
            // apply.
            if (user != null) Login(form, user, password);
            // Each row makes exactly one check fail. A blank-only server is reported before the
            // empty port is looked at.
            Assert.Equal(new[] { "Ошибка: " + error }, Boxes(() => Get<Button>(form, "btnMailTest").PerformClick()));
            // When the server is given and the port left empty, the form fills in 25 before the
            // later checks fail, as in the user, password and sender rows.
            if (server.Trim() != "" && port == "") Assert.Equal("25", Get<TextBox>(form, "txtSMTPPort").Text);
            Assert.Empty(NewLetters());
        }

        [Fact]
        public void TestButtonChecksRecipient()
        {
            // Port 1 and a valid sender pass, so the recipient "admin", which has no domain, is
            // the first failure and nothing is sent.
            frmDSCConfigForm form = ConfigForm("localhost", "1", "dsc@example.com", "admin");
            Assert.Equal(new[] { "Ошибка: Не корректно введен адрес получателя" }, Boxes(() => Get<Button>(form, "btnMailTest").PerformClick()));
        }

        [Fact]
        public void OkSavesMailSettingsAndLoadShowsThemAgain()
        {
            frmDSCConfigForm form = ConfigForm("localhost", "2525", "dsc@example.com", "admin@example.com");
            // The password holds a colon, the same character that separates key and value in
            // dsc.cfg, and it must come back whole on reload.
            Login(form, "dsc", "pa:ss");
            Get<Button>(form, "btnConfigOk").PerformClick();
            string[] lines = File.ReadAllLines("dsc.cfg");
            Assert.Equal(new[] { "OutputMassageToEmail:true", "SMTPServer:localhost", "SMTPPort:2525", "SMTPAuthorization:true",
                "AuthorizationNameUser:dsc", "AuthorizationPasswordUser:pa:ss", "EmailSender:dsc@example.com", "EmailRecipient:admin@example.com" },
                lines.Skip(4).Take(8));

            // A new form loads the saved file, so this checks the round trip.
            form = Shown<frmDSCConfigForm>();
            Assert.True(Get<CheckBox>(form, "chbOutputMassageToEmail").Checked);
            Assert.True(Get<CheckBox>(form, "chbSmtpAutentificate").Checked);
            Assert.Equal("localhost|2525|dsc|pa:ss|dsc@example.com|admin@example.com", string.Join("|", Get<TextBox>(form, "txtSMTPServer").Text, Get<TextBox>(form, "txtSMTPPort").Text,
                Get<TextBox>(form, "txtUserName").Text, Get<TextBox>(form, "txtUserPassword").Text, Get<TextBox>(form, "txtSenderAdress").Text, Get<TextBox>(form, "txtAddressRecipl").Text));

            // Turning email off and pressing OK clears every mail value, including the server and
            // the login.
            Get<CheckBox>(form, "chbOutputMassageToEmail").Checked = false;
            Get<Button>(form, "btnConfigOk").PerformClick();
            Assert.Equal(new[] { "OutputMassageToEmail:false", "SMTPServer:", "SMTPPort:", "SMTPAuthorization:false",
                "AuthorizationNameUser:", "AuthorizationPasswordUser:", "EmailSender:", "EmailRecipient:" },
                File.ReadAllLines("dsc.cfg").Skip(4).Take(8));
        }

        [Theory]
        [InlineData("dsc", "")]
        [InlineData("dsc", "dsc")]
        [InlineData("wrong", null)]
        public void CheckMailsTheReportAndLogsAMailError(string password, string user)
        {
            // An empty user turns authentication off, "dsc" turns it on with the right password,
            // and null turns it on with "wrong", which the server refuses. Console output is off
            // in all three.
            WriteConfig("OutputMassageToConsol:false", "OutputMassageToEmail:true", "SMTPServer:localhost", "SMTPPort:" + smtp.Port,
                "SMTPAuthorization:" + (user == "" ? "false" : "true"), "AuthorizationNameUser:dsc", "AuthorizationPasswordUser:" + password,
                "EmailSender:dsc@example.com", "EmailRecipient:admin@example.com", "DisksControl:" + Root + "-0-99;");
            new DiskSpaceControl_DLL.DiskSpaceControl().CheckDiskOverQuota("dsc.cfg", false);
            if (user == null)
            {
                // A refused login is logged once with id 50002, and no letter arrives.
                Assert.StartsWith("DiskSpaceControl 50002 ", Assert.Single(Events()));
                Assert.Empty(NewLetters());
                return;
            }
            // With console output off and mail on, a delivered report leaves the event log empty.
            Assert.Empty(Events());
            string letter = Assert.Single(NewLetters());
            Assert.Contains("User: " + user + "\nSubject: Информационное письмо программы DiskSpaceControl\n\nОтчет программы DiskSpaceControl", letter);
            Assert.Contains("Диск " + Root, letter);
        }
    }
}
