namespace WorkstationManager.Root.Workstations
{
    partial class WorkstationManagerForm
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
            this.workstations = new System.Windows.Forms.DataGridView();
            this.workstationName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.licence = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.save = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.workstations)).BeginInit();
            this.SuspendLayout();
            // 
            // workstations
            // 
            this.workstations.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.workstations.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.workstationName,
            this.licence});
            this.workstations.Location = new System.Drawing.Point(12, 12);
            this.workstations.Name = "workstations";
            this.workstations.Size = new System.Drawing.Size(560, 300);
            this.workstations.TabIndex = 0;
            // 
            // workstationName
            // 
            this.workstationName.HeaderText = global::WorkstationManager.Properties.Resources.Workstation;
            this.workstationName.Name = "workstationName";
            // 
            // licence
            // 
            this.licence.HeaderText = global::WorkstationManager.Properties.Resources.Licence;
            this.licence.Name = "licence";
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(391, 318);
            this.save.Name = "save";
            this.save.Size = new System.Drawing.Size(87, 23);
            this.save.TabIndex = 1;
            this.save.Text = global::WorkstationManager.Properties.Resources.Save;
            this.save.UseVisualStyleBackColor = true;
            this.save.Click += new System.EventHandler(this.save_Click);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(484, 318);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(88, 23);
            this.cancel.TabIndex = 2;
            this.cancel.Text = global::WorkstationManager.Properties.Resources.Cancel;
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // WorkstationManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(584, 353);
            this.Controls.Add(this.workstations);
            this.Controls.Add(this.save);
            this.Controls.Add(this.cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkstationManagerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::WorkstationManager.Properties.Resources.WorkstationsTitle;
            ((System.ComponentModel.ISupportInitialize)(this.workstations)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView workstations;
        private System.Windows.Forms.DataGridViewTextBoxColumn workstationName;
        private System.Windows.Forms.DataGridViewComboBoxColumn licence;
        private System.Windows.Forms.Button save;
        private System.Windows.Forms.Button cancel;
    }
}
