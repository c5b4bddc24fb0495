/*
 * Lets the user choose which fixed and removable drives are monitored. For each chosen drive it
 * stores a limit, either in a percent box or in a box labelled Gb, in the DisksControl: line of
 * dsc.cfg. The constructor builds one panel row of controls per drive and files each control in
 * seven dictionaries under the same zero-based row key. Every handler therefore reaches a row's
 * controls by an index from 0 to intCountDisk - 1. Load parses the saved line and checks rows,
 * which fires the checkbox and radio handlers that set each row's enabled state; OK writes the
 * checked rows back as letter-mode-value entries.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

namespace DiskSpaceControl_GUI
{
    public partial class frmDSCSelectionDiskForm : Form
    {
        public frmDSCSelectionDiskForm()
        {
            InitializeComponent();
            PrintDinamicElements();
            // This count comes from its own GetDrives call and must equal the number of rows just
            // built, since the handlers index the dictionaries up to it. It has to be set before
            // Load, whose Checked changes fire those handlers.
            intCountDisk = GetCountDisk();
        }

        // Отмена
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        } // btnCancel_Clic

        // OK
        private void btnEnter_Click(object sender, EventArgs e)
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

                // добавить строку выбора диск
                string strDisksControl = "";
                string strValueDisks;

                // Each checked row becomes letter, mode and value joined by '-' and ended by ';'.
                // Mode 0 takes the percent box and mode 1 the Gb box; unchecked rows are left out.
                // Example: C:\ checked with 15 in percent and D:\ checked with 200 in Gb gives
                // "C-0-15;D-1-200;". With no row checked, the string stays empty and the line
                // becomes just the label.
                for (int count = 0; count < intCountDisk; count++)
                {
                    if (dic_chbSelectedDisk[count].Checked)
                    {
                        if (dic_rbPersent[count].Checked)
                        {
                            strDisksControl = strDisksControl +
                                dic_chbSelectedDisk[count].Text.Substring(0, 1) 
                                + "-" + "0" + "-"
                                + dic_txtPersent[count].Text + ";";
                        }
                        else
                        {
                            strDisksControl = strDisksControl +
                                dic_chbSelectedDisk[count].Text.Substring(0, 1) 
                                + "-" + "1" + "-"
                                + dic_txtMb[count].Text + ";";
                        }
                    }
                }


                int i = 0;

                // The label must be the exact text up to the first colon, and every such line is
                // replaced, not only the first. A line without a colon yields an empty prefix and
                // is kept as it is.
                foreach (string str_ln in str_lns)
                {
                    strValueDisks = str_ln.Substring(str_ln.IndexOf(':') + 1);
                    int iCountSymbol = strValueDisks.Length;

                    if (str_ln.Substring(0, (str_ln.Length) - iCountSymbol) == "DisksControl:")
                    {
                        str_lns[i] = "DisksControl:" + strDisksControl;
                    }
                    ++i;

                }

                // Запись всех строк обратно в файл.
                File.WriteAllLines("dsc.cfg", str_lns);
                this.Close();
            }
        } // btnEnter_Click

        private void chbSelectedDisk_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by every row's checkbox; it ignores which row raised it. When the sender
            // became checked, every row is recomputed: checked rows enable both radios plus the
            // box and label of the selected radio, and unchecked rows disable all six. When the
            // sender became unchecked, only unchecked rows are disabled and checked rows keep
            // their state. The checkbox itself is never disabled, so a row can always be selected
            // again.
            if (((CheckBox)sender).Checked)
            {

                for (int count = 0; count < intCountDisk; count++)
                {
                    if (dic_chbSelectedDisk[count].Checked)
                    {
                        if (dic_rbPersent[count].Checked)
                        {
                            dic_rbPersent[count].Enabled = true;
                            dic_txtPersent[count].Enabled = true;
                            dic_lblPersent[count].Enabled = true;
                            dic_rbMb[count].Enabled = true;
                            dic_txtMb[count].Enabled = false;
                            dic_lblMb[count].Enabled = false;
                        }
                        else
                        {
                            dic_rbPersent[count].Enabled = true;
                            dic_txtPersent[count].Enabled = false;
                            dic_lblPersent[count].Enabled = false;
                            dic_rbMb[count].Enabled = true;
                            dic_txtMb[count].Enabled = true;
                            dic_lblMb[count].Enabled = true;
                        }
                    }
                    else
                    {
                        dic_rbPersent[count].Enabled = false;
                        dic_txtPersent[count].Enabled = false;
                        dic_lblPersent[count].Enabled = false;
                        dic_rbMb[count].Enabled = false;
                        dic_txtMb[count].Enabled = false;
                        dic_lblMb[count].Enabled = false;
                    }
                }
            }
            else
            {
                for (int count = 0; count < intCountDisk; count++)
                {
                    if (!dic_chbSelectedDisk[count].Checked)
                    {
                        dic_rbPersent[count].Enabled = false;
                        dic_txtPersent[count].Enabled = false;
                        dic_lblPersent[count].Enabled = false;
                        dic_rbMb[count].Enabled = false;
                        dic_txtMb[count].Enabled = false;
                        dic_lblMb[count].Enabled = false;
                    }
                }
            }
        }

        private void rbMb_CheckedChanged(object sender, EventArgs e)
        {

            // Shared by every row's Gb radio. Unchecking also raises the event, with Checked
            // false, and is ignored here. The two radios of a row share only their own panel, so
            // checking one unchecks the other in that row alone. The loop then refreshes the boxes
            // and labels of every checked row and leaves rows with a clear checkbox untouched.
            if (((RadioButton)sender).Checked)
            {
                for (int count = 0; count < intCountDisk; count++)
                {
                    if (dic_rbMb[count].Checked && dic_chbSelectedDisk[count].Checked)
                    {
                        dic_txtPersent[count].Enabled = false;
                        dic_lblPersent[count].Enabled = false;
                        dic_txtMb[count].Enabled = true;
                        dic_lblMb[count].Enabled = true;
                    }

                    if (dic_rbPersent[count].Checked && dic_chbSelectedDisk[count].Checked)
                    {
                        dic_txtPersent[count].Enabled = true;
                        dic_lblPersent[count].Enabled = true;
                        dic_txtMb[count].Enabled = false;
                        dic_lblMb[count].Enabled = false;
                    }
                }
            }

        }

        private void rbPersent_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the Gb handler with the two tests in the other order; the outcome per
            // row is the same, because only one radio in a panel can be checked.
            if (((RadioButton)sender).Checked)
            {
                for (int count = 0; count < intCountDisk; count++)
                {
                    if (dic_rbPersent[count].Checked && dic_chbSelectedDisk[count].Checked)
                    {
                        dic_txtPersent[count].Enabled = true;
                        dic_lblPersent[count].Enabled = true;
                        dic_txtMb[count].Enabled = false;
                        dic_lblMb[count].Enabled = false;
                    }

                    if (dic_rbMb[count].Checked && dic_chbSelectedDisk[count].Checked)
                    {
                        dic_txtPersent[count].Enabled = false;
                        dic_lblPersent[count].Enabled = false;
                        dic_txtMb[count].Enabled = true;
                        dic_lblMb[count].Enabled = true;
                    }
                }
            }
        }

        private void txtMb_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtPersent_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        // Возможность зачистить содержимое textBox
        private void txtMb_MouseClick(object sender, MouseEventArgs e)
        {
            // Runs over every row's Gb box, not only the clicked sender. An empty box gets its
            // caret at the start, so typing fills the mask from the left; a filled box has all its
            // text selected, so typing replaces it.
            for (int count = 0; count < intCountDisk; count++)
            {
                if (dic_txtMb[count].Text == "")
                {
                    dic_txtMb[count].SelectionStart = 0;
                }
                else
                {
                    dic_txtMb[count].SelectAll();
                }
            }
        }

        // Возможность зачистить содержимое textBox
        private void txtPersent_MouseClick(object sender, MouseEventArgs e)
        {
            // Same rule as for the Gb boxes, applied to every percent box.
            for (int count = 0; count < intCountDisk; count++)
            {
                if (dic_txtPersent[count].Text == "")
                {
                    dic_txtPersent[count].SelectionStart = 0;
                }
                else
                {
                    dic_txtPersent[count].SelectAll();
                }
            }
        }

        private void PrintDinamicElements()
        {
            DriveInfo[] allDrives = DriveInfo.GetDrives();

            int iChangeDiskTopMargin = 0;
            int iChangeDiskLeftMargin = 0;
            int iRow = 0;
            int iCol = 0;
            int count = GetCountDisk();

            this.Text = "Выбор дисков";
            this.Left = 10;
            this.Top = 10;
            this.Width = 230;
            // Each row adds 30 pixels, so 3 drives give a form height of 220 and a group height of
            // 160.
            this.Height = 30 * count + 130;

            this.MaximizeBox = false;
            this.MinimizeBox = false;

            gbChangeDisks.Width = 190;
            gbChangeDisks.Height = 30 * count + 70;
            int countDisk = 0;

            foreach (DriveInfo di in allDrives)
            {

                // Same filter as GetCountDisk, so the row count matches intCountDisk as long as
                // the drive list is the same for both calls.
                if (di.DriveType == DriveType.Fixed || di.DriveType == DriveType.Removable)
                {
                    // locX grows by each control's width, giving x = 10, 55, 75, 95, 110, 130 and
                    // 160 for the seven controls of a row; the Gb label sits 3 pixels lower.
                    int locX = 10;
                    int locY = 5;

                    countDisk = 1;
                    String strName = di.Name;

                    pnlGroupElements = new Panel();
                    // Each panel sits 30 pixels below the previous one, starting at y = 30 inside
                    // the group box.
                    pnlGroupElements.Location = new System.Drawing.Point(5, 30 + iChangeDiskTopMargin);
                    pnlGroupElements.Name = "pnlGroupElements" + countDisk.ToString();
                    pnlGroupElements.Size = new System.Drawing.Size(180, 30);

                    // Выбор диска

                    chbSelectedDisk = new CheckBox();
                    chbSelectedDisk.Location = new System.Drawing.Point(locX, locY);
                    chbSelectedDisk.Name = "chbSelectDisk" + countDisk.ToString();
                    chbSelectedDisk.Size = new System.Drawing.Size(45, 20);
                    chbSelectedDisk.Text = strName;
                    chbSelectedDisk.UseVisualStyleBackColor = true;
                    chbSelectedDisk.Enabled = true;
                    chbSelectedDisk.CheckedChanged += new EventHandler(chbSelectedDisk_CheckedChanged);
                    // iRow counts every listed drive, including skipped ones. For example, a fixed
                    // drive listed second gets tab indices 4, 5 and 6 for its checkbox, percent
                    // box and Gb box.
                    chbSelectedDisk.TabIndex = 3 * (iRow) + 1;
                    locX += chbSelectedDisk.Width;

                    //Выбор процент/Мегабайты
                    rbPersent = new System.Windows.Forms.RadioButton();
                    rbPersent.Name = "rbPersent" + countDisk.ToString();
                    rbPersent.Location = new System.Drawing.Point(locX, locY);
                    rbPersent.Size = new System.Drawing.Size(20, 20);
                    // Percent is the default mode. Checked is set before the handler is attached,
                    // so no event runs while the row is being built.
                    rbPersent.Checked = true;
                    rbPersent.Visible = true;
                    rbPersent.Enabled = false;
                    rbPersent.CheckedChanged += new EventHandler(rbPersent_CheckedChanged);
                    locX += rbPersent.Width;

                    // Текст выбра % 
                    txtPersent = new MaskedTextBox();
                    txtPersent.Name = "txtPersent" + countDisk.ToString();
                    txtPersent.Location = new System.Drawing.Point(locX, locY);
                    txtPersent.Size = new System.Drawing.Size(20, 20);
                    txtPersent.MaxLength = 2;
                    // Up to two digits, so a percentage from 0 to 99; the Gb box below takes up to
                    // four digits.
                    txtPersent.Mask = "00";
                    txtPersent.PromptChar = ' ';
                    txtPersent.Visible = true;
                    txtPersent.Enabled = false;
                    txtPersent.KeyPress +=
                            new KeyPressEventHandler(txtPersent_KeyPress);
                    txtPersent.MouseClick += new MouseEventHandler(txtPersent_MouseClick);
                    txtPersent.TabIndex = 3 * (iRow) + 2;

                    locX += txtPersent.Width;

                    // Знак процентов
                    lblPersent = new System.Windows.Forms.Label();
                    lblPersent.Name = "lblPersant" + countDisk.ToString();
                    lblPersent.Location = new System.Drawing.Point(locX, locY);
                    lblPersent.Size = new System.Drawing.Size(15, 20);
                    lblPersent.Text = "%";
                    lblPersent.Enabled = false;

                    locX += lblPersent.Width;

                    // радиобатон мегабайт

                    rbMb = new System.Windows.Forms.RadioButton();
                    rbMb.Name = "rbMb" + countDisk.ToString();
                    rbMb.Location = new System.Drawing.Point(locX, locY);
                    rbMb.Size = new System.Drawing.Size(20, 20);
                    rbMb.Checked = false;
                    rbMb.Visible = true;
                    rbMb.Enabled = false;
                    rbMb.CheckedChanged += new EventHandler(rbMb_CheckedChanged);
                    locX += rbMb.Width;

                    // Текст выбора Гб
                    txtMb = new MaskedTextBox();
                    txtMb.Name = "txtMb" + countDisk.ToString();
                    txtMb.Location = new System.Drawing.Point(locX, locY);
                    txtMb.Size = new System.Drawing.Size(30, 20);
                    txtMb.MaxLength = 4;
                    txtMb.Mask = "0000";
                    txtMb.PromptChar = ' ';
                    txtMb.Visible = true;
                    txtMb.Enabled = false;
                    txtMb.TabIndex = 3 * (iRow) + 3;


                    locX += txtMb.Width;
                    txtMb.KeyPress +=
                            new KeyPressEventHandler(txtMb_KeyPress);
                    txtMb.MouseClick += new MouseEventHandler(txtMb_MouseClick);

                    // Знак гигабайтов
                    lblMb = new System.Windows.Forms.Label();
                    lblMb.Name = "lblMb" + countDisk.ToString();
                    lblMb.Location = new System.Drawing.Point(locX, locY + 3);
                    lblMb.Size = new System.Drawing.Size(40, 20);
                    lblMb.Text = "Gb";
                    lblMb.Enabled = false;


                    // Добавление панели в группу
                    gbChangeDisks.Controls.Add(pnlGroupElements);
                    pnlGroupElements.Controls.AddRange(new System.Windows.Forms.Control[] { chbSelectedDisk, rbPersent, txtPersent, lblPersent, rbMb, txtMb, lblMb });
                    count++;
                    iChangeDiskTopMargin += 30;
                    iChangeDiskLeftMargin += 10;
                    // Занесение элементно в словари
                    dic_chbSelectedDisk[iCol] = chbSelectedDisk;
                    dic_rbPersent[iCol] = rbPersent;
                    dic_txtPersent[iCol] = txtPersent;
                    dic_lblPersent[iCol] = lblPersent;
                    dic_rbMb[iCol] = rbMb;
                    dic_txtMb[iCol] = txtMb;
                    dic_lblMb[iCol] = lblMb;
                    iCol++;
                    countDisk++;
                }
                // Outside the if, so it advances for every drive, while iCol counts only included
                // drives.
                iRow++;
            }
            btnOk.Left = 20;
            btnOk.Top = iChangeDiskTopMargin + 40;
            // After the loop, iRow equals the number of listed drives, so the buttons' tab indices
            // come after every row's. Both buttons sit 40 pixels below the last row, and Cancel
            // starts at x = 105 because btnOk is 65 wide.
            btnOk.TabIndex = 3 * (iRow) + 4;
            btnCancel.Left = btnOk.Width + 40;
            btnCancel.Top = iChangeDiskTopMargin + 40;
            btnCancel.TabIndex = 3 * (iRow) + 5;
        } // PrintDinamicElements

        // Получение количества жестких диспков
        private int GetCountDisk()
        {
            DriveInfo[] allDrives = DriveInfo.GetDrives();

            int countDisk = 0;
            foreach (DriveInfo di in allDrives)
            {
                // Only fixed and removable drives are counted; other drive types are skipped, as
                // they are in PrintDinamicElements.
                if (di.DriveType == DriveType.Fixed || di.DriveType == DriveType.Removable)
                {
                    countDisk++;
                }
            }
            return countDisk;
        }//GetCountDisk

        // Вывод имеющихся в файле значений
        private void frmDSCSelectionDiskForm_Load(object sender, EventArgs e)
        {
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
            string strValueDisks;

            // Зачистка считанной строки от метки DisksControl:.
            foreach (string str_ln in str_lns)
            {
                // Uses the same label test as btnEnter_Click. Example:
                // "DisksControl:C-0-15;D-1-200;" gives "C-0-15;D-1-200;", which splits at ';' into
                // two entries and a trailing empty one that the blank test skips.
                strValueDisks = str_ln.Substring(str_ln.IndexOf(':') + 1);
                int iCountSymbol = strValueDisks.Length;

                if (str_ln.Substring(0, (str_ln.Length) - iCountSymbol) == "DisksControl:")
                {
                    string[] disks = strValueDisks.Split(';');
                    foreach (string disk in disks)
                    {

                        if (disk.Trim() != "")
                        {
                            // Each entry splits into drive letter, mode and value. The letter is
                            // compared exactly with the first character of each row's checkbox
                            // text, so case must match, and a letter without a row is ignored.
                            string[] valuesDisk = disk.Split('-');
                            for (int column = 0; column < intCountDisk; column++)
                            {
                                string strDiskName = dic_chbSelectedDisk[column].Text.Substring(0, 1);
                                if (strDiskName == valuesDisk[0])
                                {
                                    // Checking the checkbox fires chbSelectedDisk_CheckedChanged,
                                    // which enables the box of whichever radio is then selected.
                                    // For mode 1 the percent radio is still checked at that
                                    // moment, so the percent box is enabled first. Setting
                                    // rbMb.Checked then unchecks the percent radio in the same
                                    // panel, and rbMb_CheckedChanged switches the row to the Gb
                                    // box and label.
                                    switch (valuesDisk[1])
                                    {
                                        case "0":
                                            dic_chbSelectedDisk[column].Checked = true;
                                            dic_rbPersent[column].Checked = true;
                                            dic_rbPersent[column].Enabled = true;
                                            dic_rbMb[column].Enabled = true;
                                            dic_txtPersent[column].Text = valuesDisk[2];
                                            break;

                                        case "1":
                                            dic_chbSelectedDisk[column].Checked = true;
                                            dic_rbPersent[column].Enabled = true;
                                            dic_rbMb[column].Checked = true;
                                            dic_rbMb[column].Enabled = true;
                                            dic_txtMb[column].Text = valuesDisk[2];
                                            break;
                                        // An unknown mode shows an error for the matching row and
                                        // leaves that row unchanged.
                                        default:
                                            MessageBox.Show(
                                                    "Не верно введен параметр",
                                                    "Ошибка",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                            break;

                                    }
                                }

                            }
                        }
                    }
                    // Only the first line carrying the label is read; any later ones are ignored.
                    return;
                }
            }
        }//frmDSCSelection_Load

    }
}
