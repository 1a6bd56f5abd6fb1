/*
 * Each test's constructor builds a red, green and blue three-page TIFF in a new temporary folder,
 * opens it in the shared main window and clears cbxAutoOption. A test then ticks one format box
 * and converts through MainWindow.Convert, which closes the register dialog and answers the
 * closing message. It then checks the file written beside the source. Because the copy is
 * unregistered, a three-page source gives at most two output pages.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FreeImageAPI;
using JPG_to_Word_Converter;
using Xunit;

[Collection("main window")]
public class ConvertTests
{
    private readonly MainWindow main;
    /// <summary>
    /// xUnit creates a new instance for each test, so this initialiser runs once per test, and each
    /// test gets its own random folder and a fresh TIFF.
    /// </summary>
    private readonly string tiff = Pictures.Tiff(Path.Combine(Pictures.Folder(), "three.tif"), Color.Red, Color.Green, Color.Blue);
    private readonly string output;

    public ConvertTests(MainWindow main)
    {
        this.main = main;
        // The output is the source path without its extension, so .../three.tif gives .../three; a
        // later PNG page adds a suffix, so the second page is .../three_2.
        output = Path.Combine(Path.GetDirectoryName(tiff), "three");
        main.Open(tiff);
        main.Tick("cbxAutoOption", false);
    }

    [Fact]
    public void TiffGetsTheFirstTwoPagesUnregistered()
    {
        // The empty string is the text of the closing message; the file type is read from the
        // file's content, because the output has no extension.
        Assert.Equal("", main.Convert("cbxOption2"));
        Assert.Equal(FREE_IMAGE_FORMAT.FIF_TIFF, FreeImage.GetFileType(output, 0));
        Assert.Equal(2, Pictures.PageCount(output));
        Assert.Null(main.Ui(() => main.Get<PictureBox>("pbxMain").Image));
    }

    [Fact]
    public void PngWritesOnePicturePerPage()
    {
        main.Convert("cbxOption3");
        Assert.Equal(FREE_IMAGE_FORMAT.FIF_PNG, FreeImage.GetFileType(output, 0));
        Assert.Equal(FREE_IMAGE_FORMAT.FIF_PNG, FreeImage.GetFileType(output + "_2", 0));
        // Three source pages give only three and three_2, and the second of these holds the green
        // page.
        Assert.False(File.Exists(output + "_3"));
        using (Bitmap second = new Bitmap(output + "_2"))
            Assert.Equal(Color.Green.ToArgb(), second.GetPixel(10, 10).ToArgb());
    }

    [Fact]
    public void Jpeg2000WritesAPalettePicture()
    {
        // A one-page orange GIF is the source, so the JPEG 2000 output must be a single file with
        // no _2 page.
        string gif = Pictures.Page(Path.Combine(Pictures.Folder(), "palette.gif"), Color.Orange);
        main.Open(gif);
        main.Convert("cbxOption4");
        string jp2 = Path.Combine(Path.GetDirectoryName(gif), "palette");
        Assert.Equal(FREE_IMAGE_FORMAT.FIF_JP2, FreeImage.GetFileType(jp2, 0));
        Assert.False(File.Exists(jp2 + "_2"));
    }

    [Fact]
    public void AConversionAfterACancelWritesItsOutput()
    {
        // As the progress dialog's Cancel leaves it.
        frmMain.Cancelled = true;
        // A Cancelled flag left set by an earlier cancel must not stop the next conversion from
        // writing its file.
        Assert.Equal("", main.Convert("cbxOption2"));
        Assert.Equal(FREE_IMAGE_FORMAT.FIF_TIFF, FreeImage.GetFileType(output, 0));
    }

    [Fact]
    public void CancelEndsTheExternalConverter()
    {
        // The external converter, started as RunProcess starts it, ends with Cancel in the progress dialog.
        MethodInfo run = typeof(frmMain).GetMethod("RunProcess", BindingFlags.NonPublic | BindingFlags.Static);
        // RunProcess is private and static, so it is called by reflection with a program and its
        // arguments; a background thread keeps the 30-second sleep from blocking the test.
        new Thread(() => run.Invoke(null, new object[] { "sleep", "30" })) { IsBackground = true }.Start();
        int id = 0;
        // Reading frmMain.Process.Id throws until the process has started, so each failure is
        // retried every 100 ms.
        MainWindow.Until(() => { try { id = frmMain.Process.Id; return true; } catch (Exception) { return false; } });
        main.Ui(() => { frmProgress progress = new frmProgress(); progress.Show(); progress.btnCancel.PerformClick(); });
        // On Linux the /proc entry of a process disappears once the process has ended, so this
        // waits up to 10 s for Cancel to end it.
        MainWindow.Until(() => !Directory.Exists("/proc/" + id));
    }

    [Fact]
    public void NoFormatTickedConvertsNothing()
    {
        main.Click("btnWordFileMake");
        // With no format ticked, the message is just two line breaks and nothing is written.
        Assert.Equal(Environment.NewLine + Environment.NewLine, main.Message());
        Assert.False(main.Ui(() => main.Get<CheckBox>("cbxAutoOption").Checked));
        Assert.False(File.Exists(output));
    }
}
