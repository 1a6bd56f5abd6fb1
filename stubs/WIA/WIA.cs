// Stand-in for Windows Image Acquisition (a scanner device). There is a scanner only when the
// setting WIA_SCANNER_IMAGE (an environment variable) names a page image on this machine; acquiring
// returns that picture.
using System;
using System.IO;

namespace WIA
{
    public class DeviceInfos
    {
        public int Count { get { return File.Exists(Environment.GetEnvironmentVariable("WIA_SCANNER_IMAGE")) ? 1 : 0; } }
    }

    public class DeviceManager
    {
        public DeviceInfos DeviceInfos { get { return new DeviceInfos(); } }
    }

    public class Device
    {
    }

    public class ImageFile
    {
        private readonly string source;

        internal ImageFile(string source) { this.source = source; }

        public string FileExtension { get { return Path.GetExtension(source).TrimStart('.'); } }

        public void SaveFile(string filename) { File.Copy(source, filename); }
    }

    public class CommonDialog
    {
        public Device ShowSelectDevice() { return new DeviceManager().DeviceInfos.Count > 0 ? new Device() : null; }

        public ImageFile ShowAcquireImage()
        {
            return new DeviceManager().DeviceInfos.Count > 0 ? new ImageFile(Environment.GetEnvironmentVariable("WIA_SCANNER_IMAGE")) : null;
        }
    }
}
