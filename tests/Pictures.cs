/*
 * Makes test pictures. Folder gives a new randomly named folder in the system temp path. Page
 * fills a bitmap with one colour and saves it. Tiff builds a multi-page TIFF through FreeImage,
 * one page per colour, from temporary PNG files. PageCount reads a page count back.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using FreeImageAPI;

/// <summary>Test pictures: plain coloured pages (PNG, GIF or JPEG), alone or as a multi-page TIFF.</summary>
public static class Pictures
{
    public static string Folder()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        return folder;
    }

    public static string Page(string file, Color color, int width = 120, int height = 160)
    {
        using (Bitmap page = new Bitmap(width, height))
        {
            using (Graphics g = Graphics.FromImage(page)) g.Clear(color);
            // Any extension other than .png or .gif is saved as JPEG.
            page.Save(file, file.EndsWith(".png") ? ImageFormat.Png : file.EndsWith(".gif") ? ImageFormat.Gif : ImageFormat.Jpeg);
        }
        return file;
    }

    public static string Tiff(string file, params Color[] colors)
    {
        // The TIFF is created new and writable; CloseMultiBitmap then closes it.
        FIMULTIBITMAP tiff = FreeImage.OpenMultiBitmap(FREE_IMAGE_FORMAT.FIF_TIFF, file, true, false, false, FREE_IMAGE_LOAD_FLAGS.DEFAULT);
        foreach (Color color in colors)
        {
            FIBITMAP page = FreeImage.Load(FREE_IMAGE_FORMAT.FIF_PNG, Page(file + ".png", color), FREE_IMAGE_LOAD_FLAGS.DEFAULT);
            FreeImage.AppendPage(tiff, page);
            FreeImage.Unload(page);
            // The temporary PNG is removed each time, so only the TIFF remains.
            File.Delete(file + ".png");
        }
        FreeImage.CloseMultiBitmap(tiff, FREE_IMAGE_SAVE_FLAGS.DEFAULT);
        return file;
    }

    public static int PageCount(string file)
    {
        // The type is taken from the content, so outputs without an extension, such as three, work
        // too.
        FIMULTIBITMAP pages = FreeImage.OpenMultiBitmap(FreeImage.GetFileType(file, 0), file, false, true, false, FREE_IMAGE_LOAD_FLAGS.DEFAULT);
        int count = FreeImage.GetPageCount(pages);
        FreeImage.CloseMultiBitmap(pages, FREE_IMAGE_SAVE_FLAGS.DEFAULT);
        return count;
    }
}
