using System;
using System.Drawing;
using System.Windows.Forms;

namespace JPG_to_Word_Converter
{
    /// <summary>
    /// Offers the download of the converter printer that the PDF output needs.
    /// </summary>
    public class frmDownloadUniversalConverter : Form
    {
        public frmDownloadUniversalConverter()
        {
            InitializeComponent();
        }

        private void DownloadBtn_Click(object sender, EventArgs e)
        {
            // This opens the help base address. Because the button's result is OK, a modal showing
            // of this form also closes on click.
            frmMain.OpenDocument(frmMain.helpBaseUri.ToString());
        }

        private void IgnoreBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// CancelButton lets Escape act as Ignore. The icon is set on Load, not here.
        /// </summary>
        private void InitializeComponent()
        {
            Label Label1 = new Label { Text = "The PDF output needs the " + frmMain.sUniversalConverterPrinterName + " printer.", Location = new Point(12, 9), AutoSize = true };
            Button DownloadBtn = new Button { Text = "Download", Location = new Point(12, 40), Size = new Size(285, 37), DialogResult = DialogResult.OK };
            Button IgnoreBtn = new Button { Text = "Ignore", Location = new Point(303, 40), Size = new Size(96, 37), DialogResult = DialogResult.Cancel };
            DownloadBtn.Click += new EventHandler(DownloadBtn_Click);
            IgnoreBtn.Click += new EventHandler(IgnoreBtn_Click);
            Controls.AddRange(new Control[] { Label1, DownloadBtn, IgnoreBtn });
            CancelButton = IgnoreBtn;
            ClientSize = new Size(411, 89);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Download Universal Converter";
            Load += delegate { Icon = Properties.Resources.favicon; };
        }
    }
}
