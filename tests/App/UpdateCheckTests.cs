/*
 * The settings panel's update check (SettingsViewModel.CheckUpdate through UpdateCheck) against an
 * update server on this machine: the version the server names decides the next state.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using rentaDor.Helpers;
using Settings.Enumerators;
using Xunit;

namespace rentaDor.Tests
{
    public class UpdateCheckTests
    {
        /// <summary>Runs the check against a server on 127.0.0.1 that answers with the status and text given.</summary>
        private static UpdateStatus Check(int status, string reply, out string serverVersion)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                var answer = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    var bytes = Encoding.UTF8.GetBytes(reply);
                    context.Response.StatusCode = status;
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                });
                var result = UpdateCheck.GetStatus(url + "index.php/+/basedModules/InventoryProCurrentVersion", "3.0.0.0", out serverVersion);
                answer.Wait(TimeSpan.FromSeconds(10));
                return result;
            }
        }

        [Fact]
        public void ANewerVersionOnTheServerIsOfferedForLoading()
        {
            Assert.Equal(UpdateStatus.Load, Check(200, "3.0.1.0", out var serverVersion));
            Assert.Equal("3.0.1.0", serverVersion);
            Assert.Equal(UpdateStatus.Check, Check(200, "3.0.0.0", out _));
            Assert.Equal(UpdateStatus.Check, Check(200, "2.9", out _));
        }

        [Fact]
        public void AFailedOrUnreadableAnswerIsACheckError()
        {
            Assert.Equal(UpdateStatus.CheckError, Check(404, "not found", out _));
            Assert.Equal(UpdateStatus.CheckError, Check(200, "<html>maintenance</html>", out _));
        }
    }
}
