using System;
using System.Globalization;
using System.Resources;
using Microsoft.Win32;

namespace UserAdministrator2
{
    /// <summary>
    /// Gives the program's texts in the chosen language and tells when the language changes.
    /// </summary>
    class TextManager
    {
        public delegate void CultureChangedEvent();

        /// <summary>
        /// Raised after ChangeCulture, so that views read their texts again.
        /// </summary>
        public event CultureChangedEvent CultureChanged;

        /// <summary>
        /// The language id that stands for the operating system's language.
        /// </summary>
        private const string OperatingSystemCulture = "OperatingSystem";

        private ResourceManager resourceManager = new ResourceManager("UserAdministrator2.Texts", typeof(TextManager).Assembly);
        private string currentCulture;

        /// <summary>
        /// Starts with the language kept in the user settings, else the operating system's.
        /// </summary>
        public TextManager()
        {
            currentCulture = Registry.GetValue(UserAdministratorModel.RegistryPathUser, "Language", null) as string;
            if (String.IsNullOrEmpty(currentCulture))
            {
                currentCulture = OperatingSystemCulture;
            }
        }

        /// <summary>
        /// "OperatingSystem", or a culture's IETF tag such as "en".
        /// </summary>
        public string CurrentCulture
        {
            get { return currentCulture; }
        }

        private CultureInfo Culture
        {
            get
            {
                if (currentCulture == OperatingSystemCulture)
                {
                    return CultureInfo.InstalledUICulture;
                }
                return CultureInfo.GetCultureInfo(currentCulture);
            }
        }

        public string GetString(string key)
        {
            return resourceManager.GetString(key, Culture);
        }

        /// <summary>
        /// Keeps the language in the user settings and tells every view.
        /// </summary>
        public void ChangeCulture(string culture)
        {
            currentCulture = culture;
            Registry.SetValue(UserAdministratorModel.RegistryPathUser, "Language", culture);
            if (CultureChanged != null)
            {
                CultureChanged();
            }
        }
    }
}
