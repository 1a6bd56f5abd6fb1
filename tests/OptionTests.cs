/*
 * Checks the rules of the format check boxes, the level help text, the language pack download
 * offer and what closing the form does, all on the shared main window. Boxes reads the six boxes
 * on the UI thread in a fixed order, with cbxExtraOption first.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JPG_to_Word_Converter;
using Xunit;

[Collection("main window")]
public class OptionTests
{
    private readonly MainWindow main;

    public OptionTests(MainWindow main) { this.main = main; }

    private bool[] Boxes()
    {
        return main.Ui(() => new[] { "cbxExtraOption", "cbxOption1", "cbxOption2", "cbxOption3", "cbxOption4", "cbxOption5" }.Select(n => main.Get<CheckBox>(n).Checked).ToArray());
    }

    [Fact]
    public void FormatBoxesFollowTheirRules()
    {
        main.Tick("cbxExtraOption", true);
        // Ticking the extra box ticks options 2, 3 and 4 only.
        Assert.Equal(new[] { true, false, true, true, true, false }, Boxes());
        main.Tick("cbxExtraOption", false);
        Assert.Equal(new[] { false, false, false, false, false, false }, Boxes());

        // The extra box clears once the last of its formats is cleared, whichever that is.
        main.Tick("cbxExtraOption", true);
        main.Tick("cbxOption2", false);
        main.Tick("cbxOption4", false);
        // With option 3 still ticked, the extra box stays ticked.
        Assert.True(Boxes()[0]);
        main.Tick("cbxOption3", false);
        Assert.Equal(new[] { false, false, false, false, false, false }, Boxes());

        // Unregistered, Word and PDF ask to buy or register and stay clear.
        main.Tick("cbxOption1", true);
        // Answering No to the prompt opens frmRegister, which is then cancelled.
        main.Message(DialogResult.No);
        Form register = main.Dialog("frmRegister");
        main.Ui(() => ((Button)register.CancelButton).PerformClick());
        Assert.False(main.Ui(() => register.Visible));
        main.Tick("cbxOption5", true);
        main.Message(DialogResult.Yes);
        Assert.Equal(new[] { false, false, false, false, false, false }, Boxes());
    }

    [Fact]
    public void LevelHelpDescribesTheChosenLevel()
    {
        main.Ui(() => main.Get<TrackBar>("tbLevel").Value = 2);
        main.Click("btnHelpLevel");
        Assert.Equal("Good quality for small size", main.Message());
        // Resets the level to 0 so that later tests on the shared window see it unchanged.
        main.Ui(() => main.Get<TrackBar>("tbLevel").Value = 0);
    }

    [Fact]
    public void ATooSmallLanguagePackOffersItsDownload()
    {
        // sAppDataFolder is joined by plain concatenation, so it ends in a separator; a five-byte
        // pack counts as too small and brings up the download dialog.
        File.WriteAllText(main.Get<string>("sAppDataFolder") + "Afrikaans.tesseract", "small");
        main.Ui(() => main.Get<ComboBox>("cmbListSelect").SelectedIndex = 1);
        Form download = main.Dialog("frmDownloadLanguagePack");
        main.Ui(() => download.Close());
        // Closing the download dialog returns the language choice to index 0.
        Assert.Equal(0, main.Ui(() => main.Get<ComboBox>("cmbListSelect").SelectedIndex));
    }

    [Fact]
    public void ClosingSavesTheLicenceAndRemovesTheWorkFolder()
    {
        main.Open(Pictures.Tiff(Path.Combine(Pictures.Folder(), "one.tif"), Color.Red));
        File.Delete(frmMain.sLicenseFile);
        // The handler is called directly, so the window stays open for other tests; the licence
        // file is deleted first to show that closing writes it again.
        main.Call("frmMain_FormClosed", main.Form, new FormClosedEventArgs(CloseReason.UserClosing));
        Assert.False(Directory.Exists(frmMain.sTempPath));
        Assert.True(File.Exists(frmMain.sLicenseFile));
    }
}
