/*
 * Builds local application data paths by appending strings from EncryptedStrings.Get; GetDataPath
 * appends a second string to GetAppDataFolder's result.
 */
using System;

namespace SelvoLio
{
    internal class AppDataPaths
    {
        public static string GetAppDataFolder()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + EncryptedStrings.Get(5750);
        }

        public static string GetDataPath()
        {
            return GetAppDataFolder() + EncryptedStrings.Get(5784);
        }
    }
}
