namespace DiskSpaceControl_GUI
{
  partial class frmDSCAboutForm
  {
    /// <summary>
    /// Обязательная переменная конструктора.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Освободить все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором форм Windows

    /// <summary>
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDSCAboutForm));
      this.linkHelpAutor = new System.Windows.Forms.LinkLabel();
      this.btnOK = new System.Windows.Forms.Button();
      this.llnkSiteAutor = new System.Windows.Forms.LinkLabel();
      this.Label5 = new System.Windows.Forms.Label();
      this.llnkSiteProgram = new System.Windows.Forms.LinkLabel();
      this.Label4 = new System.Windows.Forms.Label();
      this.Label3 = new System.Windows.Forms.Label();
      this.Label2 = new System.Windows.Forms.Label();
      this.Label1 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // linkHelpAutor
      // 
      this.linkHelpAutor.AutoSize = true;
      this.linkHelpAutor.Location = new System.Drawing.Point(43, 205);
      this.linkHelpAutor.Name = "linkHelpAutor";
      this.linkHelpAutor.Size = new System.Drawing.Size(134, 13);
      this.linkHelpAutor.TabIndex = 17;
      this.linkHelpAutor.TabStop = true;
      this.linkHelpAutor.Text = " Сказать спасибо автору";
      this.linkHelpAutor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelpAutor_LinkClicked);
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(77, 242);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 16;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // llnkSiteAutor
      // 
      this.llnkSiteAutor.AutoSize = true;
      this.llnkSiteAutor.Location = new System.Drawing.Point(114, 167);
      this.llnkSiteAutor.Name = "llnkSiteAutor";
      this.llnkSiteAutor.Size = new System.Drawing.Size(106, 13);
      this.llnkSiteAutor.TabIndex = 15;
      this.llnkSiteAutor.TabStop = true;
      this.llnkSiteAutor.Text = " www.dsc-author.example";
      this.llnkSiteAutor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llnkSiteAutor_LinkClicked);
      // 
      // Label5
      // 
      this.Label5.AutoSize = true;
      this.Label5.Location = new System.Drawing.Point(12, 167);
      this.Label5.Name = "Label5";
      this.Label5.Size = new System.Drawing.Size(72, 13);
      this.Label5.TabIndex = 14;
      this.Label5.Text = "Сайт автора:";
      // 
      // llnkSiteProgram
      // 
      this.llnkSiteProgram.AutoSize = true;
      this.llnkSiteProgram.Location = new System.Drawing.Point(114, 133);
      this.llnkSiteProgram.Name = "llnkSiteProgram";
      this.llnkSiteProgram.Size = new System.Drawing.Size(92, 13);
      this.llnkSiteProgram.TabIndex = 13;
      this.llnkSiteProgram.TabStop = true;
      this.llnkSiteProgram.Text = "DiskSpaceControl";
      this.llnkSiteProgram.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llnkSiteProgram_LinkClicked);
      // 
      // Label4
      // 
      this.Label4.AutoSize = true;
      this.Label4.Location = new System.Drawing.Point(12, 133);
      this.Label4.Name = "Label4";
      this.Label4.Size = new System.Drawing.Size(96, 13);
      this.Label4.TabIndex = 12;
      this.Label4.Text = "Сайт программы:";
      // 
      // Label3
      // 
      this.Label3.AutoSize = true;
      this.Label3.Location = new System.Drawing.Point(12, 96);
      this.Label3.Name = "Label3";
      this.Label3.Size = new System.Drawing.Size(205, 13);
      this.Label3.TabIndex = 11;
      this.Label3.Text = "Copyright (c) Иванов Пётр 2012-2013";
      // 
      // Label2
      // 
      this.Label2.AutoSize = true;
      this.Label2.Location = new System.Drawing.Point(11, 48);
      this.Label2.Name = "Label2";
      this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.Label2.Size = new System.Drawing.Size(200, 13);
      this.Label2.TabIndex = 10;
      this.Label2.Text = "программа для контроля свободного ";
      // 
      // Label1
      // 
      this.Label1.AutoSize = true;
      this.Label1.Location = new System.Drawing.Point(12, 18);
      this.Label1.Name = "Label1";
      this.Label1.Size = new System.Drawing.Size(128, 13);
      this.Label1.TabIndex = 9;
      this.Label1.Text = "DiskSpaceControl v 1.0.0";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(12, 71);
      this.label6.Name = "label6";
      this.label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.label6.Size = new System.Drawing.Size(130, 13);
      this.label6.TabIndex = 18;
      this.label6.Text = "пространства на дисках";
      // 
      // frmDSCAboutForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(237, 277);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.linkHelpAutor);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.llnkSiteAutor);
      this.Controls.Add(this.Label5);
      this.Controls.Add(this.llnkSiteProgram);
      this.Controls.Add(this.Label4);
      this.Controls.Add(this.Label3);
      this.Controls.Add(this.Label2);
      this.Controls.Add(this.Label1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmDSCAboutForm";
      this.Text = "О программе DiskSpaceControl";
      this.Load += new System.EventHandler(this.frmDSCAboutForm_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    internal System.Windows.Forms.LinkLabel linkHelpAutor;
    internal System.Windows.Forms.Button btnOK;
    internal System.Windows.Forms.LinkLabel llnkSiteAutor;
    internal System.Windows.Forms.Label Label5;
    internal System.Windows.Forms.LinkLabel llnkSiteProgram;
    internal System.Windows.Forms.Label Label4;
    internal System.Windows.Forms.Label Label3;
    internal System.Windows.Forms.Label Label2;
    internal System.Windows.Forms.Label Label1;
    internal System.Windows.Forms.Label label6;

  }
}
