/*
 * Declares two dwmapi.dll exports, imported by ordinal, that read and write the desktop
 * colorization settings as one structure; the form reads current values through the out parameter
 * and pushes edited ones by reference.
 */
using System.Runtime.InteropServices;

namespace WindowsFormsApplication1 {
    public static class DWM {

        // #131
        [DllImport("dwmapi.dll", EntryPoint = "#131")]
        public static extern int DwmpSetColorizationParameters
            (ref DwmColorParams dcpParams, [MarshalAs (UnmanagedType.Bool)] bool someBool);

        // #127
        [DllImport("dwmapi.dll", EntryPoint = "#127")]
        public static extern int DwmpGetColorizationParameters
            (out DwmColorParams dcpParams);
        

        /// <summary>
        /// Fields must keep this order and uint width, since sequential layout maps them one to one
        /// onto the native structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DwmColorParams {
            public uint ColorizationColor;
            public uint ColorizationAfterglow;
            public uint ColorizationColorBalance;
            public uint ColorizationAfterglowBalance;
            public uint ColorizationBlurBalance;
            public uint EnableWindowColorization;
            public uint ColorizationGlassAttribute;
        };

      
    }
}
