using System;
namespace Logic.Business
{
    public static class Extensions
    {
        /// <summary>
        /// Returns a localized form of the current string.
        /// </summary>
        /// <returns>An internationalized version of the received string keys.</returns>
        public static string _Internationalize(this string keyToLocalize)
        {
            // Uses the app-wide localization code as the region.
            return keyToLocalize._Internationalize(Utilities.Constants.LocalizationCode);
        }

        public static string _Internationalize(this string keyToLocalize, string region)
        {
            return MutableLocalization.Instance.Translate(keyToLocalize, region);
        }

        public static string _Format(this string stringToFormat, params object[] args)
        {
            // Throws FormatException when the placeholders ask for more arguments than given.
            return String.Format(stringToFormat, args);
        }
    }
}
