/*
 * Maps a root folder path to the files it uses (Connection.xml and System.lic in the folder,
 * LicenceInfo.xml beside the program) and builds the folder's state, licences, password check and
 * workstation list on top of RootDataLayer. GetRootState checks the system licence, the connection
 * string, reachability, the schema version and the stored password in that order, and the first
 * step that fails decides the state. Connection.xml is read again on each call rather than cached,
 * so the next read sees what WriteServiceAddress wrote. SaveWorkstations checks each licence's
 * count before the data layer replaces the stored rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using D2Contracts;
using WorkstationManager.Properties;
using WorkstationManager.Service;

namespace WorkstationManager.Root
{
    public class RootLogicLayer
    {
        public enum RootStates
        {
            /// <summary>
            /// The database is reachable at the right version, and no password is stored.
            /// </summary>
            Available,
            /// <summary>
            /// Like Available, but a non-empty password setting is stored, which CheckPassword
            /// compares against.
            /// </summary>
            AvailableNeedLogin,
            /// <summary>
            /// The system licence reads, but there is no connection string, so the database is not
            /// tried.
            /// </summary>
            AvailableWithoutDb,
            UnavailableDbConnection,
            /// <summary>
            /// The version setting is missing, unreadable or not exactly DbVersion.
            /// </summary>
            UnavailableDbVersion,
            /// <summary>
            /// System.lic is missing or cannot be parsed; this is checked before anything else.
            /// </summary>
            UnavailableSystemLicence
        }

        /// <summary>
        /// The settings.version that the shipped schema (Database.sql) writes.
        /// </summary>
        public const string DbVersion = "1";

        private readonly RootDataLayer _rootDataLayer;

        public RootLogicLayer(RootDataLayer root_data_layer)
        {
            _rootDataLayer = root_data_layer;
        }

        private static string GetConnectionFile(string path)
            => Path.Combine(path, "Connection.xml");

        public string GetSystemLicenceFile(string path)
            => Path.Combine(path, "System.lic");

        /// <summary>
        /// Unlike the other two files, this one depends on the program's base directory, not on the
        /// folder path.
        /// </summary>
        public string GetXmlLicenceInfoFile()
            => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenceInfo.xml");

        /// <summary>
        /// No file or no service address gives null and no error.
        /// </summary>
        public ConnectionSetting ReadConnectionSettings(
            string path,
            out string error_message)
        {
            // A missing file, root or element each give null through the ?. chain. An element that
            // is present but empty gives "" and so still builds a ConnectionSetting.
            var address = (string)_rootDataLayer.ReadXml(GetConnectionFile(path), out error_message)
                ?.Root?.Element("ServiceAddress");

            return address == null ? null : new ConnectionSetting(address);
        }

        public string GetConnectionString(string path)
        {
            string error_message;
            // Errors are discarded; any failure or a missing element gives "", which GetRootState
            // reads as "no database".
            return (string)_rootDataLayer.ReadXml(GetConnectionFile(path), out error_message)
                ?.Root?.Element("ConnectionString") ?? string.Empty;
        }

        /// <summary>
        /// Writes the service address into Connection.xml and keeps the rest of the file.
        /// </summary>
        public bool WriteServiceAddress(
            string path,
            string address,
            out string error_message)
        {
            // A missing file gives null with an empty message, so a fresh Connection root is
            // started. A file that exists but fails to load sets the message, and the write is
            // refused so that its content is not overwritten.
            var document = _rootDataLayer.ReadXml(GetConnectionFile(path), out error_message)
                ?? new XDocument(new XElement("Connection"));
            if (!string.IsNullOrEmpty(error_message))
            {
                return false;
            }

            // SetElementValue adds or replaces only this element, so ConnectionString and any
            // other elements stay; a null address removes the element.
            document.Root.SetElementValue("ServiceAddress", address);
            return _rootDataLayer.WriteXml(document, GetConnectionFile(path), out error_message);
        }

        private RootStates GetRootState(string path)
        {
            string error_message;
            // Only null counts as failure, so a file with no Licence elements still passes.
            if (_rootDataLayer.ReadSystemLicence(GetSystemLicenceFile(path), out error_message) == null)
            {
                return RootStates.UnavailableSystemLicence;
            }

            var connection_string = GetConnectionString(path);
            if (string.IsNullOrEmpty(connection_string))
            {
                return RootStates.AvailableWithoutDb;
            }

            if (!_rootDataLayer.CanConnect(connection_string, out error_message))
            {
                return RootStates.UnavailableDbConnection;
            }

            // The comparison is on strings, so a missing setting (null) or "01" both fail.
            if (_rootDataLayer.ReadSetting(connection_string, "version", out error_message) != DbVersion)
            {
                return RootStates.UnavailableDbVersion;
            }

            // An absent or empty password setting means no login is needed.
            return string.IsNullOrEmpty(_rootDataLayer.ReadSetting(connection_string, "password", out error_message))
                ? RootStates.Available
                : RootStates.AvailableNeedLogin;
        }

        /// <summary>
        /// Runs the blocking file and database checks off the UI thread.
        /// </summary>
        public Task<RootStates> GetRootStateAsync(string path)
            => Task.Factory.StartNew(() => GetRootState(path));

        public bool CheckPassword(
            string path,
            string password,
            out string error_message)
        {
            // Plain string equality against the stored value; when the read fails or nothing is
            // stored the value is null, so any non-null password fails.
            return password == _rootDataLayer.ReadSetting(GetConnectionString(path), "password", out error_message);
        }

        /// <summary>
        /// The licences of the system licence with their names from LicenceInfo.xml; Status holds
        /// each licence's Count. An id that LicenceInfo.xml does not name keeps its id alone.
        /// </summary>
        public List<LicenceInfo> GetSystemLicences(
            string xml_licence_info_file,
            string system_licence_file,
            out string error_message)
        {
            var licences = _rootDataLayer.ReadSystemLicence(system_licence_file, out error_message);
            // Errors from the info file are discarded, so a missing or bad LicenceInfo.xml leaves
            // each licence with its id alone.
            var names = _rootDataLayer.ReadLicenceInfo(xml_licence_info_file, out _) ?? new List<LicenceInfo>();

            licences?.ForEach(licence =>
            {
                // If LicenceInfo.xml repeats an id, the first match wins; with no match, Str and
                // Info are both set to null.
                var name = names.Find(info => info.Id == licence.Id);
                licence.Str = name?.Str;
                licence.Info = name?.Info;
            });
            return licences;
        }

        public List<Tuple<string, string>> GetWorkstations(
            string connection_string,
            out string error_message)
        {
            return _rootDataLayer.ReadWorkstations(connection_string, out error_message);
        }

        /// <summary>
        /// Refuses, naming the licence, when a licence is given to more workstations than its
        /// Count.
        /// </summary>
        public bool SaveWorkstations(
            string connection_string,
            List<Tuple<string, string>> workstations,
            List<LicenceInfo> licences,
            out string error_message)
        {
            // Example: licence "A" with Count 2 and three rows whose Item2 is "A" gives 3 > 2, so
            // saving is refused. The first licence in list order that exceeds its count is the one
            // reported. Rows with an id that is not in licences are never counted and are saved as
            // given.
            foreach (var licence in licences)
            {
                if (workstations.Count(workstation => workstation.Item2 == licence.Id) > licence.Status)
                {
                    error_message = string.Format(Resources.TooManyWorkstations, licence.Str ?? licence.Id, licence.Status);
                    return false;
                }
            }

            // Reached only when every count fits; the data layer then replaces the whole table.
            return _rootDataLayer.WriteWorkstations(connection_string, workstations, out error_message);
        }
    }
}
