/*
 * A dialog that lets the user enter a licensing service address, check what the service there
 * reports about the root folder at _path, and bind the two. check_Click asks ServiceLogicLayer for
 * the service state and shows it along with the service's root path and details. apply_Click binds
 * the service to the folder, then writes the new address into the folder, and closes with OK only
 * when both steps succeed. The address is re-read and trimmed from the text box on every use, so
 * any edit counts without reopening the dialog.
 */
using System;
using System.Windows.Forms;
using WorkstationManager.Root;

namespace WorkstationManager.Service
{
    /// <summary>
    /// Binds the root folder and the licensing service at the typed address to each other.
    /// </summary>
    public partial class ChangeServiceForm : Form
    {
        private readonly ServiceLogicLayer _serviceLogicLayer;
        private readonly RootLogicLayer _rootLogicLayer;
        /// <summary>
        /// The address the folder named when the dialog opened; check_Click passes it to
        /// GetServiceStateAsync as the old address.
        /// </summary>
        private readonly ConnectionSetting _connectionSetting;
        private readonly string _path;

        public ChangeServiceForm(
            ServiceLogicLayer service_logic_layer,
            RootLogicLayer root_logic_layer,
            ConnectionSetting connection_setting,
            string path)
        {
            InitializeComponent();
            _serviceLogicLayer = service_logic_layer;
            _rootLogicLayer = root_logic_layer;
            _connectionSetting = connection_setting;
            _path = path;
            serviceAddress.Text = connection_setting.Address;
        }

        /// <summary>
        /// A new setting is built on every read, so apply_Click makes two separate ones from the
        /// same text.
        /// </summary>
        private ConnectionSetting NewConnectionSetting
            => new ConnectionSetting(serviceAddress.Text.Trim());

        private async void check_Click(
            object sender,
            EventArgs e)
        {
            var result = await _serviceLogicLayer.GetServiceStateAsync(
                NewConnectionSetting,
                _path,
                _connectionSetting.Address,
                true);

            // Item1 is the state, Item2 the path the service is bound to, and Item3 the details
            // text.
            BindingStatusForm.ShowServiceState(serviceState, result.Item1);
            serviceRootPath.Text = result.Item2;
            details.Text = result.Item3;
        }

        /// <summary>
        /// The service is bound first; the folder names the new address only once that worked.
        /// </summary>
        private void apply_Click(
            object sender,
            EventArgs e)
        {
            string error_message;
            // The && short-circuits, so error_message holds the message of whichever call failed.
            // If the second call fails, the service stays bound while the folder keeps its old
            // address.
            if (_serviceLogicLayer.SetRootPath(NewConnectionSetting, _path, out error_message) &&
                _rootLogicLayer.WriteServiceAddress(_path, NewConnectionSetting.Address, out error_message))
            {
                DialogResult = DialogResult.OK;
                return;
            }

            // On failure the dialog stays open and shows the message, so the user can correct the
            // address and apply again.
            details.Text = error_message;
        }
    }
}
