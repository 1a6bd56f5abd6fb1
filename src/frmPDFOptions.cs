using System;
using System.Drawing;
using System.Windows.Forms;

namespace JPG_to_Word_Converter
{
    /// <summary>
    /// The PDF document properties and encryption; OK keeps them in clsPDFSettings for ApplyPdfSettings.
    /// </summary>
    public class frmPDFOptions : Form
    {
        public TextBox txtAuthor, txtTitle, txtSubject, txtKeywords, txtCreator, txtUserPassword, txtOwnerPassword;
        public CheckBox chkEncrypt;
        public Button btnOK;

        public frmPDFOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filled on each opening, so values kept by an earlier OK show again.
        /// </summary>
        private void frmPDFOptions_Load(object sender, EventArgs e)
        {
            Icon = Properties.Resources.favicon;
            txtAuthor.Text = clsPDFSettings.sAuthor;
            txtTitle.Text = clsPDFSettings.sTitle;
            txtSubject.Text = clsPDFSettings.sSubject;
            txtKeywords.Text = clsPDFSettings.sKeywords;
            txtCreator.Text = clsPDFSettings.sCreator;
            chkEncrypt.Checked = clsPDFSettings.EncryptPDF;
            txtUserPassword.Text = clsPDFSettings.sUserPassword;
            txtOwnerPassword.Text = clsPDFSettings.sOwnerPassword;
        }

        /// <summary>
        /// Only OK copies the fields back; Cancel closes through its DialogResult and leaves
        /// clsPDFSettings and SetPDFSettings as they were.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            clsPDFSettings.sAuthor = txtAuthor.Text;
            clsPDFSettings.sTitle = txtTitle.Text;
            clsPDFSettings.sSubject = txtSubject.Text;
            clsPDFSettings.sKeywords = txtKeywords.Text;
            clsPDFSettings.sCreator = txtCreator.Text;
            clsPDFSettings.EncryptPDF = chkEncrypt.Checked;
            clsPDFSettings.sUserPassword = txtUserPassword.Text;
            clsPDFSettings.sOwnerPassword = txtOwnerPassword.Text;
            frmMain.SetPDFSettings = true;
            Close();
        }

        /// <summary>
        /// Rows are 28 px apart and each label sits 3 px below its box's top; row 2 gives the box y
        /// 68 and the label y 71.
        /// </summary>
        private TextBox AddField(string label, int row)
        {
            Controls.Add(new Label { Text = label, Location = new Point(12, 15 + row * 28), AutoSize = true });
            TextBox box = new TextBox { Location = new Point(120, 12 + row * 28), Size = new Size(240, 20) };
            Controls.Add(box);
            return box;
        }

        /// <summary>
        /// chkEncrypt takes row 5, which has no AddField call, at y 152: the box top for that row,
        /// 12 + 5 * 28.
        /// </summary>
        private void InitializeComponent()
        {
            txtAuthor = AddField("Author:", 0);
            txtTitle = AddField("Title:", 1);
            txtSubject = AddField("Subject:", 2);
            txtKeywords = AddField("Keywords:", 3);
            txtCreator = AddField("Creator:", 4);
            chkEncrypt = new CheckBox { Text = "Encrypt the PDF", Location = new Point(12, 152), AutoSize = true };
            Controls.Add(chkEncrypt);
            txtUserPassword = AddField("User password:", 6);
            txtOwnerPassword = AddField("Owner password:", 7);
            txtUserPassword.UseSystemPasswordChar = true;
            txtOwnerPassword.UseSystemPasswordChar = true;
            btnOK = new Button { Text = "OK", Location = new Point(204, 240), Size = new Size(75, 25) };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(285, 240), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(372, 277);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "PDF Options";
            Load += new EventHandler(frmPDFOptions_Load);
        }
    }
}
