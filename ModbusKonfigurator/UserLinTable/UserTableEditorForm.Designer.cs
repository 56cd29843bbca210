namespace ModbusKonfigurator.UserLinTable
{
    partial class UserTableEditorForm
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

        private void InitializeComponent()
        {
            this.userTableEditControl = new TableLinearisationControls.UserTableEditControl();
            this.plotView = new OxyPlot.WindowsForms.PlotView();
            this.userTableEditButtonsControl = new TableLinearisationControls.UserTableEditButtonsControl();
            this.SuspendLayout();
            // 
            // userTableEditControl
            // 
            this.userTableEditControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.userTableEditControl.LabelX = "X [%]";
            this.userTableEditControl.LabelY = "Y [%]";
            this.userTableEditControl.Location = new System.Drawing.Point(0, 0);
            this.userTableEditControl.Name = "userTableEditControl";
            this.userTableEditControl.Points = new CommonsLib.Point[0];
            this.userTableEditControl.Size = new System.Drawing.Size(237, 701);
            this.userTableEditControl.TabIndex = 0;
            this.userTableEditControl.XValueFloatFormat = null;
            this.userTableEditControl.YValueFloatFormat = null;
            // 
            // plotView
            // 
            this.plotView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotView.Location = new System.Drawing.Point(237, 0);
            this.plotView.Name = "plotView";
            this.plotView.PanCursor = System.Windows.Forms.Cursors.Hand;
            this.plotView.Size = new System.Drawing.Size(611, 701);
            this.plotView.TabIndex = 1;
            this.plotView.Text = "plot1";
            this.plotView.ZoomHorizontalCursor = System.Windows.Forms.Cursors.SizeWE;
            this.plotView.ZoomRectangleCursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.plotView.ZoomVerticalCursor = System.Windows.Forms.Cursors.SizeNS;
            // 
            // userTableEditButtonsControl
            // 
            this.userTableEditButtonsControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.userTableEditButtonsControl.InsertButtonEnabled = true;
            this.userTableEditButtonsControl.InsertButtonVisible = false;
            this.userTableEditButtonsControl.Location = new System.Drawing.Point(848, 0);
            this.userTableEditButtonsControl.Name = "userTableEditButtonsControl";
            this.userTableEditButtonsControl.NewButtonVisible = true;
            this.userTableEditButtonsControl.OpenButtonVisible = true;
            this.userTableEditButtonsControl.ReadFromDeviceButtonVisible = true;
            this.userTableEditButtonsControl.RemoveButtonEnabled = true;
            this.userTableEditButtonsControl.RemoveButtonVisible = false;
            this.userTableEditButtonsControl.SaveButtonVisible = true;
            this.userTableEditButtonsControl.Size = new System.Drawing.Size(134, 701);
            this.userTableEditButtonsControl.SortButtonVisible = true;
            this.userTableEditButtonsControl.TabIndex = 3;
            this.userTableEditButtonsControl.WriteToDeviceButtonVisible = true;
            // 
            // UserTableEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 701);
            this.Controls.Add(this.plotView);
            this.Controls.Add(this.userTableEditButtonsControl);
            this.Controls.Add(this.userTableEditControl);
            this.Name = "UserTableEditorForm";
            this.Text = "User linearization table";
            this.ResumeLayout(false);

        }

        private TableLinearisationControls.UserTableEditControl userTableEditControl;
        private OxyPlot.WindowsForms.PlotView plotView;
        private TableLinearisationControls.UserTableEditButtonsControl userTableEditButtonsControl;
    }
}
