/*
 * Edits the check-interval setting kept in dsc.cfg, which is read and written relative to the
 * process's current directory. On load, the form finds the line labelled TimeInterval:. It splits
 * that line's value at '-' into a mode (0 for the hours box, 1 for the minutes box) and a number,
 * then fills the matching box and radio button. OK writes the chosen mode and number back into
 * that line, rewrites the whole file and restarts the DSCsvc service when it is running. The radio
 * handlers and the load code enable one of the two number boxes and disable the other.
 */
using System;
using System.ServiceProcess;
using System.Windows.Forms;
using System.IO;

namespace DiskSpaceControl_GUI
{
    public partial class frmDSCAdditionalForm : Form
    {
        public frmDSCAdditionalForm()
        {
            InitializeComponent();
        }

        // выбор кол-во часов
        private void rbHours_CheckedChanged(object sender, EventArgs e)
        {
            // The handler does not test rbHours.Checked, so it sets the pair the same way whether
            // the button was checked or unchecked.
            mskHours.Enabled = true;
            mskMinutes.Enabled = false;
        }

        // Выбор кол-во минут
        private void rbMinutes_CheckedChanged(object sender, EventArgs e)
        {
            mskHours.Enabled = false;
            mskMinutes.Enabled = true;
        }

        // кнопка ОК
        private void btnAdditionalOk_Click(object sender, EventArgs e)
        {
            if (!File.Exists("dsc.cfg"))
            {
                MessageBox.Show(
                        "Файл не существует",
                        "Ошибка",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
            }
            else
            {

                // Чтение содержимого файла.
                string[] str_lns = File.ReadAllLines("dsc.cfg");

                // i follows the position of str_ln because a foreach variable cannot be assigned,
                // so the array element is replaced instead.
                int i = 0;

                foreach (string str_ln in str_lns)
                {
                    // Contains matches the label anywhere in the line, unlike the load code, which
                    // needs it as the exact text up to the first colon. Only the first match is
                    // changed. Example: hours selected with "12" gives "TimeInterval:0-12". If no
                    // line matches, the file is written back unchanged.
                    if (str_ln.Contains("TimeInterval:"))
                    {
                        if (rbHours.Checked) str_lns[i] = "TimeInterval:0-" + mskHours.Text;
                        if (rbMinutes.Checked) str_lns[i] = "TimeInterval:1-" + mskMinutes.Text;
                        break;
                    }

                    ++i;
                }

                // Запись всех строк обратно в файл.
                File.WriteAllLines("dsc.cfg", str_lns);

                // Перезапуск службы
                ServiceController ServiceDSCsvc = new ServiceController("DSCsvc");
                // The service is restarted only if it is running. A stopped service is left
                // stopped and picks up the file when it is next started. Start waits until the
                // service reports Stopped.
                if (ServiceDSCsvc.Status == ServiceControllerStatus.Running)
                {
                    // WaitForStatus has no timeout here, so the UI thread blocks until the service
                    // reports Stopped.
                    ServiceDSCsvc.Stop();
                    ServiceDSCsvc.WaitForStatus(ServiceControllerStatus.Stopped);
                    ServiceDSCsvc.Start();
                }
                this.Close();
            }

        }

        private void mskHours_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        /// <summary>
        /// Tab order is set here, overriding the designer values. The saved interval is then
        /// loaded; a missing dsc.cfg is reported as in the OK handler.
        /// </summary>
        private void frmDSCAdditionalForm_Load(object sender, EventArgs e)
        {
            // These values replace the designer's order, in which the OK button had index 0.
            rbHours.TabIndex = 0;
            mskHours.TabIndex = 1;
            rbMinutes.TabIndex = 2;
            mskMinutes.TabIndex = 3;
            btnAdditionalOk.TabIndex = 4;
            btnAdditionalCancel.TabIndex = 5;

            if (!File.Exists("dsc.cfg"))
            {
                MessageBox.Show(
                        "Файл не существует",
                        "Ошибка",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                return;
            }
            // Чтение содержимого файла.
            string[] str_lns = File.ReadAllLines("dsc.cfg");
            string strValuesTiming;

            // Зачистка считанной строки от метки TimeInterval:.
            foreach (string str_ln in str_lns)
            {
                // Takes the text after the first colon. With no colon, IndexOf returns -1, so the
                // whole line is taken and the prefix below is empty. Example: "TimeInterval:0-12"
                // gives "0-12" (4 characters), leaving the first 13 characters, "TimeInterval:",
                // as the prefix.
                strValuesTiming = str_ln.Substring(str_ln.IndexOf(':') + 1);
                int iCountSymbol = strValuesTiming.Length;

                if (str_ln.Substring(0, (str_ln.Length) - iCountSymbol) == "TimeInterval:")
                {
                    // Вывод временного интервала в соответствующее поле.
                    string[] valuesTiming = strValuesTiming.Split('-');
                    // Any mode other than "0" or "1" shows an error and leaves the controls as the
                    // designer set them, with hours selected.
                    switch (valuesTiming[0])
                    {
                        case "0":
                            mskHours.Text = valuesTiming[1];
                            rbHours.Checked = true;
                            rbMinutes.Checked = false;
                            mskHours.Enabled = true;
                            mskMinutes.Enabled = false;
                            break;

                        case "1":
                            mskMinutes.Text = valuesTiming[1];
                            rbHours.Checked = false;
                            rbMinutes.Checked = true;
                            mskHours.Enabled = false;
                            mskMinutes.Enabled = true;
                            break;
                        default:
                            MessageBox.Show(
                                    "Не верно задан формат интервала.",
                                    "Ошибка",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            break;
                    }

                    // Leaves the foreach after the first exactly labelled line, whatever its mode;
                    // the break inside the switch only ends the switch.
                    break;

                }

            }
        }

        // Кнопка отмена
        private void btnAdditionalCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // Изменения и зачистка полей часов и минут по клику
        private void mskHours_MouseClick(object sender, MouseEventArgs e)
        {
            // An empty box gets its caret at the start, so typing fills the mask from the left. A
            // filled box has all its text selected, so typing replaces it. The minutes box below
            // follows the same rule.
            if (mskHours.Text == "")
            {
                mskHours.SelectionStart = 0;
            }
            else
            {
                mskHours.SelectAll();
            }
        }

        private void mskMinutes_MouseClick(object sender, MouseEventArgs e)
        {
            if (mskMinutes.Text == "")
            {
                mskMinutes.SelectionStart = 0;
            }
            else
            {
                mskMinutes.SelectAll();
            }
        }

    }
}
