/*
 * Static probes of the client machine: OS and process bitness, runtime and OS description,
 * administrator rights, primary screen size, drawing DPI, the Internet Explorer version recorded
 * in the registry, and whether a given font family is installed. Each call reads the value afresh,
 * and nothing is cached.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Brivalin.Common
{
    /// <summary>
    /// Facts about the client machine for the diagnostics report (PingHelper) and OS-dependent UI code.
    /// </summary>
    public static class MachineHelper
    {
        public static int GetOSBit()
        {
            // Reports the operating system, not the process: a 32-bit process on 64-bit Windows
            // gets 64 here and false from Is64BitProcess.
            return Environment.Is64BitOperatingSystem ? 64 : 32;
        }

        public static bool Is64BitProcess()
        {
            return Environment.Is64BitProcess;
        }

        public static string GetNetFramework()
        {
            return RuntimeInformation.FrameworkDescription;
        }

        public static string GetOperatingSystem()
        {
            return Environment.OSVersion.ToString();
        }

        public static bool IsAdministrator()
        {
            try
            {
                // Any failure while reading the current identity is reported as not an
                // administrator.
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string GetResolution()
        {
            Rectangle r = Screen.PrimaryScreen.Bounds;
            // Covers the primary screen only, for example "1920x1080"; other monitors are not
            // counted.
            return r.Width + "x" + r.Height;
        }

        public static string GetDpi()
        {
            // Reads DpiX and DpiY from a Graphics made on a throwaway 1x1 bitmap, giving a result
            // such as "96x96". Both objects are disposed before the method returns.
            using (Bitmap b = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(b))
            {
                return g.DpiX + "x" + g.DpiY;
            }
        }

        // The installed Internet Explorer version (the WebBrowser control's engine), or "" when none.
        public static string GetBrowser()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer"))
            {
                // svcVersion wins over Version when both are present.
                object v = key == null ? null : key.GetValue("svcVersion") ?? key.GetValue("Version");
                return Convert.ToString(v);
            }
        }

        // Whether the Microsoft YaHei (微软雅黑) font is installed.
        public static bool GetFont()
        {
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                // Both the localized and the English family name are compared, since
                // FontFamily.Name may report either one.
                return fonts.Families.Any(f => f.Name == "微软雅黑" || f.Name == "Microsoft YaHei");
            }
        }
    }
}
