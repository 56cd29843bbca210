namespace TableLinearisationControls
{
    partial class UserTableEditButtonsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserTableEditButtonsControl));
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnReadFromDevice = new System.Windows.Forms.Button();
            this.btnWriteTeDevice = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnSort = new System.Windows.Forms.Button();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.flowLayoutPanel.Controls.Add(this.btnReadFromDevice);
            this.flowLayoutPanel.Controls.Add(this.btnWriteTeDevice);
            this.flowLayoutPanel.Controls.Add(this.btnNew);
            this.flowLayoutPanel.Controls.Add(this.btnOpen);
            this.flowLayoutPanel.Controls.Add(this.btnSave);
            this.flowLayoutPanel.Controls.Add(this.btnInsert);
            this.flowLayoutPanel.Controls.Add(this.btnRemove);
            this.flowLayoutPanel.Controls.Add(this.btnSort);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // btnReadFromDevice
            // 
            resources.ApplyResources(this.btnReadFromDevice, "btnReadFromDevice");
            this.btnReadFromDevice.FlatAppearance.BorderSize = 0;
            this.btnReadFromDevice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnReadFromDevice.Image = global::TableLinearisationControls.Properties.Resources.go_bottom;
            this.btnReadFromDevice.Name = "btnReadFromDevice";
            this.btnReadFromDevice.Tag = "";
            this.btnReadFromDevice.UseCompatibleTextRendering = true;
            this.btnReadFromDevice.UseVisualStyleBackColor = true;
            // 
            // btnWriteTeDevice
            // 
            resources.ApplyResources(this.btnWriteTeDevice, "btnWriteTeDevice");
            this.btnWriteTeDevice.FlatAppearance.BorderSize = 0;
            this.btnWriteTeDevice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnWriteTeDevice.Image = global::TableLinearisationControls.Properties.Resources.go_top;
            this.btnWriteTeDevice.Name = "btnWriteTeDevice";
            this.btnWriteTeDevice.Tag = "";
            this.btnWriteTeDevice.UseCompatibleTextRendering = true;
            this.btnWriteTeDevice.UseVisualStyleBackColor = true;
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnNew.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNew.Image = global::TableLinearisationControls.Properties.Resources.document_new;
            this.btnNew.Name = "btnNew";
            this.btnNew.Tag = "";
            this.btnNew.UseCompatibleTextRendering = true;
            this.btnNew.UseVisualStyleBackColor = true;
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.FlatAppearance.BorderSize = 0;
            this.btnOpen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnOpen.Image = global::TableLinearisationControls.Properties.Resources.document_open;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Tag = "";
            this.btnOpen.UseCompatibleTextRendering = true;
            this.btnOpen.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnSave.Image = global::TableLinearisationControls.Properties.Resources.document_save;
            this.btnSave.Name = "btnSave";
            this.btnSave.Tag = "";
            this.btnSave.UseCompatibleTextRendering = true;
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnInsert
            // 
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.FlatAppearance.BorderSize = 0;
            this.btnInsert.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnInsert.Image = global::TableLinearisationControls.Properties.Resources.list_add;
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Tag = "";
            this.btnInsert.UseCompatibleTextRendering = true;
            this.btnInsert.UseVisualStyleBackColor = true;
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.FlatAppearance.BorderSize = 0;
            this.btnRemove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnRemove.Image = global::TableLinearisationControls.Properties.Resources.list_remove;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Tag = "";
            this.btnRemove.UseCompatibleTextRendering = true;
            this.btnRemove.UseVisualStyleBackColor = true;
            // 
            // btnSort
            // 
            resources.ApplyResources(this.btnSort, "btnSort");
            this.btnSort.FlatAppearance.BorderSize = 0;
            this.btnSort.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnSort.Image = global::TableLinearisationControls.Properties.Resources.document_properties;
            this.btnSort.Name = "btnSort";
            this.btnSort.Tag = "";
            this.btnSort.UseCompatibleTextRendering = true;
            this.btnSort.UseVisualStyleBackColor = true;
            // 
            // UserTableEditButtonsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "UserTableEditButtonsControl";
            this.flowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.Button btnReadFromDevice;
        private System.Windows.Forms.Button btnWriteTeDevice;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnSort;
    }
}
