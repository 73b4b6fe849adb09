using System;
using Microsoft.Win32; 

namespace UserAdministrator2
{

    /// <summary>
    /// User admin settings from registry
    /// </summary>
    class UserAdminSettings
    {
        /// <summary>
        /// Returns read/writable registry key or null
        /// </summary>
        private static RegistryKey GetRegistryKey(bool writeable)
        {
            // This opens under HKEY_LOCAL_MACHINE; it returns null when the key is absent, and
            // asking for write access usually needs elevation.
            return Registry.LocalMachine.OpenSubKey("Software\\AlraLio\\UserAdministration", writeable);
        }
        /// <summary>
        /// Rights file name
        /// </summary>
        public static string RightFile
        {
            get
            {
                try
                {
                    // A missing key or value raises a NullReferenceException here, which is caught
                    // below.
                    using (RegistryKey key = GetRegistryKey(false))
                    {
                        return key.GetValue("RightsFile").ToString();
                    }
                }
                catch (Exception)
                {
                }
                // An empty string means the rights file is not configured or cannot be read.
                return "";
            }
        }
    }
}
