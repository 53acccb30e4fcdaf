namespace WorkstationManager.LicenceView
{
    partial class LicenceViewForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.licences = new System.Windows.Forms.DataGridView();
            this.licenceId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.licenceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.licenceDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.licenceCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.licences)).BeginInit();
            this.SuspendLayout();
            // 
            // licences
            // 
            this.licences.AllowUserToAddRows = false;
            this.licences.AllowUserToDeleteRows = false;
            this.licences.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.licences.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.licenceId,
            this.licenceName,
            this.licenceDescription,
            this.licenceCount});
            this.licences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licences.Name = "licences";
            this.licences.ReadOnly = true;
            this.licences.TabIndex = 0;
            // 
            // licenceId
            // 
            this.licenceId.HeaderText = global::WorkstationManager.Properties.Resources.LicenceId;
            this.licenceId.Name = "licenceId";
            // 
            // licenceName
            // 
            this.licenceName.HeaderText = global::WorkstationManager.Properties.Resources.LicenceName;
            this.licenceName.Name = "licenceName";
            // 
            // licenceDescription
            // 
            this.licenceDescription.HeaderText = global::WorkstationManager.Properties.Resources.LicenceDescription;
            this.licenceDescription.Name = "licenceDescription";
            // 
            // licenceCount
            // 
            this.licenceCount.HeaderText = global::WorkstationManager.Properties.Resources.LicenceCount;
            this.licenceCount.Name = "licenceCount";
            // 
            // LicenceViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 261);
            this.Controls.Add(this.licences);
            this.MinimizeBox = false;
            this.Name = "LicenceViewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::WorkstationManager.Properties.Resources.SystemLicencesTitle;
            ((System.ComponentModel.ISupportInitialize)(this.licences)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView licences;
        private System.Windows.Forms.DataGridViewTextBoxColumn licenceId;
        private System.Windows.Forms.DataGridViewTextBoxColumn licenceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn licenceDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn licenceCount;
    }
}
