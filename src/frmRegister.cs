using System;
using System.Drawing;
using System.Windows.Forms;

namespace JPG_to_Word_Converter
{
    /// <summary>
    /// Registration: the e-mail and key are kept in the licence file and checked online.
    /// </summary>
    public class frmRegister : Form
    {
        public TextBox txtEMail;
        public TextBox txtKey;
        public Button btnOK;
        private Button btnCancel;

        public frmRegister()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Whitespace-only entries count as empty; nothing is stored or sent until both fields
            // have text.
            if (string.IsNullOrEmpty(txtEMail.Text.Trim()) || string.IsNullOrEmpty(txtKey.Text.Trim()))
            {
                MessageBox.Show("Please enter the e-mail address and the key.", Text);
                return;
            }
            frmMain.sEMail = txtEMail.Text.Trim();
            frmMain.sKey = txtKey.Text.Trim();
            // The entries are written and saved before WebService runs, so a refused key still
            // stays in the settings file.
            frmMain.settingsXml.DocumentElement.SelectSingleNode(frmMain.GetString(7296)).InnerText = frmMain.sEMail;
            frmMain.settingsXml.DocumentElement.SelectSingleNode(frmMain.GetString(7312)).InnerText = frmMain.sKey;
            frmMain.SaveSettings();
            frmMain.WebService();
            // On a refusal the form stays open for another try.
            if (frmMain.Registered)
            {
                MessageBox.Show("Thank you. The copy is registered.", Text);
                Close();
            }
            else
                MessageBox.Show("The e-mail address and key were not accepted.", Text);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmRegister_Load(object sender, EventArgs e)
        {
            Icon = Properties.Resources.favicon;
            txtEMail.Text = frmMain.sEMail;
            txtKey.Text = frmMain.sKey;
        }

        private void InitializeComponent()
        {
            Label lblEMail = new Label { Text = "E-mail:", Location = new Point(12, 15), AutoSize = true };
            Label lblKey = new Label { Text = "Key:", Location = new Point(12, 45), AutoSize = true };
            txtEMail = new TextBox { Location = new Point(80, 12), Size = new Size(260, 20) };
            txtKey = new TextBox { Location = new Point(80, 42), Size = new Size(260, 20) };
            btnOK = new Button { Text = "OK", Location = new Point(184, 75), Size = new Size(75, 25) };
            btnCancel = new Button { Text = "Cancel", Location = new Point(265, 75), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.AddRange(new Control[] { lblEMail, lblKey, txtEMail, txtKey, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(352, 112);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Register";
            Load += new EventHandler(frmRegister_Load);
        }
    }
}
