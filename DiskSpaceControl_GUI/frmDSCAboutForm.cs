/*
 * Shows a fixed information dialog. Each link label passes a web address to Process.Start, so the
 * shell opens it in the default browser while the dialog stays open. OK closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace DiskSpaceControl_GUI
{
  public partial class frmDSCAboutForm : Form
  {
    public frmDSCAboutForm()
    {
      InitializeComponent();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void frmDSCAboutForm_Load(object sender, EventArgs e)
    {

    }

    private void llnkSiteProgram_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      System.Diagnostics.Process.Start("http://www.dsc-author.example/archives/925");
    }

    private void llnkSiteAutor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      System.Diagnostics.Process.Start("http://www.dsc-author.example");
    }

    private void linkHelpAutor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      System.Diagnostics.Process.Start("http://www.dsc-author.example/contacts");
    }
  }
}
