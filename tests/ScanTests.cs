using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JPG_to_Word_Converter;
using Xunit;

[Collection("main window")]
public class ScanTests
{
    private readonly MainWindow main;

    public ScanTests(MainWindow main) { this.main = main; }

    [Fact]
    public void AScanLoadsThePageIntoThePreview()
    {
        string page = Pictures.Page(Path.Combine(Pictures.Folder(), "page.png"), Color.Blue);
        // The WIA stand-in's setting, as the README tells a user to set it.
        System.Environment.SetEnvironmentVariable("WIA_SCANNER_IMAGE", page);
        try
        {
            Assert.True((bool)main.Call("WiaScannerAvailable"));
            main.Call("btnScanStart_Click", main.Form, System.EventArgs.Empty);
        }
        finally
        {
            System.Environment.SetEnvironmentVariable("WIA_SCANNER_IMAGE", "");
        }
        Assert.Equal(1, main.Get<int>("pageCount"));
        // The label is made of resource strings 11600 and 11588, with page number 1 and page count
        // 1.
        Assert.Equal(frmMain.GetString(11600) + "1" + frmMain.GetString(11588) + "1", main.Ui(() => main.Get<Label>("lblPage").Text));
        string scan = main.Ui(() => main.Get<OpenFileDialog>("ofdImage").FileName);
        // The scan is saved into the user's Pictures folder, and ofdImage then holds its path.
        Assert.Equal(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures), Path.GetDirectoryName(scan));
        using (Bitmap preview = new Bitmap(main.Ui(() => main.Get<PictureBox>("pbxMain").Image)))
            Assert.Equal(Color.Blue.ToArgb(), preview.GetPixel(10, 10).ToArgb());

        // Saved next to the source (the default), the output stays once the closing message is answered.
        main.Tick("cbxAutoOption", false);
        main.Convert("cbxOption3");
        // The scan stays after conversion, and the PNG output is its path without the extension.
        Assert.True(File.Exists(scan));
        Assert.Equal(FreeImageAPI.FREE_IMAGE_FORMAT.FIF_PNG, FreeImageAPI.FreeImage.GetFileType(Path.ChangeExtension(scan, null), 0));
    }
}
