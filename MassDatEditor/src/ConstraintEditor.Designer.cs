namespace MassDatEditor
{
    partial class ConstraintEditor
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelVehicleName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonAddPrev = new System.Windows.Forms.Button();
            this.buttonRemovePrev = new System.Windows.Forms.Button();
            this.dropdownFilter = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonRemoveNext = new System.Windows.Forms.Button();
            this.buttonAddNext = new System.Windows.Forms.Button();
            this.prevList = new System.Windows.Forms.ListBox();
            this.nextList = new System.Windows.Forms.ListBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClearPrev = new System.Windows.Forms.Button();
            this.buttonClearNext = new System.Windows.Forms.Button();
            this.listVehicles = new System.Windows.Forms.ListBox();
            this.buttonPrevUp = new System.Windows.Forms.Button();
            this.buttonPrevDown = new System.Windows.Forms.Button();
            this.buttonNextDown = new System.Windows.Forms.Button();
            this.buttonNextUp = new System.Windows.Forms.Button();
            this.pictureVehicle = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureVehicle)).BeginInit();
            this.SuspendLayout();
            // 
            // labelVehicleName
            // 
            this.labelVehicleName.AutoSize = true;
            this.labelVehicleName.Location = new System.Drawing.Point(13, 13);
            this.labelVehicleName.Name = "labelVehicleName";
            this.labelVehicleName.Size = new System.Drawing.Size(111, 13);
            this.labelVehicleName.TabIndex = 1;
            this.labelVehicleName.Text = "CURRENT_VEHICLE";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(179, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "AVAILABLE_VEHICLES";
            // 
            // buttonAddPrev
            // 
            this.buttonAddPrev.Location = new System.Drawing.Point(427, 26);
            this.buttonAddPrev.Name = "buttonAddPrev";
            this.buttonAddPrev.Size = new System.Drawing.Size(75, 23);
            this.buttonAddPrev.TabIndex = 5;
            this.buttonAddPrev.Text = "Add >>";
            this.buttonAddPrev.UseVisualStyleBackColor = true;
            this.buttonAddPrev.Click += new System.EventHandler(this.buttonAddItem_Click);
            // 
            // buttonRemovePrev
            // 
            this.buttonRemovePrev.Location = new System.Drawing.Point(427, 56);
            this.buttonRemovePrev.Name = "buttonRemovePrev";
            this.buttonRemovePrev.Size = new System.Drawing.Size(75, 23);
            this.buttonRemovePrev.TabIndex = 8;
            this.buttonRemovePrev.Text = "<< Remove";
            this.buttonRemovePrev.UseVisualStyleBackColor = true;
            this.buttonRemovePrev.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // dropdownFilter
            // 
            this.dropdownFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dropdownFilter.FormattingEnabled = true;
            this.dropdownFilter.Items.AddRange(new object[] {
            "All vehicles",
            "Trucks",
            "Locomotives"});
            this.dropdownFilter.Location = new System.Drawing.Point(182, 29);
            this.dropdownFilter.Name = "dropdownFilter";
            this.dropdownFilter.Size = new System.Drawing.Size(239, 21);
            this.dropdownFilter.TabIndex = 9;
            this.dropdownFilter.SelectedIndexChanged += new System.EventHandler(this.dropdownFilter_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(505, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(116, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "PREV CONSTRAINTS";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(505, 237);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "NEXT CONSTRAINTS";
            // 
            // buttonRemoveNext
            // 
            this.buttonRemoveNext.Location = new System.Drawing.Point(427, 284);
            this.buttonRemoveNext.Name = "buttonRemoveNext";
            this.buttonRemoveNext.Size = new System.Drawing.Size(75, 23);
            this.buttonRemoveNext.TabIndex = 15;
            this.buttonRemoveNext.Text = "<< Remove";
            this.buttonRemoveNext.UseVisualStyleBackColor = true;
            this.buttonRemoveNext.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonAddNext
            // 
            this.buttonAddNext.Location = new System.Drawing.Point(427, 255);
            this.buttonAddNext.Name = "buttonAddNext";
            this.buttonAddNext.Size = new System.Drawing.Size(75, 23);
            this.buttonAddNext.TabIndex = 13;
            this.buttonAddNext.Text = "Add >>";
            this.buttonAddNext.UseVisualStyleBackColor = true;
            this.buttonAddNext.Click += new System.EventHandler(this.buttonAddItem_Click);
            // 
            // prevList
            // 
            this.prevList.FormattingEnabled = true;
            this.prevList.Location = new System.Drawing.Point(508, 26);
            this.prevList.Name = "prevList";
            this.prevList.Size = new System.Drawing.Size(262, 173);
            this.prevList.TabIndex = 16;
            // 
            // nextList
            // 
            this.nextList.FormattingEnabled = true;
            this.nextList.Location = new System.Drawing.Point(508, 255);
            this.nextList.Name = "nextList";
            this.nextList.Size = new System.Drawing.Size(262, 173);
            this.nextList.TabIndex = 17;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(695, 434);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 18;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClearPrev
            // 
            this.buttonClearPrev.Location = new System.Drawing.Point(427, 85);
            this.buttonClearPrev.Name = "buttonClearPrev";
            this.buttonClearPrev.Size = new System.Drawing.Size(75, 23);
            this.buttonClearPrev.TabIndex = 19;
            this.buttonClearPrev.Text = "<< Clear All";
            this.buttonClearPrev.UseVisualStyleBackColor = true;
            this.buttonClearPrev.Click += new System.EventHandler(this.buttonClearPrev_Click);
            // 
            // buttonClearNext
            // 
            this.buttonClearNext.Location = new System.Drawing.Point(427, 313);
            this.buttonClearNext.Name = "buttonClearNext";
            this.buttonClearNext.Size = new System.Drawing.Size(75, 23);
            this.buttonClearNext.TabIndex = 20;
            this.buttonClearNext.Text = "<< Clear All";
            this.buttonClearNext.UseVisualStyleBackColor = true;
            this.buttonClearNext.Click += new System.EventHandler(this.buttonClearNext_Click);
            // 
            // listVehicles
            // 
            this.listVehicles.FormattingEnabled = true;
            this.listVehicles.Location = new System.Drawing.Point(182, 56);
            this.listVehicles.Name = "listVehicles";
            this.listVehicles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listVehicles.Size = new System.Drawing.Size(239, 368);
            this.listVehicles.TabIndex = 21;
            // 
            // buttonPrevUp
            // 
            this.buttonPrevUp.Location = new System.Drawing.Point(450, 147);
            this.buttonPrevUp.Name = "buttonPrevUp";
            this.buttonPrevUp.Size = new System.Drawing.Size(52, 23);
            this.buttonPrevUp.TabIndex = 22;
            this.buttonPrevUp.Text = "UP";
            this.buttonPrevUp.UseVisualStyleBackColor = true;
            this.buttonPrevUp.Click += new System.EventHandler(this.buttonListUp_Click);
            // 
            // buttonPrevDown
            // 
            this.buttonPrevDown.Location = new System.Drawing.Point(450, 176);
            this.buttonPrevDown.Name = "buttonPrevDown";
            this.buttonPrevDown.Size = new System.Drawing.Size(52, 23);
            this.buttonPrevDown.TabIndex = 23;
            this.buttonPrevDown.Text = "DOWN";
            this.buttonPrevDown.UseVisualStyleBackColor = true;
            this.buttonPrevDown.Click += new System.EventHandler(this.buttonListDown_Click);
            // 
            // buttonNextDown
            // 
            this.buttonNextDown.Location = new System.Drawing.Point(450, 405);
            this.buttonNextDown.Name = "buttonNextDown";
            this.buttonNextDown.Size = new System.Drawing.Size(52, 23);
            this.buttonNextDown.TabIndex = 25;
            this.buttonNextDown.Text = "DOWN";
            this.buttonNextDown.UseVisualStyleBackColor = true;
            this.buttonNextDown.Click += new System.EventHandler(this.buttonListDown_Click);
            // 
            // buttonNextUp
            // 
            this.buttonNextUp.Location = new System.Drawing.Point(450, 376);
            this.buttonNextUp.Name = "buttonNextUp";
            this.buttonNextUp.Size = new System.Drawing.Size(52, 23);
            this.buttonNextUp.TabIndex = 24;
            this.buttonNextUp.Text = "UP";
            this.buttonNextUp.UseVisualStyleBackColor = true;
            this.buttonNextUp.Click += new System.EventHandler(this.buttonListUp_Click);
            // 
            // pictureVehicle
            // 
            this.pictureVehicle.Location = new System.Drawing.Point(16, 44);
            this.pictureVehicle.Name = "pictureVehicle";
            this.pictureVehicle.Size = new System.Drawing.Size(128, 128);
            this.pictureVehicle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureVehicle.TabIndex = 26;
            this.pictureVehicle.TabStop = false;
            // 
            // ConstraintEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 471);
            this.Controls.Add(this.pictureVehicle);
            this.Controls.Add(this.buttonNextDown);
            this.Controls.Add(this.buttonNextUp);
            this.Controls.Add(this.buttonPrevDown);
            this.Controls.Add(this.buttonPrevUp);
            this.Controls.Add(this.listVehicles);
            this.Controls.Add(this.buttonClearNext);
            this.Controls.Add(this.buttonClearPrev);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.nextList);
            this.Controls.Add(this.prevList);
            this.Controls.Add(this.buttonRemoveNext);
            this.Controls.Add(this.buttonAddNext);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dropdownFilter);
            this.Controls.Add(this.buttonRemovePrev);
            this.Controls.Add(this.buttonAddPrev);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelVehicleName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConstraintEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ConstraintEditor";
            this.Load += new System.EventHandler(this.ConstraintEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureVehicle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label labelVehicleName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonAddPrev;
        private System.Windows.Forms.Button buttonRemovePrev;
        private System.Windows.Forms.ComboBox dropdownFilter;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonRemoveNext;
        private System.Windows.Forms.Button buttonAddNext;
        private System.Windows.Forms.ListBox prevList;
        private System.Windows.Forms.ListBox nextList;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClearPrev;
        private System.Windows.Forms.Button buttonClearNext;
        private System.Windows.Forms.ListBox listVehicles;
        private System.Windows.Forms.Button buttonPrevUp;
        private System.Windows.Forms.Button buttonPrevDown;
        private System.Windows.Forms.Button buttonNextDown;
        private System.Windows.Forms.Button buttonNextUp;
        private System.Windows.Forms.PictureBox pictureVehicle;
    }
}
