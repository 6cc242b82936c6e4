namespace MassDatEditor
{
    partial class FormMain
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
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.buttonOpen = new System.Windows.Forms.ToolStripButton();
            this.buttonData = new System.Windows.Forms.ToolStripButton();
            this.buttonImages = new System.Windows.Forms.ToolStripButton();
            this.buttonFilter = new System.Windows.Forms.ToolStripButton();
            this.buttonConstraints = new System.Windows.Forms.ToolStripButton();
            this.buttonSave = new System.Windows.Forms.ToolStripButton();
            this.buttonExit = new System.Windows.Forms.ToolStripButton();
            this.gridDats = new System.Windows.Forms.DataGridView();
            this.toolStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDats)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripMain
            // 
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonOpen,
            this.buttonData,
            this.buttonImages,
            this.buttonFilter,
            this.buttonConstraints,
            this.buttonSave,
            this.buttonExit});
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(984, 25);
            this.toolStripMain.TabIndex = 0;
            // 
            // buttonOpen
            // 
            this.buttonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Text = "Open";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonData
            // 
            this.buttonData.Image = global::MassDatEditor.Properties.Resources.DATData;
            this.buttonData.Name = "buttonData";
            this.buttonData.Text = "DAT data";
            this.buttonData.Click += new System.EventHandler(this.buttonData_Click);
            // 
            // buttonImages
            // 
            this.buttonImages.Image = global::MassDatEditor.Properties.Resources.DATImages;
            this.buttonImages.Name = "buttonImages";
            this.buttonImages.Text = "DAT images";
            this.buttonImages.Click += new System.EventHandler(this.buttonImages_Click);
            // 
            // buttonFilter
            // 
            this.buttonFilter.Image = global::MassDatEditor.Properties.Resources.Filter;
            this.buttonFilter.Name = "buttonFilter";
            this.buttonFilter.Text = "Filter";
            this.buttonFilter.Click += new System.EventHandler(this.buttonFilter_Click);
            // 
            // buttonConstraints
            // 
            this.buttonConstraints.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonConstraints.Name = "buttonConstraints";
            this.buttonConstraints.Text = "Constraints";
            this.buttonConstraints.Click += new System.EventHandler(this.buttonConstraints_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Image = global::MassDatEditor.Properties.Resources.Save;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Image = global::MassDatEditor.Properties.Resources.Exit;
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Text = "Exit";
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // gridDats
            // 
            this.gridDats.AllowUserToAddRows = false;
            this.gridDats.AllowUserToDeleteRows = false;
            this.gridDats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDats.Location = new System.Drawing.Point(0, 25);
            this.gridDats.Name = "gridDats";
            this.gridDats.Size = new System.Drawing.Size(984, 536);
            this.gridDats.TabIndex = 1;
            this.gridDats.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridDats_CellDoubleClick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.gridDats);
            this.Controls.Add(this.toolStripMain);
            this.Name = "FormMain";
            this.Text = "MassDatEditor";
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDats)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton buttonOpen;
        private System.Windows.Forms.ToolStripButton buttonData;
        private System.Windows.Forms.ToolStripButton buttonImages;
        private System.Windows.Forms.ToolStripButton buttonFilter;
        private System.Windows.Forms.ToolStripButton buttonConstraints;
        private System.Windows.Forms.ToolStripButton buttonSave;
        private System.Windows.Forms.ToolStripButton buttonExit;
        private System.Windows.Forms.DataGridView gridDats;
    }
}
