/*
 * Integration tests of RootLogicLayer and the two forms built on it, using temporary root folders
 * and PostgreSQL databases made by TestRoot. Every folder from MakeFolder gets a System.lic
 * granting two WS and five XX licences, and the workstation and licence-view tests depend on those
 * counts. Forms are created and clicked through TestRoot.OnUiThread on one shared UI thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WorkstationManager.LicenceView;
using WorkstationManager.Properties;
using WorkstationManager.Root;
using WorkstationManager.Root.Workstations;
using Xunit;
using static WorkstationManager.Root.RootLogicLayer;

namespace WorkstationManager.Tests
{
    public class RootTests
    {
        private readonly RootLogicLayer _rootLogicLayer = new RootLogicLayer(new RootDataLayer());

        [Fact]
        public async Task RootStatesFollowTheFolderAndItsDatabase()
        {
            var connection_string = TestRoot.MakeDatabase("wm_states");
            // The service address is left empty, because the root state depends only on the
            // folder's licence file and database.
            var folder = TestRoot.MakeFolder(TestRoot.Connection("", connection_string));
            Assert.Equal(RootStates.Available, await _rootLogicLayer.GetRootStateAsync(folder));

            TestRoot.Execute(connection_string, "INSERT INTO settings VALUES ('password', 'secret')");
            // The steps build on one another: the fresh schema gives Available, and a stored
            // password row turns it into AvailableNeedLogin.
            Assert.Equal(RootStates.AvailableNeedLogin, await _rootLogicLayer.GetRootStateAsync(folder));

            TestRoot.Execute(connection_string, "UPDATE settings SET value = '0' WHERE name = 'version'");
            // The password row is still present, so a wrong database version outranks the login
            // requirement.
            Assert.Equal(RootStates.UnavailableDbVersion, await _rootLogicLayer.GetRootStateAsync(folder));

            // FreeAddress released its port right away, so no database listens there and the
            // connection fails.
            var closed_port = TestRoot.FreeAddress().Split(':')[1];
            var unreachable = TestRoot.MakeFolder(TestRoot.Connection("", $"Host=127.0.0.1;Port={closed_port};Username=postgres"));
            Assert.Equal(RootStates.UnavailableDbConnection, await _rootLogicLayer.GetRootStateAsync(unreachable));

            // A folder without Connection.xml is still usable, just without a database.
            Assert.Equal(RootStates.AvailableWithoutDb, await _rootLogicLayer.GetRootStateAsync(TestRoot.MakeFolder()));

            // The database of this folder still has version '0', yet the state is
            // UnavailableSystemLicence, so a missing System.lic outranks the database checks.
            File.Delete(_rootLogicLayer.GetSystemLicenceFile(folder));
            Assert.Equal(RootStates.UnavailableSystemLicence, await _rootLogicLayer.GetRootStateAsync(folder));
        }

        [Fact]
        public void PasswordCheckAcceptsOnlyTheStoredPassword()
        {
            var connection_string = TestRoot.MakeDatabase("wm_login");
            TestRoot.Execute(connection_string, "INSERT INTO settings VALUES ('password', 'secret')");
            var folder = TestRoot.MakeFolder(TestRoot.Connection("", connection_string));

            string error_message;
            Assert.True(_rootLogicLayer.CheckPassword(folder, "secret", out error_message));
            // Passwords are compared case-sensitively. An empty entry is rejected even though a
            // password is stored.
            Assert.False(_rootLogicLayer.CheckPassword(folder, "Secret", out error_message));
            Assert.False(_rootLogicLayer.CheckPassword(folder, string.Empty, out error_message));
        }

        [Fact]
        public void ConnectionSettingsAreNullWithoutAnAddressAndAnErrorWhenBroken()
        {
            string error_message;
            // A missing file and an empty Connection element both give null with an empty message.
            // Only broken XML, as in the unclosed element below, fills error_message, so callers
            // must check the message as well as the null.
            Assert.Null(_rootLogicLayer.ReadConnectionSettings(TestRoot.MakeFolder(), out error_message));
            Assert.Empty(error_message);

            Assert.Null(_rootLogicLayer.ReadConnectionSettings(TestRoot.MakeFolder("<Connection />"), out error_message));
            Assert.Empty(error_message);

            Assert.Null(_rootLogicLayer.ReadConnectionSettings(TestRoot.MakeFolder("<Connection>"), out error_message));
            Assert.NotEmpty(error_message);
        }

        [Fact]
        public void WorkstationsAreSavedWithinTheLicenceCount()
        {
            var connection_string = TestRoot.MakeDatabase("wm_workstations");
            // The licence info file is not taken from the folder; it describes licence ids, while
            // System.lic in the folder grants counts.
            var xml_licence_info_file = _rootLogicLayer.GetXmlLicenceInfoFile();
            var system_licence_file = _rootLogicLayer.GetSystemLicenceFile(TestRoot.MakeFolder());
            TestRoot.OnUiThread(() =>
            {
                using (var form = new WorkstationManagerForm(connection_string, xml_licence_info_file, system_licence_file))
                {
                    form.Show();
                    var grid = (DataGridView)form.Controls.Find("workstations", true)[0];
                    // Rows are entered with the display name "Workstation", but GetWorkstations
                    // below returns the id "WS", so the form maps names to ids when saving.
                    grid.Rows.Add("PC1", "Workstation");
                    grid.Rows.Add("PC2", "Workstation");
                    ((Button)form.Controls.Find("save", true)[0]).PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
            });

            string error_message;
            var workstations = _rootLogicLayer.GetWorkstations(connection_string, out error_message);
            Assert.Equal(new[] { Tuple.Create("PC1", "WS"), Tuple.Create("PC2", "WS") }, workstations);

            // A third WS workstation exceeds the two that System.lic grants.
            workstations.Add(Tuple.Create("PC3", "WS"));
            var licences = _rootLogicLayer.GetSystemLicences(xml_licence_info_file, system_licence_file, out error_message);
            Assert.False(_rootLogicLayer.SaveWorkstations(connection_string, workstations, licences, out error_message));
            // The message is formatted with the licence name and the granted count, here
            // "Workstation" and 2.
            Assert.Equal(string.Format(Resources.TooManyWorkstations, "Workstation", 2), error_message);
            // The database still holds two rows, so the rejected save wrote none of the three.
            Assert.Equal(2, _rootLogicLayer.GetWorkstations(connection_string, out error_message).Count);
        }

        [Fact]
        public void LicenceViewListsEveryLicenceOfTheSystemLicence()
        {
            var system_licence_file = _rootLogicLayer.GetSystemLicenceFile(TestRoot.MakeFolder());
            TestRoot.OnUiThread(() =>
            {
                using (var form = new LicenceViewForm(_rootLogicLayer.GetXmlLicenceInfoFile(), system_licence_file, null))
                {
                    var rows = ((DataGridView)form.Controls.Find("licences", true)[0]).Rows.Cast<DataGridViewRow>()
                        .Select(row => string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value)));
                    // Each row joins id, name, description and count. XX has no entry in the
                    // licence info file, so its name and description cells are empty, but it is
                    // still listed with its count of 5.
                    Assert.Equal(new[] { "WS|Workstation|Lets one workstation use the system.|2", "XX|||5" }, rows);
                }
            });
        }
    }
}
