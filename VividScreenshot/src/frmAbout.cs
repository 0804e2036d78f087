/*
 * Builds a fixed About dialog, centred on the screen, and fills its labels with the running
 * assembly's name and version. OK is both the accept and the cancel button, so Enter or Escape
 * closes it.
 */
namespace VividScreenshot
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class frmAbout : Form
    {
        private Label lblName;
        private Label lblVersion;
        private Button btnOK;

        public frmAbout()
        {
            this.InitializeComponent();
            System.Reflection.AssemblyName name = System.Reflection.Assembly.GetExecutingAssembly().GetName();
            this.lblName.Text = name.Name;
            this.lblVersion.Text = "Version " + name.Version.ToString();
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();
            base.SuspendLayout();
            this.lblName.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.lblName.Location = new Point(16, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(240, 24);
            this.lblName.TabIndex = 0;
            this.lblVersion.Location = new Point(16, 48);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(240, 16);
            this.lblVersion.TabIndex = 1;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(184, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            base.AcceptButton = this.btnOK;
            base.AutoScaleBaseSize = new Size(5, 13);
            base.CancelButton = this.btnOK;
            base.ClientSize = new Size(272, 114);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.lblVersion);
            base.Controls.Add(this.lblName);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmAbout";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About";
            base.ResumeLayout(false);
        }
    }
}
