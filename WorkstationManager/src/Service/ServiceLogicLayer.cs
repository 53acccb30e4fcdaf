/*
 * Turns the licence service's answers into one binding state for the form. GetServiceState calls
 * ServiceDataLayer in sequence, then compares the root path the service reports and the service
 * address with the values the caller supplies. GetServiceStateAsync runs that blocking work on a
 * task so the form's awaits do not freeze the UI, and returns the state, the reported path and the
 * error text together. GetRootPath and SetRootPath pass straight through to the data layer.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace WorkstationManager.Service
{
    public class ServiceLogicLayer
    {
        /// <summary>
        /// The Related names say which side matches: RelatedRoot means only the address matches and
        /// RelatedService only the path, as the comparisons below assign them.
        /// </summary>
        public enum ServiceStates
        {
            AvailableRelatedService,
            AvailableRelatedRoot,
            AvailableRelatedBoth,
            AvailableUnrelatedBoth,
            Unavailable,
            UnavailableRootForService
        }

        private readonly ServiceDataLayer _serviceDataLayer;

        public ServiceLogicLayer(ServiceDataLayer service_data_layer)
        {
            _serviceDataLayer = service_data_layer;
        }

        public string GetRootPath(
            ConnectionSetting connection_settings,
            out string error_message)
        {
            return _serviceDataLayer.GetRootPath(connection_settings, out error_message);
        }

        public bool SetRootPath(
            ConnectionSetting connection_settings,
            string path,
            out string error_message)
        {
            return _serviceDataLayer.SetRootPath(connection_settings, path, out error_message);
        }

        /// <summary>
        /// The checks run in order: reachability first, then the bound path, then optionally root
        /// access. The first step that fails ends the check, with its own failure text.
        /// </summary>
        private ServiceStates GetServiceState(
            ConnectionSetting connection_settings,
            string path,
            string old_address,
            bool need_check_root_access,
            out string path_in_service,
            out string error_message)
        {
            // Set empty first so that an unreachable service reports no path.
            path_in_service = string.Empty;

            if (!_serviceDataLayer.Ping(connection_settings, out error_message))
            {
                return ServiceStates.Unavailable;
            }

            path_in_service = GetRootPath(connection_settings, out error_message);
            // GetRootPath signals failure only through error_message, since it can return an empty
            // path either way.
            if (!string.IsNullOrEmpty(error_message))
            {
                return ServiceStates.Unavailable;
            }

            // Skipped when need_check_root_access is false; error_message then stays as
            // GetRootPath left it, empty.
            if (need_check_root_access &&
                !_serviceDataLayer.CheckRootPath(connection_settings, out error_message))
            {
                return ServiceStates.UnavailableRootForService;
            }

            var address = connection_settings.Address;

            // Only paths that exist on this machine are normalised, so C:\Root\ becomes C:\Root
            // and matches a service path reported as C:\Root; a path that does not exist locally
            // is compared exactly as given, apart from case.
            if (Directory.Exists(path))
            {
                path = Path.GetFullPath(path).TrimEnd(
                                Path.DirectorySeparatorChar,
                                Path.AltDirectorySeparatorChar);
            }

            if (Directory.Exists(path_in_service))
            {
                path_in_service = Path.GetFullPath(path_in_service).TrimEnd(
                                Path.DirectorySeparatorChar,
                                Path.AltDirectorySeparatorChar);
            }

            // The path match and the address match together pick the state: both match gives
            // RelatedBoth, neither gives UnrelatedBoth, path only gives RelatedService and address
            // only gives RelatedRoot.
            if (path.Equals(path_in_service, StringComparison.InvariantCultureIgnoreCase) &&
                address.Equals(old_address, StringComparison.InvariantCultureIgnoreCase))
            {
                return ServiceStates.AvailableRelatedBoth;
            }

            if (!path.Equals(path_in_service, StringComparison.InvariantCultureIgnoreCase) &&
                !address.Equals(old_address, StringComparison.InvariantCultureIgnoreCase))
            {
                return ServiceStates.AvailableUnrelatedBoth;
            }

            if (path.Equals(path_in_service, StringComparison.InvariantCultureIgnoreCase) &&
                !address.Equals(old_address, StringComparison.InvariantCultureIgnoreCase))
            {
                return ServiceStates.AvailableRelatedService;
            }

            if (!path.Equals(path_in_service, StringComparison.InvariantCultureIgnoreCase) &&
                address.Equals(old_address, StringComparison.InvariantCultureIgnoreCase))
            {
                return ServiceStates.AvailableRelatedRoot;
            }

            return ServiceStates.Unavailable;
        }

        public async Task<Tuple<ServiceStates, string, string>> GetServiceStateAsync(
            ConnectionSetting connection_settings,
            string path,
            string old_address,
            bool need_check_root_access)
        {
            var error_message = string.Empty;
            var path_in_service = string.Empty;

            // Arguments are evaluated left to right, so path_in_service and error_message are read
            // only after the awaited task has finished and written them through the captured out
            // parameters.
            return new Tuple<ServiceStates, string, string>(
                await Task.Factory.StartNew(
                    () => GetServiceState(
                            connection_settings,
                            path,
                            old_address,
                            need_check_root_access,
                            out path_in_service,
                            out error_message)),
                path_in_service,
                error_message);
        }
    }
}
