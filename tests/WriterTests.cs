/*
 * Each test's constructor opens a fresh three-page TIFF in its own folder and runs BWorker1_DoWork
 * on the UI thread through Call, with a null sender and null arguments. A test then sets the
 * writer's output field by reflection and calls the writer.
 */
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using JPG_to_Word_Converter;
using Xunit;

/// <summary>
/// The Word and PDF writers, which an unregistered copy cannot reach from its check boxes: each test
/// runs BWorker1_DoWork, which builds the document's pages, then the writer, as BWorker1_DoWork calls it.
/// </summary>
[Collection("main window")]
public class WriterTests
{
    private readonly MainWindow main;
    private readonly string folder = Pictures.Folder();

    public WriterTests(MainWindow main)
    {
        this.main = main;
        main.Open(Pictures.Tiff(Path.Combine(folder, "three.tif"), Color.Red, Color.Green, Color.Blue));
        main.Call("BWorker1_DoWork", null, null);
    }

    [Fact]
    public void WordDocumentShowsEveryPageAndWritesTheMetadataFiles()
    {
        main.Set("outputFile1", Path.Combine(folder, "three"));
        main.Tick("cbxDocOption1", false);
        // Clearing the box and then ticking it makes sure its change handler runs even if it was
        // already ticked.
        main.Tick("cbxDocOption1", true);

        Assert.True((bool)main.Call("CreateWordOutput"));
        string rtf = File.ReadAllText(Path.Combine(folder, "three"));
        Assert.StartsWith(@"{\rtf1", rtf);
        // Three source pages give two embedded JPEG pictures, the same two-page limit as in
        // ConvertTests.
        Assert.Equal(2, Regex.Matches(rtf, @"\\pict\\jpegblip").Count);
        Assert.Equal(3, File.ReadAllLines(main.Get<string>("metadataCsvFile")).Length);
    }

    [Fact]
    public void PdfHasOnePagePerPictureWithTheOptionsOfFrmPDFOptions()
    {
        main.Click("tsmiMenu2_3");
        frmPDFOptions options = (frmPDFOptions)main.Dialog("frmPDFOptions");
        main.Ui(() =>
        {
            options.txtAuthor.Text = "Ann Author";
            options.chkEncrypt.Checked = true;
            options.txtUserPassword.Text = "user";
            options.txtOwnerPassword.Text = "owner";
            options.btnOK.PerformClick();
        });
        string pdf = Path.Combine(folder, "three");
        main.Set("outputFile5", pdf);

        Assert.True((bool)main.Call("CreatePdfOutput"));
        // Without the user password, opening the encrypted PDF throws; the ASCII bytes of user
        // open it.
        Assert.Throws<BadPasswordException>(() => new PdfReader(pdf));
        PdfReader reader = new PdfReader(pdf, System.Text.Encoding.ASCII.GetBytes("user"));
        Assert.True(reader.IsEncrypted());
        Assert.Equal(2, reader.NumberOfPages);
        // The author is looked up in the document information under the key given by resource
        // string 11752.
        Assert.Equal("Ann Author", reader.Info[frmMain.GetString(11752)]);
        reader.Close();
    }
}
