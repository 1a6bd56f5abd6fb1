using System;
using System.Drawing;
using System.Windows.Forms;
namespace JPG_to_Word_Converter
{
    public partial class frmPassword : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblFile;
        private Button btnCancel;
        private Button btnOK;
        /// <summary>
        /// Public so the caller can read the accepted password after the dialog closes.
        /// </summary>
        public TextBox txtPassword;
        private Label lblPrompt;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPassword));
            lblFile = new Label();
            btnCancel = new Button();
            btnOK = new Button();
            txtPassword = new TextBox();
            lblPrompt = new Label();
            SuspendLayout();

            lblFile.AutoSize = true;
            lblFile.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblFile.Location = new Point(12, 34);
            lblFile.Name = "lblFile";
            lblFile.Size = new Size(60, 16);
            lblFile.TabIndex = 9;
            lblFile.Text = "File";

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            btnCancel.Location = new Point(198, 90);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 25);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);

            btnOK.Location = new Point(117, 90);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 25);
            btnOK.TabIndex = 7;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);

            txtPassword.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txtPassword.Location = new Point(12, 62);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new Size(261, 22);
            txtPassword.TabIndex = 6;
            txtPassword.UseSystemPasswordChar = true;

            lblPrompt.AutoSize = true;
            lblPrompt.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblPrompt.Location = new Point(12, 9);
            lblPrompt.Name = "lblPrompt";
            lblPrompt.Size = new Size(261, 16);
            lblPrompt.TabIndex = 5;
            lblPrompt.Text = "Enter the password for this PDF file:";

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(285, 127);
            Controls.Add(lblFile);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(txtPassword);
            Controls.Add(lblPrompt);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "frmPassword";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Password";
            Activated += new EventHandler(frmPassword_Activated);
            FormClosed += new FormClosedEventHandler(frmPassword_FormClosed);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
