using System.Collections.Generic;
using System.Windows.Forms;
namespace DiskSpaceControl_GUI
{
    partial class frmDSCSelectionDiskForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Объявление элементов
        // Создание динамических переменных и коллекций

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox chbSelectedDisk;
        private System.Windows.Forms.Label lblPersent;
        private System.Windows.Forms.Label lblMb;
        private System.Windows.Forms.MaskedTextBox txtPersent;
        private System.Windows.Forms.MaskedTextBox txtMb;
        private System.Windows.Forms.RadioButton rbMb;
        private System.Windows.Forms.RadioButton rbPersent;
        private System.Windows.Forms.Panel pnlGroupElements;
        private System.Windows.Forms.GroupBox gbChangeDisks;
        private int intCountDisk;

        #endregion

        #region Объявление коллекций словарей
        private Dictionary<int, CheckBox> dic_chbSelectedDisk = new Dictionary<int, CheckBox>();
        private Dictionary<int, RadioButton> dic_rbPersent = new Dictionary<int, RadioButton>();
        private Dictionary<int, MaskedTextBox> dic_txtPersent = new Dictionary<int, MaskedTextBox>();
        private Dictionary<int, Label> dic_lblPersent = new Dictionary<int, Label>();
        private Dictionary<int, RadioButton> dic_rbMb = new Dictionary<int, RadioButton>();
        private Dictionary<int, MaskedTextBox> dic_txtMb = new Dictionary<int, MaskedTextBox>();
        private Dictionary<int, Label> dic_lblMb = new Dictionary<int, Label>();
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDSCSelectionDiskForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.gbChangeDisks = new System.Windows.Forms.GroupBox();
            this.gbChangeDisks.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(102, 128);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(17, 128);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // gbChangeDisks
            // 
            this.gbChangeDisks.Controls.Add(this.btnOk);
            this.gbChangeDisks.Controls.Add(this.btnCancel);
            this.gbChangeDisks.Location = new System.Drawing.Point(12, 12);
            this.gbChangeDisks.Name = "gbChangeDisks";
            this.gbChangeDisks.Size = new System.Drawing.Size(193, 171);
            this.gbChangeDisks.TabIndex = 3;
            this.gbChangeDisks.TabStop = false;
            this.gbChangeDisks.Text = "Выбор дисков для мониторинга";
            // 
            // frmDSCSelectionDiskForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(219, 195);
            this.Controls.Add(this.gbChangeDisks);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(10, 10);
            this.Name = "frmDSCSelectionDiskForm";
            this.Text = "Выбор дисков";
            this.Load += new System.EventHandler(this.frmDSCSelectionDiskForm_Load);
            this.gbChangeDisks.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
