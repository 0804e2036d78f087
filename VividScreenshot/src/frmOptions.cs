/*
 * Lets the user view and change two settings kept in a registry key under LocalMachine\Software,
 * named after the running assembly: the screenshot folder and a frame opacity percentage. Load
 * fills the controls from the key or from defaults, Save writes both back and closes, and Cancel
 * closes without writing.
 */
namespace VividScreenshot
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.Win32;

    /// <summary>
    /// Edits the folder captures are saved to and the frame's opacity, stored under the same key
    /// frmMain reads them from.
    /// </summary>
    public class frmOptions : Form
    {
        private Label label1;
        private TextBox txtSaveLocation;
        private Button btnBrowse;
        private Label label2;
        private NumericUpDown txtOpacity;
        private Button btnSave;
        private Button btnCancel;
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Opened or created when the form is constructed, so the key exists before Load reads it.
        /// </summary>
        private RegistryKey m_regKey = Registry.LocalMachine.CreateSubKey
            ("Software\\" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name);

        public frmOptions()
        {
            this.InitializeComponent();
        }

        private void FrmOptions_Load(object sender, EventArgs e)
        {
            this.txtSaveLocation.Text = m_regKey.GetValue("SaveLocation", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\My Screenshots").ToString();
            // With no stored value the default is 50. The control only accepts 10 to 100, and
            // assigning a stored value outside that range throws.
            this.txtOpacity.Value = System.Convert.ToDecimal(m_regKey.GetValue("Opacity", 50));
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Starting the dialog at the current path means that cancelling it leaves the text
            // unchanged.
            this.folderBrowserDialog1.SelectedPath = this.txtSaveLocation.Text;
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                this.txtSaveLocation.Text = this.folderBrowserDialog1.SelectedPath;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            m_regKey.SetValue("SaveLocation", this.txtSaveLocation.Text);
            // A decimal is stored as a string value, and Convert.ToDecimal in Load parses it back.
            m_regKey.SetValue("Opacity", this.txtOpacity.Value);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtSaveLocation = new TextBox();
            this.btnBrowse = new Button();
            this.label2 = new Label();
            this.txtOpacity = new NumericUpDown();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize) this.txtOpacity).BeginInit();
            base.SuspendLayout();
            this.label1.Location = new Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(120, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Save screenshots in:";
            this.txtSaveLocation.Location = new Point(8, 26);
            this.txtSaveLocation.Name = "txtSaveLocation";
            this.txtSaveLocation.Size = new Size(264, 20);
            this.txtSaveLocation.TabIndex = 1;
            this.btnBrowse.Location = new Point(280, 24);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(32, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.label2.Location = new Point(8, 60);
            this.label2.Name = "label2";
            this.label2.Size = new Size(120, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "Frame opacity (%):";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            this.txtOpacity.Location = new Point(128, 60);
            this.txtOpacity.Minimum = new decimal(10);
            this.txtOpacity.Name = "txtOpacity";
            this.txtOpacity.Size = new Size(48, 20);
            this.txtOpacity.TabIndex = 4;
            this.txtOpacity.Value = new decimal(50);
            this.btnSave.Location = new Point(160, 96);
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(240, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            base.AcceptButton = this.btnSave;
            base.AutoScaleBaseSize = new Size(5, 13);
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(320, 128);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.txtOpacity);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.btnBrowse);
            base.Controls.Add(this.txtSaveLocation);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmOptions";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VividScreenshot Options";
            base.Load += new System.EventHandler(this.FrmOptions_Load);
            ((System.ComponentModel.ISupportInitialize) this.txtOpacity).EndInit();
            base.ResumeLayout(false);
        }
    }
}
