using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Dosadi.EZTwain
{
    public abstract partial class EZTwain
    {

        // General
        public static string SourceName()
        {
            // Every string getter here copies the native ANSI text into a managed string and never
            // frees the pointer, so the library keeps ownership of that memory. A zero pointer
            // yields null rather than an empty string.
            IntPtr ptr = SourceNamePtr();
            return Marshal.PtrToStringAnsi(ptr);      
        }


        // Image DIBs
        public static string DIB_PrinterName( int i )
        {
            IntPtr ptr = DIB_PrinterNamePtr(i);
            return Marshal.PtrToStringAnsi(ptr);

        }
        
        /// <summary>
		/// Converts native DIB to .NET Image object
        /// </summary>
		/// <param name="hdib">(IN) Native EZTWAIN image DIB</param>
        /// <returns>Image object on success, null for error</returns>
        public static Image DIB_ToImage( IntPtr hdib )
        {
            Image image = null;

            // A zero handle skips conversion and returns null, so callers must check for null
            // before using the image.
            if( hdib != IntPtr.Zero ) 
            {
                // write DIB to a memory stream as a .BMP file
                byte[] buf = new byte[ DIB_Size(hdib)+100 ];
                // The buffer is DIB_Size plus 100 spare bytes, so the written file has room beyond
                // the raw DIB size.
                DIB_WriteToBuffer( hdib, 2, buf, buf.Length );
                // load a .NET Image from the .BMP file stream
                MemoryStream ms = new MemoryStream( buf, false );
                // Image.FromStream reads from the buffer, which is held in memory for the whole
                // call, so no file is locked.
                Image temp = Image.FromStream(ms);
                // need to make a copy, because .NET leaves pixels locked
                image = (Image)temp.Clone();
                // remove the defunct original
                temp.Dispose();
            }

            return image;
        }

        /// <summary>
		/// Converts .NET Image object to native DIB
        /// </summary>
		/// <param name="image">(IN) Image object</param>
        /// <returns>Image DIB on success, null for error</returns>
        public static IntPtr DIB_FromImage( Image image )
        {
            MemoryStream ms = null;
            IntPtr hdimg = IntPtr.Zero;

            ms = new MemoryStream();
            // The image is written as a BMP so the native loader receives a standard image file
            // rather than a managed object.
            image.Save( ms, ImageFormat.Bmp );
            // Save leaves the stream position at the end. DIB_FromStream reads from the current
            // position, so without this rewind it would read nothing.
            ms.Seek( 0, SeekOrigin.Begin );

            hdimg = EZTwain.DIB_FromStream(ms);

            return hdimg;
        }

        /// <summary>
		/// Converts .NET stream to native DIB
        /// </summary>
		/// <param name="stream">(IN) Image stream</param>
        /// <returns>Image DIB on success, null for error</returns>
		/// <remarks>Stream must be in a valid image format (.TIF, .GIF, .BMP, etc.)</remarks>
        public static IntPtr DIB_FromStream( Stream stream )
        {
            IntPtr hdib = IntPtr.Zero;

            // The buffer is sized from stream.Length but filled from the current position, so the
            // caller must pass a seekable stream positioned at its start. Otherwise the tail of
            // the buffer stays zero.
            byte[] buf = new byte[ stream.Length ];
            stream.Read( buf, 0, buf.Length );
            // The returned handle is native memory. The caller owns it, and zero means the load
            // failed.
            hdib = EZTwain.DIB_LoadFromBuffer( buf, buf.Length );

            return hdib;
        }

        // Image documents (DOCs)
        public static string DOC_Filename( IntPtr hdoc )
        {
            // The document handle is passed through unchecked, so an invalid handle reaches the
            // native call as is.
            IntPtr ptr = DOC_FilenamePtr(hdoc);
            return Marshal.PtrToStringAnsi(ptr);
        }

        // Utility

        /// <summary>
		/// Returns default file extension in the format requested
        /// </summary>
        public static string ExtensionFromFormat(
			int nFF, 
			string sDefExt )
        {
            // sDefExt is marshalled to the native call along with the format code, and the result
            // is read back as ANSI text.
            IntPtr ptr = ExtensionFromFormatPtr(nFF,
				sDefExt );
            return Marshal.PtrToStringAnsi(ptr);
        }

        /// <summary>
        /// Retrieves ASCII TIFF tag for the image file specified
        /// </summary>
		/// <param name="sFilename">(IN) Filename</param>
		/// <param name="nPage">(IN) Page number to retrieve tag from</param>
		/// <param name="nTag">(IN) TIFF tag (for example, EZT_TIFF_ARTIST)</param>
        /// <returns>String containing TIFF tag</returns>
		public static string TiffTagAscii(
			string sFilename,
			int nPage,
			int nTag )
        {
            // The page number and tag code are forwarded unchanged, so their valid ranges are set
            // by the native library.
            IntPtr ptr = TiffTagAsciiPtr(			sFilename,
				nPage,
				nTag);
            return Marshal.PtrToStringAnsi(ptr);
        }

        /// <summary>
        /// Retrieves a PDF document property string
        /// </summary>
		/// <param name="sFilename">(IN) Filename</param>
		/// <param name="sProperty">(IN) PDF document property (for example, "Author")</param>
        /// <returns>String containing PDF document property</returns>
		public static string PDF_DocumentProperty(
			string sFilename,
			string sProperty )
        {
            IntPtr ptr = PDF_DocumentPropertyPtr(sFilename,
				sProperty );
            return Marshal.PtrToStringAnsi(ptr);
        }

	    // additional information about past output
        public static string LastOutputFile()
        {
            IntPtr ptr = LastOutputFilePtr();
            return Marshal.PtrToStringAnsi(ptr);
        }
        
        public static string UPLOAD_Response()
        {
            IntPtr ptr = UPLOAD_ResponsePtr();
            return Marshal.PtrToStringAnsi(ptr);
        }

        public static string LastErrorText()
        {
            IntPtr ptr = LastErrorTextPtr();
            return Marshal.PtrToStringAnsi(ptr);
        }

        // query sources
        public static string NextSourceName()
        {
            IntPtr ptr = NextSourceNamePtr();
            return Marshal.PtrToStringAnsi(ptr);
        }
        
        public static string DefaultSourceName()
        {
            IntPtr ptr = DefaultSourceNamePtr();
            return Marshal.PtrToStringAnsi(ptr);
        }


        // Barcode detection (1-dimensional barcodes)
        public static string BARCODE_EngineName( int nEngine )
        {
            IntPtr ptr = BARCODE_EngineNamePtr(nEngine);
            return Marshal.PtrToStringAnsi(ptr);
        }
        
        public static string BARCODE_TypeName( int nType )
        {
            IntPtr ptr = BARCODE_TypeNamePtr(nType);
            return Marshal.PtrToStringAnsi(ptr);        
        }
        
        public static string BARCODE_Text( int n )
        {
            // n selects which barcode result's text is returned.
            IntPtr ptr = BARCODE_TextPtr(n);
            return Marshal.PtrToStringAnsi(ptr);
        }

        public static string OCR_EngineName( int nEngine )
        {
            IntPtr ptr = OCR_EngineNamePtr(
				nEngine );
            return Marshal.PtrToStringAnsi(ptr);
        }

        public static string OCR_Text(  )
        {
            IntPtr ptr = OCR_TextPtr(  );
            return Marshal.PtrToStringAnsi(ptr);
        }


        // container library
        public static string CONTAINER_StringValue( int hcon, int n )
        {
            // hcon is an integer container handle, and n selects which string value inside it is
            // read.
            IntPtr ptr = CONTAINER_StringValuePtr( hcon, n );
            return Marshal.PtrToStringAnsi(ptr);
        }

        public static string CustomData()
        {
            IntPtr ptr = CustomDataPtr();
            return Marshal.PtrToStringAnsi(ptr);
        }

        public static string ExtendedInfoString( int eiCode, int n )
        {
            IntPtr ptr = ExtendedInfoStringPtr( eiCode, n );
            return Marshal.PtrToStringAnsi(ptr);
        }
        
        public static string BuildName()
        {
            IntPtr ptr = BuildNamePtr();
            return Marshal.PtrToStringAnsi(ptr);
        }
        
        public static string LogFileName()
        {
            IntPtr ptr = LogFileNamePtr();
            return Marshal.PtrToStringAnsi(ptr);
        }

    }
}
