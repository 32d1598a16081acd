/*
 * Supplies localized strings and resource streams through a shared Default instance. The platform
 * plugs in two delegates: one reads a file into lines and the other opens a stream. Strings come
 * from a file under LocalizabledResources/<language>/. They are parsed into a dictionary on first
 * use and parsed again whenever the language prefix changes. SetLoadStringFunction must be called
 * before the first GetText or language change, because a dictionary that loaded empty is not
 * reloaded lazily.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace MagnuM.Core
{
    public class Resources
    {
        private static Resources _default = new Resources();
        public static Resources Default { get { return _default; } }

        private Func<String, String[]> _loadStringFunction;
        private Func<String, Stream> _createFileStreamFunc;

        private Dictionary<string, string> _stringsResouce;

        private string m_currentLanguagePrefix = "ru";
        private string m_localizabledResourcesPath = "LocalizabledResources";
        private string m_resourcesDrawablePrefixPath = string.Empty;
        private string m_stringsFileName = "Strings.hwstrings";



        #region Init

        public Resources()
        {
        }



        #region Get Stream

        public void SetCreateFileStreamFunc(Func<String, Stream> func)
        {
            _createFileStreamFunc = func;
        }

        /// <summary>
        /// Returns null when no stream factory has been set.
        /// </summary>
        public Stream GetFileStream(string filePath)
        {
            Stream stream = null;
            if (_createFileStreamFunc != null)
            {
                stream = _createFileStreamFunc(filePath);
            }
            return stream;
        }

        #endregion

        #region Strings

        private Dictionary<string, string> StringsResouce
        {
            get
            {
                // Only a null dictionary triggers loading; a load that produced no entries stays
                // empty until ReloadStringsSource runs or the language changes.
                if (_stringsResouce == null)
                {
                    ReloadStringsSource();
                }

                return _stringsResouce;
            }
        }

        #endregion

        #region Public properties

        public string CurrentLanguagePrefix
        {
            get
            {
                return m_currentLanguagePrefix;
            }

            set
            {
                // Setting the same prefix skips the reload, while a different prefix reloads the
                // strings at once with the current load function.
                if (string.Equals(m_currentLanguagePrefix, value))
                    return;

                m_currentLanguagePrefix = value;
                ReloadStringsSource();
            }
        }

        public string StringsFileName
        {
            get
            {
                return m_stringsFileName;
            }

            set
            {
                // A new file name takes effect only at the next ReloadStringsSource or language
                // change.
                m_stringsFileName = value;
            }
        }

        public string ResourcesDrawablePrefixPath
        {
            get
            {
                return m_resourcesDrawablePrefixPath;
            }

            set
            {
                m_resourcesDrawablePrefixPath = value;
            }
        }

        public string LocalizabledResourcesPath
        {
            get
            {
                return m_localizabledResourcesPath;
            }

            set
            {
                m_localizabledResourcesPath = value;
            }
        }

        #endregion

        public void SetLoadStringFunction(Func<String, String[]> func)
        {
            _loadStringFunction = func;
        }

        #endregion

        public void ReloadStringsSource()
        {
            _stringsResouce = LoadStrings(_loadStringFunction, GetLocalizableFilePath(m_stringsFileName));
        }

        public string GetText(string key)
        {
            // A missing key falls back to the key itself, so GetText("Ok") returns "Ok" when the
            // file has no such entry.
            if (StringsResouce.ContainsKey(key))
            {
                return StringsResouce[key];
            }
            return key;
        }

        public string GetLocalizableFilePath(string key, string sizePrefix = "")
        {
            // With the defaults, key "a.png" and sizePrefix "x2" give
            // LocalizabledResources/ru/x2/a.png, and an empty or null sizePrefix gives
            // LocalizabledResources/ru/a.png.
            sizePrefix = string.IsNullOrEmpty(sizePrefix) ? string.Empty : sizePrefix + "/";
            return this.LocalizabledResourcesPath + "/" + this.CurrentLanguagePrefix + "/" + sizePrefix + key;
        }

        private static Dictionary<string, string> LoadStrings(Func<String, String[]> loadFunc, string filePath)
        {
            var stringsResouce = new Dictionary<string, string>();
            // Because the array starts empty, a null or throwing load function yields an empty
            // dictionary instead of an exception.
            String[] str = new string[0];
            try
            {
                str = loadFunc(filePath);
            }
            catch (Exception ex)
            {
                AppTrace.Trace("LoadStrings Exception! : " + ex.Message);
            }

            String appName = String.Empty;
            String appDesc = String.Empty;

            for (int i = 0; i < str.Length; i++)
            {
                if (TryParseLine(str[i], out appName, out appDesc))
                {
                    // A key that repeats in the file keeps its last value.
                    stringsResouce[appName] = appDesc;
                }
            }            

            return stringsResouce;
        }

        private static bool TryParseLine(string line, out string key, out string value)
        {
            // Example: the line "Hello" = "Hi"; splits on the separator quote, space, equals,
            // space, quote into "Hello and Hi";. The key then loses its first character, the
            // leading quote, and the value loses every quote-semicolon pair, giving Hello mapped
            // to Hi. A line with no separator or with more than one is skipped.
            var parsedString = line.Split(new string[] { "\" = \"" }, StringSplitOptions.RemoveEmptyEntries);

            if (parsedString.Length == 2)
            {
                key = parsedString[0].Remove(0, 1);
                value = parsedString[1].Replace("\";", string.Empty);
                return true;
            }

            key = null;
            value = null;
            return false;
        }
    }
}
