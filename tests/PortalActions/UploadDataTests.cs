/*
 * Tests UploadData against a local HTTP listener that serves one request. PostStr sends a form
 * post and returns the Key field of the JSON reply. CreateData packs the computer and program
 * lists into a zip, and PostFile sends that zip as multipart form data. Both posts are checked for
 * their Info, AgentAuthorization and AgentComputerName headers. CreateData must come before
 * PostFile, which takes no file path, and the package is gone once the UploadData is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Ionic.Zip;
using Newtonsoft.Json;
using PortalActions;
using PortalActions.Model;
using Xunit;

namespace rentaDor.Tests
{
    public class UploadDataTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public UploadDataTests() => Directory.CreateDirectory(_folder);

        public void Dispose() => Directory.Delete(_folder, true);

        /// <summary>Answers one request on 127.0.0.1 and keeps what it received.</summary>
        private sealed class OneRequestServer
        {
            private readonly HttpListener _listener = new HttpListener();
            private readonly Task _task;
            public readonly string Url;
            /// <summary>
            /// These fields are written by the serving task and are meant to be read only after
            /// Wait, which joins that task.
            /// </summary>
            public string Method, ContentType, Query;
            public WebHeaderCollection Headers;
            public byte[] Body;

            public OneRequestServer(int status, string reply)
            {
                // Port 0 lets the OS choose a free port; the probe is stopped right away so the
                // HttpListener can take that port.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = $"http://127.0.0.1:{port}/";
                _listener.Prefixes.Add(Url);
                _listener.Start();
                // Serves one request. It records the method, content type, query, headers and
                // whole body, then answers with the given status and UTF-8 reply.
                _task = Task.Run(() =>
                {
                    var context = _listener.GetContext();
                    Method = context.Request.HttpMethod;
                    ContentType = context.Request.ContentType;
                    Query = context.Request.Url.Query;
                    Headers = (WebHeaderCollection)context.Request.Headers;
                    using (var body = new MemoryStream())
                    {
                        context.Request.InputStream.CopyTo(body);
                        Body = body.ToArray();
                    }
                    var bytes = Encoding.UTF8.GetBytes(reply);
                    context.Response.StatusCode = status;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                });
            }

            public void Wait()
            {
                // Waits at most 10 seconds. If no request came, the fields stay null and the
                // test's asserts fail; closing the listener ends the pending GetContext.
                _task.Wait(TimeSpan.FromSeconds(10));
                _listener.Close();
            }
        }

        [Fact]
        public void PostStrSendsTheInstallersRequestAndReturnsTheKey()
        {
            var server = new OneRequestServer(200, "{\"Key\":\"agent-key-1\",\"Url\":\"http://127.0.0.1/\"}");
            using (var upload = new UploadData())
            {
                // The arguments are URL, authorization value, Info header and form body. The
                // asserts show that here the authorization value also becomes the base64
                // computer-name header.
                var key = upload.PostStr(server.Url + "agent-server", "PC-01", "agent_authorization", "email=user@example.org");
                // Wait comes before the asserts so the recorded request is complete when they read
                // it.
                server.Wait();

                Assert.Equal("agent-key-1", key);
                Assert.Equal("POST", server.Method);
                Assert.Equal("application/x-www-form-urlencoded", server.ContentType);
                Assert.Equal("agent_authorization", server.Headers["Info"]);
                Assert.Equal("PC-01", server.Headers["AgentAuthorization"]);
                Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes("PC-01")), server.Headers["AgentComputerName"]);
                Assert.Equal("email=user@example.org", Encoding.UTF8.GetString(server.Body));
            }
        }

        [Fact]
        public void PostStrGivesNoKeyForAReplyWithoutOne()
        {
            foreach (var reply in new[] { "{\"Url\":\"x\"}", "not json" })
            {
                var server = new OneRequestServer(200, reply);
                using (var upload = new UploadData())
                {
                    // A reply with no Key and a reply that is not JSON must both give an empty
                    // string, not null or an exception.
                    Assert.Equal("", upload.PostStr(server.Url, "PC-01", "agent_authorization", "email=a@b"));
                }
                server.Wait();
            }
        }

        [Fact]
        public void CreateDataPacksTheComputerAndPostFileSendsItWithTheKey()
        {
            var server = new OneRequestServer(200, "ok");
            string package;
            using (var upload = new UploadData())
            {
                upload.ComputerInfo = new SysInfo { ComputerName = "PC-02", MACAddress = "00-11-22-33-44-55", OSName = "Windows 10" };
                upload.RegInfoList = new List<RegInfo>
                {
                    new RegInfo { DisplayName = "7-Zip", DisplayVersion = "19.00", Publisher = "Igor Pavlov", InstallLocation = @"C:\7z", UninstallString = @"C:\7z\u.exe" }
                };

                package = upload.CreateData(_folder);
                // CreateData returns the path of the zip it wrote into _folder; its two entries
                // are read back as JSON.
                using (var zip = ZipFile.Read(package))
                {
                    var sys = JsonConvert.DeserializeObject<SysInfo>(Entry(zip, "SysInfo.json"));
                    var reg = JsonConvert.DeserializeObject<List<RegInfo>>(Entry(zip, "RegInfo.json"));
                    Assert.Equal("PC-02", sys.ComputerName);
                    Assert.Equal("00-11-22-33-44-55", sys.MACAddress);
                    Assert.Equal(@"C:\7z\u.exe", reg.Single().UninstallString);
                }

                // PostFile sends the package CreateData made, and the URL's query string must
                // reach the server intact.
                upload.PostFile(server.Url + "agent_server/index.php?action=container", "agent-key-2", "inventory_zip_upload");
                server.Wait();

                Assert.Equal("POST", server.Method);
                Assert.Equal("?action=container", server.Query);
                Assert.StartsWith("multipart/form-data", server.ContentType);
                Assert.Equal("inventory_zip_upload", server.Headers["Info"]);
                Assert.Equal("agent-key-2", server.Headers["AgentAuthorization"]);
                // Here the computer-name header comes from ComputerInfo: base64 over the UTF-8
                // bytes of "PC-02".
                Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes("PC-02")), server.Headers["AgentComputerName"]);
                // The zip's bytes must appear unchanged somewhere inside the multipart body.
                Assert.True(Contains(server.Body, File.ReadAllBytes(package)));
            }
            // Checked after the using block, because disposing the UploadData is what removes the
            // package.
            Assert.False(File.Exists(package));
        }

        [Fact]
        public void PostFileThrowsWhenThePortalRefuses()
        {
            var server = new OneRequestServer(500, "error");
            using (var upload = new UploadData { ComputerInfo = new SysInfo { ComputerName = "PC-03" }, RegInfoList = new List<RegInfo>() })
            {
                upload.CreateData(_folder);
                // A 500 reply must surface from PostFile as a WebException.
                Assert.Throws<WebException>(() => upload.PostFile(server.Url, "key", "inventory_zip_upload"));
            }
            server.Wait();
        }

        private static string Entry(ZipFile zip, string name)
        {
            // Entries are read as UTF-8 text before being handed to Newtonsoft.Json.
            using (var reader = new StreamReader(zip[name].OpenReader(), Encoding.UTF8))
                return reader.ReadToEnd();
        }

        private static bool Contains(byte[] data, byte[] part)
        {
            // Tries every start offset where part still fits: for 10 bytes of data and a part of
            // 4, that is offsets 0 through 6. An empty part matches at offset 0.
            for (var i = 0; i + part.Length <= data.Length; i++)
                if (data.Skip(i).Take(part.Length).SequenceEqual(part))
                    return true;
            return false;
        }
    }
}
