namespace MassDatEditor
{
    partial class FormFilterDats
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
            this.buttonOK = new System.Windows.Forms.Button();
            this.dropdownWayType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dropdownPowered = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPayloadMin = new System.Windows.Forms.TextBox();
            this.chkPayloadMin = new System.Windows.Forms.CheckBox();
            this.chkPayloadMax = new System.Windows.Forms.CheckBox();
            this.txtPayloadMax = new System.Windows.Forms.TextBox();
            this.txtSpeedMax = new System.Windows.Forms.TextBox();
            this.chkSpeedMax = new System.Windows.Forms.CheckBox();
            this.chkSpeedMin = new System.Windows.Forms.CheckBox();
            this.txtSpeedMin = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ddlFreight = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonOK.Location = new System.Drawing.Point(190, 230);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(79, 29);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // dropdownWayType
            // 
            this.dropdownWayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dropdownWayType.FormattingEnabled = true;
            this.dropdownWayType.Items.AddRange(new object[] {
            "Air",
            "Monorail",
            "Road",
            "Sea",
            "Track",
            "Tram"});
            this.dropdownWayType.Location = new System.Drawing.Point(42, 44);
            this.dropdownWayType.Name = "dropdownWayType";
            this.dropdownWayType.Size = new System.Drawing.Size(140, 21);
            this.dropdownWayType.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "WayType";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(231, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Powered";
            // 
            // dropdownPowered
            // 
            this.dropdownPowered.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dropdownPowered.FormattingEnabled = true;
            this.dropdownPowered.Items.AddRange(new object[] {
            "All",
            "Only Powered",
            "Only Unpowered"});
            this.dropdownPowered.Location = new System.Drawing.Point(234, 44);
            this.dropdownPowered.Name = "dropdownPowered";
            this.dropdownPowered.Size = new System.Drawing.Size(140, 21);
            this.dropdownPowered.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(39, 127);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Payload";
            // 
            // txtPayloadMin
            // 
            this.txtPayloadMin.Location = new System.Drawing.Point(97, 145);
            this.txtPayloadMin.Name = "txtPayloadMin";
            this.txtPayloadMin.Size = new System.Drawing.Size(85, 20);
            this.txtPayloadMin.TabIndex = 7;
            // 
            // chkPayloadMin
            // 
            this.chkPayloadMin.AutoSize = true;
            this.chkPayloadMin.Location = new System.Drawing.Point(42, 147);
            this.chkPayloadMin.Name = "chkPayloadMin";
            this.chkPayloadMin.Size = new System.Drawing.Size(49, 17);
            this.chkPayloadMin.TabIndex = 8;
            this.chkPayloadMin.Text = "Min.:";
            this.chkPayloadMin.UseVisualStyleBackColor = true;
            // 
            // chkPayloadMax
            // 
            this.chkPayloadMax.AutoSize = true;
            this.chkPayloadMax.Location = new System.Drawing.Point(42, 181);
            this.chkPayloadMax.Name = "chkPayloadMax";
            this.chkPayloadMax.Size = new System.Drawing.Size(52, 17);
            this.chkPayloadMax.TabIndex = 9;
            this.chkPayloadMax.Text = "Max.:";
            this.chkPayloadMax.UseVisualStyleBackColor = true;
            // 
            // txtPayloadMax
            // 
            this.txtPayloadMax.Location = new System.Drawing.Point(97, 179);
            this.txtPayloadMax.Name = "txtPayloadMax";
            this.txtPayloadMax.Size = new System.Drawing.Size(85, 20);
            this.txtPayloadMax.TabIndex = 10;
            // 
            // txtSpeedMax
            // 
            this.txtSpeedMax.Location = new System.Drawing.Point(289, 178);
            this.txtSpeedMax.Name = "txtSpeedMax";
            this.txtSpeedMax.Size = new System.Drawing.Size(85, 20);
            this.txtSpeedMax.TabIndex = 14;
            // 
            // chkSpeedMax
            // 
            this.chkSpeedMax.AutoSize = true;
            this.chkSpeedMax.Location = new System.Drawing.Point(234, 180);
            this.chkSpeedMax.Name = "chkSpeedMax";
            this.chkSpeedMax.Size = new System.Drawing.Size(52, 17);
            this.chkSpeedMax.TabIndex = 13;
            this.chkSpeedMax.Text = "Max.:";
            this.chkSpeedMax.UseVisualStyleBackColor = true;
            // 
            // chkSpeedMin
            // 
            this.chkSpeedMin.AutoSize = true;
            this.chkSpeedMin.Location = new System.Drawing.Point(234, 146);
            this.chkSpeedMin.Name = "chkSpeedMin";
            this.chkSpeedMin.Size = new System.Drawing.Size(49, 17);
            this.chkSpeedMin.TabIndex = 12;
            this.chkSpeedMin.Text = "Min.:";
            this.chkSpeedMin.UseVisualStyleBackColor = true;
            // 
            // txtSpeedMin
            // 
            this.txtSpeedMin.Location = new System.Drawing.Point(289, 144);
            this.txtSpeedMin.Name = "txtSpeedMin";
            this.txtSpeedMin.Size = new System.Drawing.Size(85, 20);
            this.txtSpeedMin.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(231, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Speed";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(39, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Freight";
            // 
            // ddlFreight
            // 
            this.ddlFreight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlFreight.FormattingEnabled = true;
            this.ddlFreight.Items.AddRange(new object[] {
            "Air",
            "Monorail",
            "Road",
            "Sea",
            "Track",
            "Tram"});
            this.ddlFreight.Location = new System.Drawing.Point(42, 93);
            this.ddlFreight.Name = "ddlFreight";
            this.ddlFreight.Size = new System.Drawing.Size(140, 21);
            this.ddlFreight.TabIndex = 15;
            // 
            // FormFilterDats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 271);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ddlFreight);
            this.Controls.Add(this.txtSpeedMax);
            this.Controls.Add(this.chkSpeedMax);
            this.Controls.Add(this.chkSpeedMin);
            this.Controls.Add(this.txtSpeedMin);
            this.Controls.Add(this.txtPayloadMax);
            this.Controls.Add(this.chkPayloadMax);
            this.Controls.Add(this.chkPayloadMin);
            this.Controls.Add(this.txtPayloadMin);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dropdownPowered);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dropdownWayType);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFilterDats";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DAT Filter";
            this.Load += new System.EventHandler(this.FormFilterDats_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ComboBox dropdownWayType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox dropdownPowered;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPayloadMin;
        private System.Windows.Forms.CheckBox chkPayloadMin;
        private System.Windows.Forms.CheckBox chkPayloadMax;
        private System.Windows.Forms.TextBox txtPayloadMax;
        private System.Windows.Forms.TextBox txtSpeedMax;
        private System.Windows.Forms.CheckBox chkSpeedMax;
        private System.Windows.Forms.CheckBox chkSpeedMin;
        private System.Windows.Forms.TextBox txtSpeedMin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox ddlFreight;
    }
}
