namespace DiskSpaceControl_GUI
{
    partial class frmDSCAdditionalForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnAdditionalOk;
        private System.Windows.Forms.Button btnAdditionalCancel;
        private System.Windows.Forms.MaskedTextBox mskHours;
        private System.Windows.Forms.GroupBox gpTimeControl;
        private System.Windows.Forms.RadioButton rbMinutes;
        private System.Windows.Forms.RadioButton rbHours;
        private System.Windows.Forms.MaskedTextBox mskMinutes;
              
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDSCAdditionalForm));
            this.btnAdditionalOk = new System.Windows.Forms.Button();
            this.btnAdditionalCancel = new System.Windows.Forms.Button();
            this.mskHours = new System.Windows.Forms.MaskedTextBox();
            this.gpTimeControl = new System.Windows.Forms.GroupBox();
            this.mskMinutes = new System.Windows.Forms.MaskedTextBox();
            this.rbMinutes = new System.Windows.Forms.RadioButton();
            this.rbHours = new System.Windows.Forms.RadioButton();
            this.gpTimeControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdditionalOk
            // 
            this.btnAdditionalOk.Location = new System.Drawing.Point(12, 146);
            this.btnAdditionalOk.Name = "btnAdditionalOk";
            this.btnAdditionalOk.Size = new System.Drawing.Size(74, 23);
            this.btnAdditionalOk.TabIndex = 0;
            this.btnAdditionalOk.Text = "Ok";
            this.btnAdditionalOk.UseVisualStyleBackColor = true;
            this.btnAdditionalOk.Click += new System.EventHandler(this.btnAdditionalOk_Click);
            // 
            // btnAdditionalCancel
            // 
            this.btnAdditionalCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAdditionalCancel.Location = new System.Drawing.Point(100, 146);
            this.btnAdditionalCancel.Name = "btnAdditionalCancel";
            this.btnAdditionalCancel.Size = new System.Drawing.Size(75, 23);
            this.btnAdditionalCancel.TabIndex = 1;
            this.btnAdditionalCancel.Text = "Отмена";
            this.btnAdditionalCancel.UseVisualStyleBackColor = true;
            this.btnAdditionalCancel.Click += new System.EventHandler(this.btnAdditionalCancel_Click);
            // 
            // mskHours
            // 
            this.mskHours.Location = new System.Drawing.Point(22, 70);
            this.mskHours.Mask = "000";
            this.mskHours.Name = "mskHours";
            this.mskHours.PromptChar = ' ';
            this.mskHours.Size = new System.Drawing.Size(51, 20);
            this.mskHours.TabIndex = 2;
            this.mskHours.ValidatingType = typeof(int);
            this.mskHours.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.mskHours_MaskInputRejected);
            this.mskHours.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mskHours_MouseClick);
            // 
            // gpTimeControl
            // 
            this.gpTimeControl.Controls.Add(this.mskMinutes);
            this.gpTimeControl.Controls.Add(this.rbMinutes);
            this.gpTimeControl.Controls.Add(this.rbHours);
            this.gpTimeControl.Controls.Add(this.mskHours);
            this.gpTimeControl.Location = new System.Drawing.Point(13, 12);
            this.gpTimeControl.Name = "gpTimeControl";
            this.gpTimeControl.Size = new System.Drawing.Size(176, 108);
            this.gpTimeControl.TabIndex = 3;
            this.gpTimeControl.TabStop = false;
            this.gpTimeControl.Text = "Период проверки";
            // 
            // mskMinutes
            // 
            this.mskMinutes.Enabled = false;
            this.mskMinutes.Location = new System.Drawing.Point(101, 70);
            this.mskMinutes.Mask = "000";
            this.mskMinutes.Name = "mskMinutes";
            this.mskMinutes.PromptChar = ' ';
            this.mskMinutes.Size = new System.Drawing.Size(51, 20);
            this.mskMinutes.TabIndex = 5;
            this.mskMinutes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mskMinutes_MouseClick);
            // 
            // rbMinutes
            // 
            this.rbMinutes.AutoSize = true;
            this.rbMinutes.Location = new System.Drawing.Point(87, 36);
            this.rbMinutes.Name = "rbMinutes";
            this.rbMinutes.Size = new System.Drawing.Size(76, 17);
            this.rbMinutes.TabIndex = 4;
            this.rbMinutes.Text = "В минутах";
            this.rbMinutes.UseVisualStyleBackColor = true;
            this.rbMinutes.CheckedChanged += new System.EventHandler(this.rbMinutes_CheckedChanged);
            // 
            // rbHours
            // 
            this.rbHours.AutoSize = true;
            this.rbHours.Checked = true;
            this.rbHours.Location = new System.Drawing.Point(16, 36);
            this.rbHours.Name = "rbHours";
            this.rbHours.Size = new System.Drawing.Size(63, 17);
            this.rbHours.TabIndex = 3;
            this.rbHours.TabStop = true;
            this.rbHours.Text = "В часах";
            this.rbHours.UseVisualStyleBackColor = true;
            this.rbHours.CheckedChanged += new System.EventHandler(this.rbHours_CheckedChanged);
            // 
            // frmDSCAdditionalForm
            // 
            this.AcceptButton = this.btnAdditionalOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAdditionalCancel;
            this.ClientSize = new System.Drawing.Size(201, 181);
            this.Controls.Add(this.gpTimeControl);
            this.Controls.Add(this.btnAdditionalCancel);
            this.Controls.Add(this.btnAdditionalOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDSCAdditionalForm";
            this.Text = "Расширенные настройки";
            this.Load += new System.EventHandler(this.frmDSCAdditionalForm_Load);
            this.gpTimeControl.ResumeLayout(false);
            this.gpTimeControl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
