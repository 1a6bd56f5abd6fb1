using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FreeImageAPI;
using iTextSharp.text.pdf;

namespace JPG_to_Word_Converter
{
    /// <summary>
    /// The output writers that BWorker1_DoWork calls. The group file holds pages groupStartPage onwards.
    /// </summary>
    public partial class frmMain : Form
    {
        // TIFF: the first group creates the output.
        private bool CreateTiffOutput()
        {
            File.Copy(groupFile, outputFile2);
            return File.Exists(outputFile2);
        }

        // TIFF: each later group is appended to the output.
        private bool AppendTiffOutput()
        {
            FIMULTIBITMAP target = FreeImage.OpenMultiBitmap(FREE_IMAGE_FORMAT.FIF_TIFF, outputFile2, false, false, false, FREE_IMAGE_LOAD_FLAGS.DEFAULT);
            FIMULTIBITMAP group = FreeImage.OpenMultiBitmap(FREE_IMAGE_FORMAT.FIF_TIFF, groupFile, false, true, false, FREE_IMAGE_LOAD_FLAGS.DEFAULT);
            if (target.IsNull || group.IsNull)
                return false;
            for (int i = 0; i < FreeImage.GetPageCount(group); i++)
            {
                FIBITMAP page = FreeImage.LockPage(group, i);
                FreeImage.AppendPage(target, page);
                FreeImage.UnlockPage(group, page, false);
            }
            FreeImage.CloseMultiBitmap(group, FREE_IMAGE_SAVE_FLAGS.DEFAULT);
            return FreeImage.CloseMultiBitmap(target, FREE_IMAGE_SAVE_FLAGS.TIFF_LZW);
        }

        private bool CreatePngOutput()
        {
            return SaveGroupPages(outputFile3, (page, file) => FreeImage.Save(FREE_IMAGE_FORMAT.FIF_PNG, page, file, FREE_IMAGE_SAVE_FLAGS.PNG_Z_BEST_COMPRESSION));
        }

        private bool AppendPngOutput()
        {
            return CreatePngOutput();
        }

        // The JPEG 2000 writer takes only 8-bit grey, 24-bit and 32-bit pages: any other page is saved as a 24-bit copy.
        private bool CreateJp2Output()
        {
            return SaveGroupPages(outputFile4, (page, file) =>
            {
                if (FreeImage.Save(FREE_IMAGE_FORMAT.FIF_JP2, page, file, FREE_IMAGE_SAVE_FLAGS.DEFAULT))
                    return true;
                FIBITMAP copy = FreeImage.ConvertTo24Bits(page);
                bool saved = FreeImage.Save(FREE_IMAGE_FORMAT.FIF_JP2, copy, file, FREE_IMAGE_SAVE_FLAGS.DEFAULT);
                FreeImage.Unload(copy);
                return saved;
            });
        }

        private bool AppendJp2Output()
        {
            return CreateJp2Output();
        }

        /// <summary>
        /// One picture per page: the first page takes the output's name, page N adds "_N" to it.
        /// </summary>
        private static string PageFile(string file, uint page)
        {
            if (page == 0)
                return file;
            return Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + "_" + (page + 1) + Path.GetExtension(file));
        }

        private bool SaveGroupPages(string file, Func<FIBITMAP, string, bool> save)
        {
            bool saved = true;
            FIMULTIBITMAP group = FreeImage.OpenMultiBitmap(FREE_IMAGE_FORMAT.FIF_TIFF, groupFile, false, true, false, FREE_IMAGE_LOAD_FLAGS.DEFAULT);
            if (group.IsNull)
                return false;
            for (int i = 0; i < FreeImage.GetPageCount(group); i++)
            {
                FIBITMAP page = FreeImage.LockPage(group, i);
                saved &= save(page, PageFile(file, groupStartPage + (uint)i));
                FreeImage.UnlockPage(group, page, false);
            }
            FreeImage.CloseMultiBitmap(group, FREE_IMAGE_SAVE_FLAGS.DEFAULT);
            return saved && File.Exists(file);
        }

