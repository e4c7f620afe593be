/*
 * Sends one computer's inventory to the portal. PostStr asks the portal for the computer's agent key
 * with the request the installer sends: a form body and the Info, AgentAuthorization and
 * AgentComputerName headers; the reply is JSON {"Key":..., "Url":...}. CreateData packs ComputerInfo
 * and RegInfoList as JSON into a zip in the given folder, PostFile sends that zip with the key, and
 * Dispose deletes it. The addresses come from the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Ionic.Zip;
using Newtonsoft.Json;
using PortalActions.Model;

namespace PortalActions
{
    public class UploadData : IDisposable
    {
        private string _dataPath;

        public SysInfo ComputerInfo { get; set; }

        public List<RegInfo> RegInfoList { get; set; }

        /// <summary>
        /// Posts the form body and returns the agent key of the reply; "" when the reply holds none.
        /// A failed request throws WebException.
        /// </summary>
        public string PostStr(string url, string agentAuthorization, string info, string message)
        {
            using (var client = CreateClient(agentAuthorization, info, agentAuthorization))
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                var reply = client.UploadString(new Uri(url, UriKind.Absolute), message);
                try
                {
                    return JsonConvert.DeserializeAnonymousType(reply, new { Key = "" })?.Key ?? "";
                }
                catch (JsonException)
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Writes the upload package (SysInfo.json and RegInfo.json in a zip) to the folder and
        /// returns its path.
        /// </summary>
        public string CreateData(string programDataPath)
        {
            _dataPath = Path.Combine(programDataPath, "inventory.zip");
            using (var zip = new ZipFile(Encoding.UTF8))
            {
                zip.AddEntry("SysInfo.json", JsonConvert.SerializeObject(ComputerInfo), Encoding.UTF8);
                zip.AddEntry("RegInfo.json", JsonConvert.SerializeObject(RegInfoList), Encoding.UTF8);
                zip.Save(_dataPath);
            }

            return _dataPath;
        }

        /// <summary>
        /// Sends the package made by CreateData as a multipart file upload. A failed request throws
        /// WebException.
        /// </summary>
        public void PostFile(string url, string key, string info)
        {
            using (var client = CreateClient(key, info, ComputerInfo.ComputerName))
            {
                client.UploadFile(new Uri(url, UriKind.Absolute), "POST", _dataPath);
            }
        }

        public void Dispose()
        {
            if (_dataPath != null && File.Exists(_dataPath))
                File.Delete(_dataPath);
        }

        private static WebClient CreateClient(string agentAuthorization, string info, string computerName)
        {
            var client = new WebClient { Encoding = Encoding.UTF8 };
            client.Headers.Add("Info", EncodingToAscii(info));
            client.Headers.Add("AgentAuthorization", EncodingToAscii(agentAuthorization));
            client.Headers.Add("AgentComputerName", Convert.ToBase64String(Encoding.UTF8.GetBytes(computerName ?? "")));
            return client;
        }

        private static string EncodingToAscii(string text)
        {
            return Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(text ?? ""));
        }
    }
}
