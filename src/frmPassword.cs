/*
 * Asks for a PDF's password and checks it by opening the file with iTextSharp. The caller reads
 * the public txtPassword after the dialog closes: a checked password stays in the box, and every
 * other way out leaves it empty. sFile must be set before the dialog is shown, since it is both
 * the file opened and the path shown in lblFile.
 */
using System;
using System.Text;
using System.Windows.Forms;
namespace JPG_to_Word_Converter
{
    public partial class frmPassword
    {
        /// <summary>
        /// Assigned only when a PdfReader constructor succeeds, so a non-null value means the
        /// password opened the file.
        /// </summary>
        private iTextSharp.text.pdf.PdfReader pdfReader;
        public string sFile;
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Opening the file is the password check; the text is encoded as ISO-8859-1, as
                // the PDF library encodes the passwords it encrypts with.
                pdfReader = new iTextSharp.text.pdf.PdfReader(sFile, Encoding.GetEncoding("ISO-8859-1").GetBytes(txtPassword.Text));
                pdfReader.Close();
                Close();
            }
            catch (iTextSharp.text.pdf.BadPasswordException)
            {
                // The empty catch absorbs the failure of Close while pdfReader is still null
                // because no open has succeeded.
                try
                {
                    pdfReader.Close();
                }
                catch
                {
                }

                // The two tests are exclusive, so exactly one message shows; text with any
                // uppercase letter gets the extra lowercase hint.
                if (txtPassword.Text.ToLower() != txtPassword.Text)
                    MessageBox.Show("Bad Password. Please retype your password." + Environment.NewLine + Environment.NewLine + "Passwords need to be all lowercase." + Environment.NewLine, "Bad Password", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (txtPassword.Text.ToLower() == txtPassword.Text)
                    MessageBox.Show("Bad Password. Please retype your password." + Environment.NewLine, "Bad Password", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception)
            {
                try
                {
                    pdfReader.Close();
                }
                catch
                {
                }

                // Other failures, such as an unreadable file, cancel the dialog, so the caller
                // gets an empty password.
                btnCancel.PerformClick();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            txtPassword.Text = string.Empty;
            Close();
        }

        private void frmPassword_Activated(object sender, EventArgs e)
        {
            lblFile.Text = sFile;
        }

        private void frmPassword_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing without a successful open, for example with the title-bar button, clears any
            // typed text.
            if (!(pdfReader == null))
                return;
            txtPassword.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        public frmPassword()
        {
            InitializeComponent();
        }
    }
}
