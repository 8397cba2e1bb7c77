/*
 * Loads the URLs stored as registry values url1, url2, … under a key in the current-user hive, or
 * the local-machine hive if `_mruKeyHive` is changed. They are loaded into a list when the object
 * is built, and `AddUrl` appends new ones to both the list and the key. `InitUrls` and `AddUrl`
 * both open the key through `GetMRUKey`. `GetMRUKey` picks the hive from `_mruKeyHive` and returns
 * null when the key cannot be opened.
 */
using System;
using Microsoft.Win32;
using System.Collections.Generic;

namespace Melralia.Browser.Controls.Head
{
    internal class UrlHistory
    {
        public enum MRUKeyHive
        {
            CurrentUser = 1,
            LocalMachine = 2
        }

        /// <summary>
        /// Stays null when the key is missing at construction, so `GetUrlList` can return null
        /// until `AddUrl` creates the list.
        /// </summary>
        private List<string> urls;
        private string _mruKey = @"Software\Microsoft\Internet Explorer\TypedURLs";
        private UrlHistory.MRUKeyHive _mruKeyHive = UrlHistory.MRUKeyHive.CurrentUser;

        public UrlHistory()
        {
            this.InitUrls();
        }

        public List<string> GetUrlList()
        {
            return this.urls;
        }

        /// <summary>
        /// Reads url1, url2, … in order and stops at the first missing name, so a gap ends the
        /// list. For example, with url1, url2 and url4 present, only two entries load.
        /// </summary>
        private void InitUrls()
        {
            RegistryKey mRUKey = this.GetMRUKey(false);
            if (mRUKey == null)
                return;

            int num = 1;
            string str = "url{0}";
            object defaultValue = string.Empty;
            this.urls = new List<string>();
            object obj;
            try
            {
                // The != compares references. `GetValue` hands back the very default object passed
                // in when the name is absent, and that is what ends the loop.
                while ((obj = mRUKey.GetValue(string.Format(str, num), defaultValue)) != defaultValue)
                {
                    this.urls.Add((string)obj);
                    ++num;
                }
            }
            finally
            {
                // Closing in `finally` releases the key even if a stored value is not a string and
                // the cast throws.
                mRUKey.Close();
            }
        }

        /// <summary>
        /// Returns null when the path is empty or the subkey does not exist; `writable` asks for
        /// write access.
        /// </summary>
        private RegistryKey GetMRUKey(bool writable)
        {
            if (this._mruKey.Length == 0)
                return null;
            RegistryKey registryKey = null;
            switch (this._mruKeyHive)
            {
                case UrlHistory.MRUKeyHive.LocalMachine:
                    registryKey = Registry.LocalMachine.OpenSubKey(this._mruKey, writable);
                    break;
                case UrlHistory.MRUKeyHive.CurrentUser:
                    registryKey = Registry.CurrentUser.OpenSubKey(this._mruKey, writable);
                    break;
            }
            return registryKey;
        }

        /// <summary>
        /// Ignores null, empty and already-listed URLs. The value name uses the count after adding,
        /// so with three loaded entries the new URL is written as url4.
        /// </summary>
        public void AddUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return;

            if (this.urls == null)
                this.urls = new List<string>();

            if (this.urls.Contains(url))
                return;

            this.urls.Add(url);

            RegistryKey registryKey = null;
            try
            {
                registryKey = this.GetMRUKey(true);
                // The URL stays in the in-memory list even when the key cannot be opened for
                // writing.
                if (registryKey == null)
                    return;
                registryKey.SetValue(string.Format("url{0}", this.urls.Count), url);
            }
            finally
            {
                if (registryKey != null)
                    registryKey.Close();
            }
        }
    }
}
