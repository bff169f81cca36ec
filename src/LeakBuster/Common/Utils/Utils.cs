using System;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;
using DeployLX.Licensing.v5;

namespace LeakBuster.Common.Utils
{
    /// <summary>
    /// Helpers of the program: the screen for the start log, names for anonymous seats.
    /// </summary>
    public static class Utils
    {
        private static readonly Random random = new Random();

        public static string GetScreenResolution()
        {
            var bounds = Screen.PrimaryScreen.Bounds;
            return bounds.Width + "x" + bounds.Height;
        }

        public static double GetCurrentDpi()
        {
            using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                return graphics.DpiX / 96.0;
            }
        }

        public static string[] GetErrorCodes(NoLicenseException exception)
        {
            return exception.GetErrorCodes();
        }

        public static bool IsValidEmail(this string email)
        {
            MailAddress address;
            return MailAddress.TryCreate(email, out address) && address.Address == email;
        }

        public static string GenerateRandomPlayerName(int seatNumber)
        {
            lock (random)
            {
                return "Player" + seatNumber + "_" + random.Next(100000, 1000000);
            }
        }
    }
}
