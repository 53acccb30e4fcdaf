/*
 * Shows whether a chosen root folder is usable and whether the licence service it points to is
 * bound to it, and opens the workstation, licence and change-service dialogs from there. Form
 * load, every path edit and a five-second timer all go through SetRootPathAsync. It asks the root
 * logic layer for the root state, sets the buttons, then reads the root's connection settings and
 * has the service logic layer check the service. The last checked path and the login requirement
 * are fields shared by the handlers, and error text from any step reaches the details box through
 * TryShowFailDetails.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using WorkstationManager.LicenceView;
using WorkstationManager.Properties;
using WorkstationManager.Root;
using WorkstationManager.Root.Workstations;
using WorkstationManager.Service;
using static WorkstationManager.Service.ServiceLogicLayer;

namespace WorkstationManager
{
    public partial class BindingStatusForm : Form
    {
        private readonly RootLogicLayer _rootLogicLayer;
        private readonly ServiceLogicLayer _serviceLogicLayer;

        /// <summary>
        /// Set from the root state whenever a new path is checked and cleared once the login dialog
        /// returns Yes; while true, the change-service and workstation buttons ask for a login
        /// first.
        /// </summary>
        private bool _needLogin;

        /// <summary>
        /// Trimmed path of the last SetRootPathAsync call, used to tell a refresh from a new path.
        /// Because it starts empty, the first call on load with no saved path ("") already counts
        /// as a refresh, so nothing is written and the login flag stays false.
        /// </summary>
        private string _checkedPath = string.Empty;

        public BindingStatusForm()
        {
            // The designer enables the connection timer here, but its ticks are handled only
            // through the message loop, after both layers below exist.
            InitializeComponent();
            _rootLogicLayer = new RootLogicLayer(new RootDataLayer());
            _serviceLogicLayer = new ServiceLogicLayer(new ServiceDataLayer());
        }

        /// <summary>
        /// Returns error text for the details box, or an empty string. A read error comes back
        /// unchanged before any service call; settings that read as null with no error leave the
        /// address box blank and the service state text as it was.
        /// </summary>
        private async Task<string> RefreshRootServiceConnectionSetting(bool need_check_root_access)
        {
            string error_message;
            var connection_settings = _rootLogicLayer.ReadConnectionSettings(Path, out error_message);
            if (!string.IsNullOrEmpty(error_message))
            {
                return error_message;
            }
            if (connection_settings == null)
            {
                return string.Empty;
            }

            return await SetConnectionSetting(connection_settings, need_check_root_access);
        }

        private ConnectionSetting ConnectionSettings
            => new ConnectionSetting(rootServiceAddress.Text.Trim());

        private string Path => rootPath.Text.Trim();

        private async Task<string> SetConnectionSetting(
            ConnectionSetting connection_setting,
            bool need_check_root_access)
        {
            // Written before the service call because the ConnectionSettings property reads the
            // address back from this box; the trimmed result is passed both as the connection to
            // use and as the address to compare against.
            rootServiceAddress.Text = connection_setting.Address;

            var result = await _serviceLogicLayer
                .GetServiceStateAsync(
                    ConnectionSettings,
                    Path,
                    ConnectionSettings.Address,
                    need_check_root_access);

            ShowServiceState(serviceState, result.Item1);

            // Item3 carries the error text from the first failing service step; null becomes empty
            // so TryShowFailDetails clears the details box.
            return result.Item3 ?? string.Empty;
        }

        /// <summary>
        /// Shows a service state with its text and colour; the change service dialog shows its
        /// check the same way.
        /// </summary>
        internal static void ShowServiceState(
            TextBox service_state,
            ServiceStates state)
        {
            // Only a binding related on both sides is green; a partial or missing binding is
            // yellow, an unreachable service OrangeRed and a service that cannot access the root
            // orange.
            switch (state)
            {
                case ServiceStates.AvailableRelatedService:
                    service_state.Text = Resources.Binding10;
                    service_state.BackColor = System.Drawing.Color.Yellow;
                    break;

                case ServiceStates.AvailableRelatedRoot:
                    service_state.Text = Resources.Binding01;
                    service_state.BackColor = System.Drawing.Color.Yellow;
                    break;

                case ServiceStates.AvailableUnrelatedBoth:
                    service_state.Text = Resources.Binding00;
                    service_state.BackColor = System.Drawing.Color.Yellow;
                    break;

                case ServiceStates.AvailableRelatedBoth:
                    service_state.Text = Resources.Binding11;
                    service_state.BackColor = System.Drawing.Color.LimeGreen;
                    break;

                case ServiceStates.Unavailable:
                    service_state.Text = Resources.ServiceUnavailable;
                    service_state.BackColor = System.Drawing.Color.OrangeRed;
                    break;

                case ServiceStates.UnavailableRootForService:
                    service_state.Text = Resources.RootUnavailableForService;
                    service_state.BackColor = System.Drawing.Color.Orange;
                    break;
            }
        }

        /// <summary>
        /// refresh is true when the path equals the one checked last, as on a timer tick. A
        /// refresh does not save the path, keeps the current login requirement and skips the
        /// service's root-access check.
        /// </summary>
        private async Task<string> SetRootPathAsync(string path)
        {
            var error_message = string.Empty;
            // _checkedPath is updated before rootPath.Text is set, so the TextChanged event raised
            // by that assignment re-enters this method with the same path and runs as a refresh
            // instead of saving again.
            var refresh = _checkedPath.Equals(path.Trim());
            _checkedPath = path.Trim();

            rootPath.Text = path;
            if (!refresh)
            {
                // Only a new path is saved and has its service state cleared; a refresh shows the
                // checking text until the service result replaces it.
                WritePath(path);
                serviceState.Text = string.Empty;
            }
            else
            {
                serviceState.Text = Resources.ServiceStateChecking;
            }

            // Cleared on every pass and filled again only by SetConnectionSetting, so a state that
            // skips the service check leaves the address blank.
            rootServiceAddress.Text = string.Empty;
            rootState.BackColor = System.Drawing.Color.LimeGreen;

            // Each root state sets the root text, its colour and which buttons work; all but
            // UnavailableSystemLicence then refresh the service, checking root access only for a
            // new path (need_check_root_access is !refresh).
            switch (await _rootLogicLayer.GetRootStateAsync(path))
            {
                case RootLogicLayer.RootStates.Available:
                    rootState.Text = Resources.RootAvailable;
                    rootState.BackColor = System.Drawing.Color.LimeGreen;

                    changeService.Enabled = true;
                    configWorkstations.Enabled = true;
                    viewSystemLicence.Enabled = true;
                    if (!refresh)
                    {
                        _needLogin = false;
                    }
                    error_message = await RefreshRootServiceConnectionSetting(!refresh);
                    break;

                case RootLogicLayer.RootStates.AvailableNeedLogin:
                    rootState.Text = Resources.RootAvailable;
                    rootState.BackColor = System.Drawing.Color.LimeGreen;

                    changeService.Enabled = true;
                    configWorkstations.Enabled = true;
                    viewSystemLicence.Enabled = true;
                    if (!refresh)
                    {
                        _needLogin = true;
                    }
                    error_message = await RefreshRootServiceConnectionSetting(!refresh);
                    break;

                case RootLogicLayer.RootStates.AvailableWithoutDb:
                    rootState.Text = Resources.RootAvailableNoDb;
                    rootState.BackColor = System.Drawing.Color.LimeGreen;

                    changeService.Enabled = true;
                    configWorkstations.Enabled = false;
                    viewSystemLicence.Enabled = true;
                    if (!refresh)
                    {
                        _needLogin = false;
                    }
                    error_message = await RefreshRootServiceConnectionSetting(!refresh);
                    break;

                // For database problems only the licence view stays enabled, and checking a new
                // path sets the login requirement.
                case RootLogicLayer.RootStates.UnavailableDbConnection:
                    rootState.Text = Resources.RootUnavailableDbConnection;
                    rootState.BackColor = System.Drawing.Color.Orange;

                    changeService.Enabled = false;
                    configWorkstations.Enabled = false;
                    viewSystemLicence.Enabled = true;
                    if (!refresh)
                    {
                        _needLogin = true;
                    }
                    error_message = await RefreshRootServiceConnectionSetting(!refresh);
                    break;

                case RootLogicLayer.RootStates.UnavailableDbVersion:
                    rootState.Text = Resources.RootUnavailableBadDb;
                    rootState.BackColor = System.Drawing.Color.Orange;

                    changeService.Enabled = false;
                    configWorkstations.Enabled = false;
                    viewSystemLicence.Enabled = true;
                    if (!refresh)
                    {
                        _needLogin = true;
                    }
                    error_message = await RefreshRootServiceConnectionSetting(!refresh);
                    break;

                // No service refresh runs here, so error_message stays empty, the details box is
                // cleared and the address box stays blank from above.
                case RootLogicLayer.RootStates.UnavailableSystemLicence:
                    rootState.Text = Resources.RootUnavailableSystemLicence;
                    rootState.BackColor = System.Drawing.Color.OrangeRed;

                    changeService.Enabled = false;
                    configWorkstations.Enabled = false;
                    viewSystemLicence.Enabled = false;
                    if (!refresh)
                    {
                        _needLogin = true;
                    }
                    break;
            }

            return error_message;
        }
        #region BindingStatus Handlers
        #region Load
        private async void BindingStatusForm_Load(
            object sender,
            EventArgs e)
        {
            // ReadPath returns null when the settings file is missing or cannot be parsed, and
            // that becomes an empty path.
            var error_message = await SetRootPathAsync(ReadPath() ?? string.Empty);
            TryShowFailDetails(error_message);
        }
        #endregion
        private async void selectRoot_Click(
            object sender,
            EventArgs e)
        {
            // The dialog starts at the current trimmed path; cancelling leaves everything
            // unchanged.
            var dlg = new FolderBrowserDialog
            {
                SelectedPath = Path
            };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            TryShowFailDetails(await SetRootPathAsync(dlg.SelectedPath));
        }

        private async void configWorkstations_Click(
            object sender,
            EventArgs e)
        {
            // A successful login clears the flag, so later clicks skip the dialog until a new path
            // with a login requirement is checked.
            if (_needLogin)
            {
                var login_form = new LoginForm(_rootLogicLayer, Path);
                if (login_form.ShowDialog() != DialogResult.Yes)
                {
                    return;
                }

                _needLogin = false;
            }

            // The root state is read again because it can change after the form's last check; only
            // the two available-with-database states open the workstation dialog, and any other
            // state does nothing.
            switch (await _rootLogicLayer.GetRootStateAsync(Path))
            {
                case RootLogicLayer.RootStates.Available:
                case RootLogicLayer.RootStates.AvailableNeedLogin:
                    var connection_string = _rootLogicLayer.GetConnectionString(Path);
                    var xml_licence_info_file = _rootLogicLayer.GetXmlLicenceInfoFile();
                    var system_licence_file = _rootLogicLayer.GetSystemLicenceFile(Path);
                    var workstations_form = new WorkstationManagerForm(connection_string, xml_licence_info_file, system_licence_file);
                    workstations_form.ShowDialog();
                    break;
            }
        }

        private async void changeService_Click(
            object sender,
            EventArgs e)
        {
            if (_needLogin)
            {
                var login_form = new LoginForm(_rootLogicLayer, Path);
                if (login_form.ShowDialog() != DialogResult.Yes)
                {
                    return;
                }

                _needLogin = false;
            }

            // The dialog gets the address currently shown and the root path; after it closes, the
            // service is checked again with root access because the binding may have changed.
            var change_service_form = new ChangeServiceForm(_serviceLogicLayer,_rootLogicLayer,ConnectionSettings, Path);
            change_service_form.ShowDialog();

            TryShowFailDetails(await RefreshRootServiceConnectionSetting(true));
        }

        private static string ReadPath()
        {
            try
            {
                // WritePath stores {'root_path': '<path>'}; splitting on single quotes gives "{",
                // "root_path", ": ", the path and "}", so index 3 is the path. A missing file or
                // too few pieces lands in the catch and yields null.
                return File.ReadAllText("Settings.json").Split('\'')[3];
            }
            catch
            {
                return null;
            }
        }

        private static void WritePath(string path)
        {
            try
            {
                // Written relative to the working directory, in the same quoted layout that
                // ReadPath splits apart.
                File.WriteAllText("Settings.json", $"{{'root_path': '{path}'}}");
            }
            catch
            {
                // cannot write config file, ignore it
            }
        }

        private async void rootPath_TextChanged(
            object sender,
            EventArgs e)
        {
            // Every edit to the box checks the root again; a typed path differs from _checkedPath
            // and is therefore saved as a new path.
            TryShowFailDetails(await SetRootPathAsync(rootPath.Text));
        }

        private async void checkConnectionTimer_Tick(
            object sender,
            EventArgs e)
        {
            // Passes the trimmed current path, which matches _checkedPath after any earlier check,
            // so the tick runs as a refresh: no save, no root-access check and the same login
            // flag.
            TryShowFailDetails(await SetRootPathAsync(Path));
        }
        #endregion

        private bool TryShowFailDetails(string error_message)
        {
            // Cleared first so that a successful check removes error text left by an earlier one;
            // the return value tells whether anything was shown.
            details.Text = string.Empty;

            if (string.IsNullOrEmpty(error_message))
            {
                return false;
            }

            details.Text = error_message;
            return true;
        }

        private void viewSystemLicence_Click(
            object sender,
            EventArgs e)
        {
            var xml_licence_info_file = _rootLogicLayer.GetXmlLicenceInfoFile();
            var system_licence_file = _rootLogicLayer.GetSystemLicenceFile(Path);
            var licence_view_form = new LicenceViewForm(xml_licence_info_file, system_licence_file, null);
            licence_view_form.ShowDialog();
        }
    }
}