        /// <summary>
        /// Each converted page of the whole document (sTempTiff) as a PNG file, in page order.
        /// </summary>
        private string[] SaveDocumentPages()
        {
            FIMULTIBITMAP document = FreeImage.OpenMultiBitmap(FREE_IMAGE_FORMAT.FIF_TIFF, sTempTiff, false, true, false, FREE_IMAGE_LOAD_FLAGS.DEFAULT);
            string[] files = new string[pageCount];
            for (int i = 0; i < pageCount; i++)
            {
                files[i] = Path.Combine(sTempPath, "Page" + (i + 1) + ".png");
                FIBITMAP page = FreeImage.LockPage(document, i);
                FreeImage.Save(FREE_IMAGE_FORMAT.FIF_PNG, page, files[i], FREE_IMAGE_SAVE_FLAGS.DEFAULT);
                FreeImage.UnlockPage(document, page, false);
            }
            FreeImage.CloseMultiBitmap(document, FREE_IMAGE_SAVE_FLAGS.DEFAULT);
            return files;
        }

        /// <summary>
        /// Word document: an RTF file with every page as a JPEG picture, its quality chosen by tbLevel,
        /// plus the metadata CSV and HTML files when their paths are set.
        /// </summary>
        private bool CreateWordOutput()
        {
            int[] quality = { 75, 90, 60, 75, 100 };
            EncoderParameters parameters = new EncoderParameters(1);
            parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality[tbLevel.Value]);
            ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().First(codec => codec.FormatID == ImageFormat.Jpeg.Guid);
            StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi");
            StringBuilder csv = new StringBuilder("Page,Width,Height" + Environment.NewLine);
            StringBuilder html = new StringBuilder("<html><body><table><tr><th>Page</th><th>Width</th><th>Height</th></tr>");
            string[] pages = SaveDocumentPages();
            for (int i = 0; i < pages.Length; i++)
            {
                using (Bitmap page = new Bitmap(pages[i]))
                using (MemoryStream stream = new MemoryStream())
                {
                    page.Save(stream, jpeg, parameters);
                    // The picture fills the page width of 6.5 inches (9360 twips), keeping its proportions.
                    rtf.AppendFormat(@"{{\pict\jpegblip\picw{0}\pich{1}\picwgoal9360\pichgoal{2} {3}}}", page.Width, page.Height, 9360L * page.Height / page.Width, BitConverter.ToString(stream.ToArray()).Replace("-", ""));
                    rtf.Append(i + 1 < pages.Length ? @"\page" : "}");
                    csv.AppendLine(string.Join(",", i + 1, page.Width, page.Height));
                    html.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td></tr>", i + 1, page.Width, page.Height);
                }
                File.Delete(pages[i]);
            }
            File.WriteAllText(outputFile1, rtf.ToString(), Encoding.ASCII);
            if (!string.IsNullOrEmpty(metadataCsvFile))
                File.WriteAllText(metadataCsvFile, csv.ToString());
            if (!string.IsNullOrEmpty(metadataHtmlFile))
                File.WriteAllText(metadataHtmlFile, html.Append("</table></body></html>").ToString());
            return File.Exists(outputFile1);
        }

        /// <summary>
        /// PDF: one page per picture, written to sTempPdf, then given the PDF settings as outputFile5.
        /// </summary>
        private bool CreatePdfOutput()
        {
            string[] pages = SaveDocumentPages();
            iTextSharp.text.Document document = new iTextSharp.text.Document();
            using (FileStream stream = new FileStream(sTempPdf, FileMode.Create))
            {
                PdfWriter.GetInstance(document, stream);
                foreach (string file in pages)
                {
                    iTextSharp.text.Image picture = iTextSharp.text.Image.GetInstance(file);
                    picture.SetAbsolutePosition(0, 0);
                    document.SetPageSize(new iTextSharp.text.Rectangle(picture.Width, picture.Height));
                    document.SetMargins(0, 0, 0, 0);
                    if (document.IsOpen())
                        document.NewPage();
                    else
                        document.Open();
                    document.Add(picture);
                    File.Delete(file);
                }
                document.Close();
            }
            return ApplyPdfSettings(sTempPdf, outputFile5);
        }
    }
}
