/*
 * Registers through frmRegister with a key that the licence check refuses, and checks that the
 * e-mail and key are still kept.
 */
using System.IO;
using System.Windows.Forms;
using JPG_to_Word_Converter;
using Xunit;

[Collection("main window")]
public class LicenceTests
{
    private readonly MainWindow main;

    public LicenceTests(MainWindow main) { this.main = main; }

    [Fact]
    public void RegisteringKeepsTheKeyAndTheRefusalLeavesTheCopyUnregistered()
    {
        MainWindow.Until(() => main.Ui(() => main.Get<ToolStripMenuItem>("tsmiMenu2_1").Enabled));
        main.Click("tsmiMenu2_1");
        frmRegister register = (frmRegister)main.Dialog("frmRegister");
        main.Ui(() => { register.txtEMail.Text = ""; register.txtKey.Text = "NEW-KEY"; });
        // BeginInvoke queues the click so that Ui returns at once; the test can then answer the
        // modal message box that the click opens, which a plain Invoke would block on.
        main.Ui(() => register.BeginInvoke((MethodInvoker)register.btnOK.PerformClick));
        Assert.Equal("Please enter the e-mail address and the key.", main.Message());

        main.Ui(() => register.txtEMail.Text = "buyer@example.com");
        main.Ui(() => register.BeginInvoke((MethodInvoker)register.btnOK.PerformClick));
        Assert.Equal("The e-mail address and key were not accepted.", main.Message());
        main.Ui(() => register.Close());

        // Even when it is refused, the entered e-mail is stored in sEMail and the key is written
        // to the licence file.
        Assert.False(frmMain.Registered);
        Assert.Equal("buyer@example.com", frmMain.sEMail);
        Assert.Contains("NEW-KEY", File.ReadAllText(frmMain.sLicenseFile));
    }
}
