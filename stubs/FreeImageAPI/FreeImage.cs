// Stand-in for the FreeImage .NET wrapper (no wrapper is served): P/Invoke over Debian's
// libfreeimage3 with only the members the program calls. Resolutions are dots per metre.
using System;
using System.Runtime.InteropServices;

namespace FreeImageAPI
{
    public enum FREE_IMAGE_FORMAT { FIF_UNKNOWN = -1, FIF_BMP = 0, FIF_ICO = 1, FIF_JPEG = 2, FIF_PNG = 13, FIF_TIFF = 18, FIF_GIF = 25, FIF_JP2 = 31 }

    public enum FREE_IMAGE_LOAD_FLAGS { DEFAULT = 0 }

    public enum FREE_IMAGE_SAVE_FLAGS { DEFAULT = 0, PNG_Z_BEST_COMPRESSION = 0x0009, TIFF_LZW = 0x4000 }

    public enum FREE_IMAGE_FILTER { FILTER_BOX = 0, FILTER_BICUBIC = 1, FILTER_BILINEAR = 2, FILTER_LANCZOS3 = 5 }

    public struct FIBITMAP
    {
        private IntPtr data;
        public bool IsNull { get { return data == IntPtr.Zero; } }
        public void SetNull() { data = IntPtr.Zero; }
    }

    public struct FIMULTIBITMAP
    {
        private IntPtr data;
        public bool IsNull { get { return data == IntPtr.Zero; } }
        public void SetNull() { data = IntPtr.Zero; }
    }

    public static class FreeImage
    {
        private const string Lib = "libfreeimage.so.3";

        [DllImport(Lib, EntryPoint = "FreeImage_GetFileType")]
        public static extern FREE_IMAGE_FORMAT GetFileType(string filename, int size);

        [DllImport(Lib, EntryPoint = "FreeImage_GetFIFFromFilename")]
        public static extern FREE_IMAGE_FORMAT GetFIFFromFilename(string filename);

        [DllImport(Lib, EntryPoint = "FreeImage_Load")]
        public static extern FIBITMAP Load(FREE_IMAGE_FORMAT fif, string filename, FREE_IMAGE_LOAD_FLAGS flags);

        [DllImport(Lib, EntryPoint = "FreeImage_Save")]
        public static extern bool Save(FREE_IMAGE_FORMAT fif, FIBITMAP dib, string filename, FREE_IMAGE_SAVE_FLAGS flags);

        [DllImport(Lib, EntryPoint = "FreeImage_ConvertTo24Bits")]
        public static extern FIBITMAP ConvertTo24Bits(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_Unload")]
        public static extern void Unload(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_OpenMultiBitmap")]
        public static extern FIMULTIBITMAP OpenMultiBitmap(FREE_IMAGE_FORMAT fif, string filename, bool createNew, bool readOnly, bool keepCacheInMemory, FREE_IMAGE_LOAD_FLAGS flags);

        [DllImport(Lib, EntryPoint = "FreeImage_CloseMultiBitmap")]
        public static extern bool CloseMultiBitmap(FIMULTIBITMAP bitmap, FREE_IMAGE_SAVE_FLAGS flags);

        [DllImport(Lib, EntryPoint = "FreeImage_GetPageCount")]
        public static extern int GetPageCount(FIMULTIBITMAP bitmap);

        [DllImport(Lib, EntryPoint = "FreeImage_AppendPage")]
        public static extern void AppendPage(FIMULTIBITMAP bitmap, FIBITMAP data);

        [DllImport(Lib, EntryPoint = "FreeImage_LockPage")]
        public static extern FIBITMAP LockPage(FIMULTIBITMAP bitmap, int page);

        [DllImport(Lib, EntryPoint = "FreeImage_UnlockPage")]
        public static extern void UnlockPage(FIMULTIBITMAP bitmap, FIBITMAP data, bool changed);

        [DllImport(Lib, EntryPoint = "FreeImage_GetWidth")]
        public static extern uint GetWidth(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetHeight")]
        public static extern uint GetHeight(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetDotsPerMeterX")]
        public static extern uint GetResolutionX(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_GetDotsPerMeterY")]
        public static extern uint GetResolutionY(FIBITMAP dib);

        [DllImport(Lib, EntryPoint = "FreeImage_SetDotsPerMeterX")]
        public static extern void SetResolutionX(FIBITMAP dib, uint res);

        [DllImport(Lib, EntryPoint = "FreeImage_SetDotsPerMeterY")]
        public static extern void SetResolutionY(FIBITMAP dib, uint res);

        [DllImport(Lib, EntryPoint = "FreeImage_Rescale")]
        public static extern FIBITMAP Rescale(FIBITMAP dib, int width, int height, FREE_IMAGE_FILTER filter);
    }
}
