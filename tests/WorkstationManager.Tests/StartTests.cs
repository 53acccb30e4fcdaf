/*
 * Checks that BindingStatusForm loads the root path from Settings.json, shows the root state and
 * enables its buttons to match. It also checks that a path typed into one form is kept and shown
 * by the next form.
 */
using System;
using System.IO;
using WorkstationManager.Properties;
using Xunit;

namespace WorkstationManager.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsTheRootStateAndRemembersThePath()
        {
            TestRoot.OnUiThread(() =>
            {
                var first = TestRoot.MakeFolder();
                var second = Path.Combine(first, "missing");
                var old_directory = Environment.CurrentDirectory;
                // Settings.json is read from the working directory, so the test switches to an
                // empty temporary folder and restores the old directory in finally.
                Environment.CurrentDirectory = TestRoot.MakeFolder();
                try
                {
                    File.WriteAllText("Settings.json", $"{{'root_path': '{first}'}}");
                    using (var form = new BindingStatusForm())
                    {
                        form.Show();
                        var root_state = form.Controls.Find("rootState", true)[0];
                        var view_system_licence = form.Controls.Find("viewSystemLicence", true)[0];
                        // The state is filled in asynchronously, so WaitFor pumps messages until
                        // the expected text appears.
                        TestRoot.WaitFor(() => root_state.Text == Resources.RootAvailableNoDb);
                        Assert.True(view_system_licence.Enabled);
                        // A folder without a database allows the licence view but not workstation
                        // configuration.
                        Assert.False(form.Controls.Find("configWorkstations", true)[0].Enabled);

                        // The subfolder does not exist, so it has no System.lic.
                        form.Controls.Find("rootPath", true)[0].Text = second;
                        TestRoot.WaitFor(() => root_state.Text == Resources.RootUnavailableSystemLicence);
                        Assert.False(view_system_licence.Enabled);
                    }

                    using (var form = new BindingStatusForm())
                    {
                        form.Show();
                        // A fresh form shows the second path, so the first form kept the typed
                        // path.
                        TestRoot.WaitFor(() => form.Controls.Find("rootPath", true)[0].Text == second);
                    }
                }
                finally
                {
                    Environment.CurrentDirectory = old_directory;
                }
            });
        }
    }
}
