using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using D2Integration;
using WorkstationManager.Root;
using WorkstationManager.Service;
using Xunit;
using static WorkstationManager.Service.ServiceLogicLayer;

namespace WorkstationManager.Tests
{
    public class ServiceTests : IDisposable
    {
        private readonly string _address = TestRoot.FreeAddress();
        private readonly string _nowhere = TestRoot.FreeAddress();
        private readonly LicenceService _service;
        private readonly ServiceLogicLayer _serviceLogicLayer = new ServiceLogicLayer(new ServiceDataLayer());

        public ServiceTests()
        {
            _service = new LicenceService(_address);
        }

        public void Dispose() => _service.Stop();

        private async Task<ServiceStates> GetState(string address, string path, string old_address)
            => (await _serviceLogicLayer.GetServiceStateAsync(new ConnectionSetting(address), path, old_address, true)).Item1;

        [Fact]
        public async Task ServiceStateFollowsTheBinding()
        {
            var folder = TestRoot.MakeFolder();
            string error_message;
            // Nothing listens at _nowhere, so no state beyond Unavailable can be reported.
            Assert.Equal(ServiceStates.Unavailable, await GetState(_nowhere, folder, _nowhere));

            Assert.True(_serviceLogicLayer.SetRootPath(new ConnectionSetting(_address), TestRoot.MakeFolder(), out error_message));
            // The service is bound to another folder. When the old address names this service the
            // result is AvailableRelatedRoot; when it names another service the result is
            // AvailableUnrelatedBoth.
            Assert.Equal(ServiceStates.AvailableRelatedRoot, await GetState(_address, folder, _address));
            Assert.Equal(ServiceStates.AvailableUnrelatedBoth, await GetState(_address, folder, _nowhere));

            // A trailing separator is added to the path, yet the states below treat the service as
            // bound to this folder, so the path comparison ignores a trailing separator.
            _serviceLogicLayer.SetRootPath(new ConnectionSetting(_address), folder + Path.DirectorySeparatorChar, out error_message);
            Assert.Equal(ServiceStates.AvailableRelatedBoth, await GetState(_address, folder, _address));
            Assert.Equal(ServiceStates.AvailableRelatedService, await GetState(_address, folder, _nowhere));

            Directory.Delete(folder, true);
            var result = await _serviceLogicLayer.GetServiceStateAsync(new ConnectionSetting(_address), folder, _address, true);
            Assert.Equal(ServiceStates.UnavailableRootForService, result.Item1);
            Assert.NotEmpty(result.Item3);

            // A service that answers the ping but not the request for its bound path
            var closing = new TcpListener(IPAddress.Loopback, 0);
            closing.Start();
            var closing_address = "127.0.0.1:" + ((IPEndPoint)closing.LocalEndpoint).Port;
            // Each accepted connection is closed at once. A request sent on such a connection
            // reads end of stream, and LicenceClient turns that into an ERR exception.
            Task.Run(() => { closing.AcceptTcpClient().Close(); closing.AcceptTcpClient().Close(); });
            result = await _serviceLogicLayer.GetServiceStateAsync(new ConnectionSetting(closing_address), folder, closing_address, false);
            closing.Stop();
            Assert.Equal(ServiceStates.Unavailable, result.Item1);
            Assert.NotEmpty(result.Item3);
        }

        [Fact]
        public void ChangeServiceBindsTheFolderAndKeepsItsConnectionString()
        {
            var folder = TestRoot.MakeFolder(TestRoot.Connection(_nowhere, "Host=db"));
            var root_logic_layer = new RootLogicLayer(new RootDataLayer());
            TestRoot.OnUiThread(() =>
            {
                // The dialog opens with _nowhere, so the first apply fails: the dialog stays open
                // and details shows the error.
                using (var form = new ChangeServiceForm(_serviceLogicLayer, root_logic_layer, new ConnectionSetting(_nowhere), folder))
                {
                    form.Show();
                    var apply = (Button)form.Controls.Find("apply", true)[0];
                    apply.PerformClick();
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                    Assert.NotEmpty(form.Controls.Find("details", true)[0].Text);

                    // Changing the text alone is enough, because the form re-reads the address on
                    // every apply.
                    form.Controls.Find("serviceAddress", true)[0].Text = _address;
                    apply.PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
            });

            string error_message;
            Assert.Equal(_address, root_logic_layer.ReadConnectionSettings(folder, out error_message).Address);
            // Writing the address leaves the folder's connection string untouched.
            Assert.Equal("Host=db", root_logic_layer.GetConnectionString(folder));
            // The service is bound to exactly the folder path.
            Assert.Equal(folder, _serviceLogicLayer.GetRootPath(new ConnectionSetting(_address), out error_message));
        }
    }
}
