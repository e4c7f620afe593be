/*
 * Asks the update server which version of the program it offers and compares it with the version
 * installed: the state that the settings panel's update check ends in.
 */
using System;
using System.Net;
using Settings.Enumerators;

namespace rentaDor.Helpers
{
    public static class UpdateCheck
    {
        /// <summary>
        /// Load when the server's version is newer than appVersion, Check when it is not, CheckError
        /// when the server can't be read or names no version. serverVersion is the server's answer.
        /// </summary>
        public static UpdateStatus GetStatus(string url, string appVersion, out string serverVersion)
        {
            serverVersion = appVersion;
            try
            {
                using (var webClient = new WebClient())
                    serverVersion = webClient.DownloadString(url);
                return Version.Parse(serverVersion) > Version.Parse(appVersion) ? UpdateStatus.Load : UpdateStatus.Check;
            }
            catch (Exception)
            {
                return UpdateStatus.CheckError;
            }
        }
    }
}
