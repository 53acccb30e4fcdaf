namespace WorkstationManager.Service
{
    partial class ChangeServiceForm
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
            this.serviceAddressLabel = new System.Windows.Forms.Label();
            this.serviceAddress = new System.Windows.Forms.TextBox();
            this.check = new System.Windows.Forms.Button();
            this.serviceStateLabel = new System.Windows.Forms.Label();
            this.serviceState = new System.Windows.Forms.TextBox();
            this.serviceRootPathLabel = new System.Windows.Forms.Label();
            this.serviceRootPath = new System.Windows.Forms.TextBox();
            this.detailsLabel = new System.Windows.Forms.Label();
            this.details = new System.Windows.Forms.TextBox();
            this.apply = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // serviceAddressLabel
            // 
            this.serviceAddressLabel.AutoSize = true;
            this.serviceAddressLabel.Location = new System.Drawing.Point(9, 9);
            this.serviceAddressLabel.Name = "serviceAddressLabel";
            this.serviceAddressLabel.Text = global::WorkstationManager.Properties.Resources.ServiceAddress;
            // 
            // serviceAddress
            // 
            this.serviceAddress.Location = new System.Drawing.Point(12, 25);
            this.serviceAddress.Name = "serviceAddress";
            this.serviceAddress.Size = new System.Drawing.Size(454, 20);
            this.serviceAddress.TabIndex = 0;
            // 
            // check
            // 
            this.check.Location = new System.Drawing.Point(472, 23);
            this.check.Name = "check";
            this.check.Size = new System.Drawing.Size(100, 23);
            this.check.TabIndex = 1;
            this.check.Text = global::WorkstationManager.Properties.Resources.Check;
            this.check.UseVisualStyleBackColor = true;
            this.check.Click += new System.EventHandler(this.check_Click);
            // 
            // serviceStateLabel
            // 
            this.serviceStateLabel.AutoSize = true;
            this.serviceStateLabel.Location = new System.Drawing.Point(9, 51);
            this.serviceStateLabel.Name = "serviceStateLabel";
            this.serviceStateLabel.Text = global::WorkstationManager.Properties.Resources.State;
            // 
            // serviceState
            // 
            this.serviceState.Location = new System.Drawing.Point(12, 67);
            this.serviceState.Name = "serviceState";
            this.serviceState.ReadOnly = true;
            this.serviceState.Size = new System.Drawing.Size(560, 20);
            // 
            // serviceRootPathLabel
            // 
            this.serviceRootPathLabel.AutoSize = true;
            this.serviceRootPathLabel.Location = new System.Drawing.Point(9, 93);
            this.serviceRootPathLabel.Name = "serviceRootPathLabel";
            this.serviceRootPathLabel.Text = global::WorkstationManager.Properties.Resources.ServiceRootPath;
            // 
            // serviceRootPath
            // 
            this.serviceRootPath.Location = new System.Drawing.Point(12, 109);
            this.serviceRootPath.Name = "serviceRootPath";
            this.serviceRootPath.ReadOnly = true;
            this.serviceRootPath.Size = new System.Drawing.Size(560, 20);
            // 
            // detailsLabel
            // 
            this.detailsLabel.AutoSize = true;
            this.detailsLabel.Location = new System.Drawing.Point(9, 135);
            this.detailsLabel.Name = "detailsLabel";
            this.detailsLabel.Text = global::WorkstationManager.Properties.Resources.Details;
            // 
            // details
            // 
            this.details.Location = new System.Drawing.Point(12, 151);
            this.details.Multiline = true;
            this.details.Name = "details";
            this.details.ReadOnly = true;
            this.details.Size = new System.Drawing.Size(560, 70);
            // 
            // apply
            // 
            this.apply.Location = new System.Drawing.Point(391, 227);
            this.apply.Name = "apply";
            this.apply.Size = new System.Drawing.Size(87, 23);
            this.apply.TabIndex = 2;
            this.apply.Text = global::WorkstationManager.Properties.Resources.Apply;
            this.apply.UseVisualStyleBackColor = true;
            this.apply.Click += new System.EventHandler(this.apply_Click);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(484, 227);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(88, 23);
            this.cancel.TabIndex = 3;
            this.cancel.Text = global::WorkstationManager.Properties.Resources.Cancel;
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // ChangeServiceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(584, 262);
            this.Controls.Add(this.serviceAddressLabel);
            this.Controls.Add(this.serviceAddress);
            this.Controls.Add(this.check);
            this.Controls.Add(this.serviceStateLabel);
            this.Controls.Add(this.serviceState);
            this.Controls.Add(this.serviceRootPathLabel);
            this.Controls.Add(this.serviceRootPath);
            this.Controls.Add(this.detailsLabel);
            this.Controls.Add(this.details);
            this.Controls.Add(this.apply);
            this.Controls.Add(this.cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeServiceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::WorkstationManager.Properties.Resources.ChangeServiceTitle;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label serviceAddressLabel;
        private System.Windows.Forms.TextBox serviceAddress;
        private System.Windows.Forms.Button check;
        private System.Windows.Forms.Label serviceStateLabel;
        private System.Windows.Forms.TextBox serviceState;
        private System.Windows.Forms.Label serviceRootPathLabel;
        private System.Windows.Forms.TextBox serviceRootPath;
        private System.Windows.Forms.Label detailsLabel;
        private System.Windows.Forms.TextBox details;
        private System.Windows.Forms.Button apply;
        private System.Windows.Forms.Button cancel;
    }
}
