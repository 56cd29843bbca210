namespace TableLinearisationControls
{
    partial class TableDataPair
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
            this.label = new System.Windows.Forms.Label();
            this.textBoxY = new CommonControls.TextBox();
            this.textBoxX = new CommonControls.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxX.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label.Location = new System.Drawing.Point(3, 3);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(24, 17);
            this.label.TabIndex = 0;
            this.label.Text = "10";
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxY
            // 
            this.textBoxY.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxY.IsNotValidColor = System.Drawing.Color.Red;
            this.textBoxY.Location = new System.Drawing.Point(103, 0);
            this.textBoxY.Name = "textBoxY";
            this.textBoxY.Properties.MaxLength = 16;
            this.textBoxY.ReadOnly = false;
            this.textBoxY.Size = new System.Drawing.Size(61, 20);
            this.textBoxY.TabIndex = 6;
            this.textBoxY.TextChanged += new System.EventHandler<CommonControls.TextEventArgs>(this.textBoxXY_TextChanged);
            // 
            // textBoxX
            // 
            this.textBoxX.IsChangedColor = System.Drawing.Color.Yellow;
            this.textBoxX.IsNotValidColor = System.Drawing.Color.Red;
            this.textBoxX.Location = new System.Drawing.Point(36, 0);
            this.textBoxX.Name = "textBoxX";
            this.textBoxX.Properties.MaxLength = 16;
            this.textBoxX.ReadOnly = false;
            this.textBoxX.Size = new System.Drawing.Size(61, 20);
            this.textBoxX.TabIndex = 5;
            this.textBoxX.Tag = "";
            this.textBoxX.TextChanged += new System.EventHandler<CommonControls.TextEventArgs>(this.textBoxXY_TextChanged);
            // 
            // TableDataPair
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxY);
            this.Controls.Add(this.textBoxX);
            this.Controls.Add(this.label);
            this.Name = "TableDataPair";
            this.Size = new System.Drawing.Size(165, 20);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxX.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label;
        private CommonControls.TextBox textBoxX;
        private CommonControls.TextBox textBoxY;
    }
}
