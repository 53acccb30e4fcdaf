using System.Collections.Generic;
using System.Windows.Forms;
using D2Contracts;
using WorkstationManager.Root;

namespace WorkstationManager.LicenceView
{
    /// <summary>
    /// One row per licence: its id, name, description and Count (held in Status).
    /// </summary>
    public partial class LicenceViewForm : Form
    {
        /// <summary>
        /// A null licences list is read from the two files.
        /// </summary>
        public LicenceViewForm(
            string xml_licence_info_file,
            string system_licence_file,
            List<LicenceInfo> licences)
        {
            InitializeComponent();

            string error_message;
            licences = licences ?? new RootLogicLayer(new RootDataLayer())
                .GetSystemLicences(xml_licence_info_file, system_licence_file, out error_message);
            licences?.ForEach(licence => this.licences.Rows.Add(licence.Id, licence.Str, licence.Info, licence.Status));
        }
    }
}
