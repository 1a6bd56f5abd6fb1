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

        private static IntPtr OpL8qQw2E() { return IntPtr.Zero; }
        private static IntPtr EoYku2mxI(int i) { return IntPtr.Zero; }
        private static IntPtr eHEQcbqub(IntPtr hdoc) { return IntPtr.Zero; }
        private static IntPtr xVOuQJVww(int format, string defaultExtension) { return IntPtr.Zero; }
        private static IntPtr KqYJkh2aN(string filename, int page, int tag) { return IntPtr.Zero; }
        private static IntPtr vPiX4sDTM(string filename, string property) { return IntPtr.Zero; }
        private static IntPtr cwT5PnpeJ() { return IntPtr.Zero; }
        private static IntPtr FUaiOhmaX() { return IntPtr.Zero; }
        private static IntPtr IZpBwNJyK() { return IntPtr.Zero; }
        private static IntPtr UXY0AvO5e() { return IntPtr.Zero; }
        private static IntPtr vph2819IT() { return IntPtr.Zero; }
        private static IntPtr LTHTYMW1O(int engine) { return IntPtr.Zero; }
        private static IntPtr GRIaWl47H(int type) { return IntPtr.Zero; }
        private static IntPtr X0ZOuVhRW(int n) { return IntPtr.Zero; }
        private static IntPtr NqVVJuYM9(int engine) { return IntPtr.Zero; }
        private static IntPtr EOyjLPfN6() { return IntPtr.Zero; }
        private static IntPtr wnrdXKHVx(int hcon, int n) { return IntPtr.Zero; }
        private static IntPtr iYqSQPWoK() { return IntPtr.Zero; }
        private static IntPtr XbEWRX1rY(int eiCode, int n) { return IntPtr.Zero; }
        private static IntPtr K3KATf9X5() { return IntPtr.Zero; }
        private static IntPtr cZEfpxLB1() { return IntPtr.Zero; }
    }
}
