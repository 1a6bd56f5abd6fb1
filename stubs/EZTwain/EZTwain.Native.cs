// Stand-in for EZTwain's native TWAIN library, the other half of src/Dosadi/EZTwain/EZTwain.cs.
// This machine has no TWAIN source: nothing is available, no image is acquired, text answers are null.
using System;
using System.Text;

namespace Dosadi.EZTwain
{
    public abstract partial class EZTwain
    {
        public static void ApplicationLicense(string application, int key) { }
        public static void SuppressErrorMessages(bool suppress) { }
        public static bool IsAvailable() { return false; }
        public static bool IsTiffAvailable() { return false; }
        public static bool GetSourceList() { return false; }
        public static bool GetDefaultSourceName(StringBuilder name) { return false; }

        public static int DIB_Size(IntPtr hdib) { return 0; }
        public static int DIB_WriteToBuffer(IntPtr hdib, int format, byte[] buffer, int length) { return -1; }
        public static IntPtr DIB_LoadFromBuffer(byte[] buffer, int length) { return IntPtr.Zero; }

        private static IntPtr SourceNamePtr() { return IntPtr.Zero; }
        private static IntPtr DIB_PrinterNamePtr(int i) { return IntPtr.Zero; }
        private static IntPtr DOC_FilenamePtr(IntPtr hdoc) { return IntPtr.Zero; }
        private static IntPtr ExtensionFromFormatPtr(int format, string defaultExtension) { return IntPtr.Zero; }
        private static IntPtr TiffTagAsciiPtr(string filename, int page, int tag) { return IntPtr.Zero; }
        private static IntPtr PDF_DocumentPropertyPtr(string filename, string property) { return IntPtr.Zero; }
        private static IntPtr LastOutputFilePtr() { return IntPtr.Zero; }
        private static IntPtr UPLOAD_ResponsePtr() { return IntPtr.Zero; }
        private static IntPtr LastErrorTextPtr() { return IntPtr.Zero; }
        private static IntPtr NextSourceNamePtr() { return IntPtr.Zero; }
        private static IntPtr DefaultSourceNamePtr() { return IntPtr.Zero; }
        private static IntPtr BARCODE_EngineNamePtr(int engine) { return IntPtr.Zero; }
        private static IntPtr BARCODE_TypeNamePtr(int type) { return IntPtr.Zero; }
        private static IntPtr BARCODE_TextPtr(int n) { return IntPtr.Zero; }
        private static IntPtr OCR_EngineNamePtr(int engine) { return IntPtr.Zero; }
        private static IntPtr OCR_TextPtr() { return IntPtr.Zero; }
        private static IntPtr CONTAINER_StringValuePtr(int hcon, int n) { return IntPtr.Zero; }
        private static IntPtr CustomDataPtr() { return IntPtr.Zero; }
        private static IntPtr ExtendedInfoStringPtr(int eiCode, int n) { return IntPtr.Zero; }
        private static IntPtr BuildNamePtr() { return IntPtr.Zero; }
        private static IntPtr LogFileNamePtr() { return IntPtr.Zero; }
    }
}
