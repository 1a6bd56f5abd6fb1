/*
 * Checks the state of the shared main window after start-up: the temporary folder, the visible
 * controls, no scan button without a scanner, and an unregistered copy.
 */
using System.IO;
using System.Windows.Forms;
using JPG_to_Word_Converter;
using Xunit;

[Collection("main window")]
public class StartupTests
{
    private readonly MainWindow main;

    public StartupTests(MainWindow main) { this.main = main; }

    [Fact]
    public void StartUpCompletesWithoutAScannerAndTheRefusedKeyLeavesTheCopyUnregistered()
    {
        Assert.StartsWith(Path.GetTempPath(), frmMain.sTempPath);
        Assert.True(main.Ui(() => main.Get<Button>("btnImageOpen").Enabled));
        Assert.True(main.Ui(() => main.Get<Panel>("pnlPageNavi").Visible));
        Assert.False(main.Ui(() => main.Get<Button>("btnScanStart").Visible));
        // The test waits until both menu items are enabled before checking Registered.
        MainWindow.Until(() => main.Ui(() => main.Get<ToolStripMenuItem>("tsmiMenu2_1").Enabled && main.Get<ToolStripMenuItem>("tsmiMenu2_2").Enabled));
        Assert.False(frmMain.Registered);
    }
}
