namespace WorkstationManager
{
    partial class BindingStatusForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BindingStatusForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rootGroup = new System.Windows.Forms.GroupBox();
            this.selectRoot = new System.Windows.Forms.Button();
            this.rootStateLabel = new System.Windows.Forms.Label();
            this.rootPathLabel = new System.Windows.Forms.Label();
            this.viewSystemLicence = new System.Windows.Forms.Button();
            this.configWorkstations = new System.Windows.Forms.Button();
            this.rootState = new System.Windows.Forms.TextBox();
            this.rootPath = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.serviceGroup = new System.Windows.Forms.GroupBox();
            this.serviceAddressLabel = new System.Windows.Forms.Label();
            this.detailsLabel = new System.Windows.Forms.Label();
            this.serviceStateLabel = new System.Windows.Forms.Label();
            this.details = new System.Windows.Forms.TextBox();
            this.serviceState = new System.Windows.Forms.TextBox();
            this.changeService = new System.Windows.Forms.Button();
            this.rootServiceAddress = new System.Windows.Forms.TextBox();
            this.checkConnectionTimer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.rootGroup.SuspendLayout();
            this.panel2.SuspendLayout();
            this.serviceGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 355);
            this.tableLayoutPanel1.TabIndex = 31;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rootGroup);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(778, 131);
            this.panel1.TabIndex = 0;
            // 
            // rootGroup
            // 
            this.rootGroup.Controls.Add(this.selectRoot);
            this.rootGroup.Controls.Add(this.rootStateLabel);
            this.rootGroup.Controls.Add(this.rootPathLabel);
            this.rootGroup.Controls.Add(this.viewSystemLicence);
            this.rootGroup.Controls.Add(this.configWorkstations);
            this.rootGroup.Controls.Add(this.rootState);
            this.rootGroup.Controls.Add(this.rootPath);
            this.rootGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootGroup.Location = new System.Drawing.Point(0, 0);
            this.rootGroup.Name = "rootGroup";
            this.rootGroup.Size = new System.Drawing.Size(778, 131);
            this.rootGroup.TabIndex = 0;
            this.rootGroup.TabStop = false;
            this.rootGroup.Text = global::WorkstationManager.Properties.Resources.RootSettings;
            // 
            // selectRoot
            // 
            this.selectRoot.Location = new System.Drawing.Point(669, 30);
            this.selectRoot.Name = "selectRoot";
            this.selectRoot.Size = new System.Drawing.Size(100, 23);
            this.selectRoot.TabIndex = 1;
            this.selectRoot.Text = global::WorkstationManager.Properties.Resources.SelectRoot;
            this.selectRoot.UseVisualStyleBackColor = true;
            this.selectRoot.Click += new System.EventHandler(this.selectRoot_Click);
            // 
            // rootStateLabel
            // 
            this.rootStateLabel.AutoSize = true;
            this.rootStateLabel.Location = new System.Drawing.Point(6, 55);
            this.rootStateLabel.Name = "rootStateLabel";
            this.rootStateLabel.Size = new System.Drawing.Size(32, 13);
            this.rootStateLabel.TabIndex = 50;
            this.rootStateLabel.Text = global::WorkstationManager.Properties.Resources.State;
            // 
            // rootPathLabel
            // 
            this.rootPathLabel.AutoSize = true;
            this.rootPathLabel.Location = new System.Drawing.Point(6, 16);
            this.rootPathLabel.Name = "rootPathLabel";
            this.rootPathLabel.Size = new System.Drawing.Size(65, 13);
            this.rootPathLabel.TabIndex = 50;
            this.rootPathLabel.Text = global::WorkstationManager.Properties.Resources.RootPath;
            // 
            // viewSystemLicence
            // 
            this.viewSystemLicence.Enabled = false;
            this.viewSystemLicence.Location = new System.Drawing.Point(331, 97);
            this.viewSystemLicence.Name = "viewSystemLicence";
            this.viewSystemLicence.Size = new System.Drawing.Size(216, 23);
            this.viewSystemLicence.TabIndex = 3;
            this.viewSystemLicence.Text = global::WorkstationManager.Properties.Resources.ViewSystemLicences;
            this.viewSystemLicence.UseVisualStyleBackColor = true;
            this.viewSystemLicence.Click += new System.EventHandler(this.viewSystemLicence_Click);
            // 
            // configWorkstations
            // 
            this.configWorkstations.Enabled = false;
            this.configWorkstations.Location = new System.Drawing.Point(553, 97);
            this.configWorkstations.Name = "configWorkstations";
            this.configWorkstations.Size = new System.Drawing.Size(216, 23);
            this.configWorkstations.TabIndex = 3;
            this.configWorkstations.Text = global::WorkstationManager.Properties.Resources.WorkstationsConfiguring;
            this.configWorkstations.UseVisualStyleBackColor = true;
            this.configWorkstations.Click += new System.EventHandler(this.configWorkstations_Click);
            // 
            // rootState
            // 
            this.rootState.Location = new System.Drawing.Point(9, 71);
            this.rootState.Name = "rootState";
            this.rootState.ReadOnly = true;
            this.rootState.Size = new System.Drawing.Size(760, 20);
            this.rootState.TabIndex = 2;
            // 
            // rootPath
            // 
            this.rootPath.Location = new System.Drawing.Point(9, 32);
            this.rootPath.Name = "rootPath";
            this.rootPath.Size = new System.Drawing.Size(654, 20);
            this.rootPath.TabIndex = 0;
            this.rootPath.TextChanged += new System.EventHandler(this.rootPath_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.serviceGroup);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 140);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(778, 212);
            this.panel2.TabIndex = 1;
            // 
            // serviceGroup
            // 
            this.serviceGroup.Controls.Add(this.serviceAddressLabel);
            this.serviceGroup.Controls.Add(this.detailsLabel);
            this.serviceGroup.Controls.Add(this.serviceStateLabel);
            this.serviceGroup.Controls.Add(this.details);
            this.serviceGroup.Controls.Add(this.serviceState);
            this.serviceGroup.Controls.Add(this.changeService);
            this.serviceGroup.Controls.Add(this.rootServiceAddress);
            this.serviceGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serviceGroup.Location = new System.Drawing.Point(0, 0);
            this.serviceGroup.Name = "serviceGroup";
            this.serviceGroup.Size = new System.Drawing.Size(778, 212);
            this.serviceGroup.TabIndex = 0;
            this.serviceGroup.TabStop = false;
            this.serviceGroup.Text = global::WorkstationManager.Properties.Resources.ServiceSettings;
            // 
            // serviceAddressLabel
            // 
            this.serviceAddressLabel.AutoSize = true;
            this.serviceAddressLabel.Location = new System.Drawing.Point(6, 16);
            this.serviceAddressLabel.Name = "serviceAddressLabel";
            this.serviceAddressLabel.Size = new System.Drawing.Size(45, 13);
            this.serviceAddressLabel.TabIndex = 50;
            this.serviceAddressLabel.Text = global::WorkstationManager.Properties.Resources.ServiceAddress;
            // 
            // detailsLabel
            // 
            this.detailsLabel.AutoSize = true;
            this.detailsLabel.Location = new System.Drawing.Point(6, 94);
            this.detailsLabel.Name = "detailsLabel";
            this.detailsLabel.Size = new System.Drawing.Size(39, 13);
            this.detailsLabel.TabIndex = 49;
            this.detailsLabel.Text = global::WorkstationManager.Properties.Resources.Details;
            // 
            // serviceStateLabel
            // 
            this.serviceStateLabel.AutoSize = true;
            this.serviceStateLabel.Location = new System.Drawing.Point(6, 55);
            this.serviceStateLabel.Name = "serviceStateLabel";
            this.serviceStateLabel.Size = new System.Drawing.Size(32, 13);
            this.serviceStateLabel.TabIndex = 49;
            this.serviceStateLabel.Text = global::WorkstationManager.Properties.Resources.State;
            // 
            // details
            // 
            this.details.Location = new System.Drawing.Point(9, 110);
            this.details.Multiline = true;
            this.details.Name = "details";
            this.details.ReadOnly = true;
            this.details.Size = new System.Drawing.Size(760, 96);
            this.details.TabIndex = 6;
            // 
            // serviceState
            // 
            this.serviceState.Location = new System.Drawing.Point(9, 71);
            this.serviceState.Name = "serviceState";
            this.serviceState.ReadOnly = true;
            this.serviceState.Size = new System.Drawing.Size(760, 20);
            this.serviceState.TabIndex = 6;
            // 
            // changeService
            // 
            this.changeService.Enabled = false;
            this.changeService.Location = new System.Drawing.Point(669, 30);
            this.changeService.Name = "changeService";
            this.changeService.Size = new System.Drawing.Size(100, 23);
            this.changeService.TabIndex = 5;
            this.changeService.Text = global::WorkstationManager.Properties.Resources.ChangeService;
            this.changeService.UseVisualStyleBackColor = true;
            this.changeService.Click += new System.EventHandler(this.changeService_Click);
            // 
            // rootServiceAddress
            // 
            this.rootServiceAddress.Enabled = false;
            this.rootServiceAddress.Location = new System.Drawing.Point(9, 32);
            this.rootServiceAddress.Name = "rootServiceAddress";
            this.rootServiceAddress.Size = new System.Drawing.Size(654, 20);
            this.rootServiceAddress.TabIndex = 4;
            // 
            // checkConnectionTimer
            // 
            this.checkConnectionTimer.Enabled = true;
            this.checkConnectionTimer.Interval = 5000;
            this.checkConnectionTimer.Tick += new System.EventHandler(this.checkConnectionTimer_Tick);
            // 
            // BindingStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 355);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "BindingStatusForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::WorkstationManager.Properties.Resources.BindingStatusTitle;
            this.Load += new System.EventHandler(this.BindingStatusForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.rootGroup.ResumeLayout(false);
            this.rootGroup.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.serviceGroup.ResumeLayout(false);
            this.serviceGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox rootGroup;
        private System.Windows.Forms.Button selectRoot;
        private System.Windows.Forms.Label rootStateLabel;
        private System.Windows.Forms.Label rootPathLabel;
        private System.Windows.Forms.Button configWorkstations;
        private System.Windows.Forms.TextBox rootState;
        private System.Windows.Forms.TextBox rootPath;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox serviceGroup;
        private System.Windows.Forms.Label serviceAddressLabel;
        private System.Windows.Forms.Label serviceStateLabel;
        private System.Windows.Forms.TextBox serviceState;
        private System.Windows.Forms.Button changeService;
        private System.Windows.Forms.TextBox rootServiceAddress;
        private System.Windows.Forms.Timer checkConnectionTimer;
        private System.Windows.Forms.Label detailsLabel;
        private System.Windows.Forms.TextBox details;
        private System.Windows.Forms.Button viewSystemLicence;
    }
}
