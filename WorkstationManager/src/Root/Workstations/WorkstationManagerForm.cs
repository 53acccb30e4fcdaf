using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using D2Contracts;

namespace WorkstationManager.Root.Workstations
{
    /// <summary>
    /// The workstations stored in the folder's database, each with a licence of the system
    /// licence.
    /// </summary>
    public partial class WorkstationManagerForm : Form
    {
        private readonly RootLogicLayer _rootLogicLayer = new RootLogicLayer(new RootDataLayer());
        private readonly string _connectionString;
        private readonly List<LicenceInfo> _licences;

        public WorkstationManagerForm(
            string connection_string,
            string xml_licence_info_file,
            string system_licence_file)
        {
            InitializeComponent();
            _connectionString = connection_string;

            // The caller opens this form only for a folder whose system licence reads well.
            string error_message;
            _licences = _rootLogicLayer.GetSystemLicences(xml_licence_info_file, system_licence_file, out error_message)
                ?? new List<LicenceInfo>();
            licence.Items.AddRange(_licences.Select(info => GetLicenceName(info.Id)).ToArray());
            _rootLogicLayer.GetWorkstations(connection_string, out error_message)
                ?.ForEach(workstation => workstations.Rows.Add(workstation.Item1, GetLicenceName(workstation.Item2)));

            if (!string.IsNullOrEmpty(error_message))
            {
                MessageBox.Show(error_message);
            }
        }

        /// <summary>
        /// The grid shows a licence by its name from LicenceInfo.xml, or by its id where it has
        /// none.
        /// </summary>
        private string GetLicenceName(string id)
        {
            var info = _licences.Find(licence_info => licence_info.Id == id);
            return info?.Str ?? id;
        }

        private string GetLicenceId(string name)
            => _licences.Find(info => GetLicenceName(info.Id) == name)?.Id ?? name;

        private void save_Click(
            object sender,
            EventArgs e)
        {
            workstations.EndEdit();
            var rows = workstations.Rows.Cast<DataGridViewRow>()
                .Where(row => !row.IsNewRow)
                .Select(row => Tuple.Create((string)row.Cells[0].Value, GetLicenceId((string)row.Cells[1].Value)))
                .ToList();

            string error_message;
            if (_rootLogicLayer.SaveWorkstations(_connectionString, rows, _licences, out error_message))
            {
                DialogResult = DialogResult.OK;
                return;
            }

            MessageBox.Show(error_message);
        }
    }
}
