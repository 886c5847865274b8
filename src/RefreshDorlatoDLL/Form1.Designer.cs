namespace RefreshDorlatoDLL
{
    partial class Form1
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
            this.button_go = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBox_NBCOMM_clean = new System.Windows.Forms.CheckBox();
            this.checkBox_NBCOMM_reg = new System.Windows.Forms.CheckBox();
            this.checkBox_NBCOMMcls_reg = new System.Windows.Forms.CheckBox();
            this.checkBox_NBCOMMcls_clean = new System.Windows.Forms.CheckBox();
            this.checkBox_MouseScroll_reg = new System.Windows.Forms.CheckBox();
            this.checkBox_MouseScroll_clean = new System.Windows.Forms.CheckBox();
            this.checkBox_PPCrem_reg = new System.Windows.Forms.CheckBox();
            this.checkBox_PPCrem_clean = new System.Windows.Forms.CheckBox();
            this.checkBox_UDMM_reg = new System.Windows.Forms.CheckBox();
            this.checkBox_UDMM_clean = new System.Windows.Forms.CheckBox();
            this.checkBox_SOAP_reg = new System.Windows.Forms.CheckBox();
            this.checkBox_SOAP_clean = new System.Windows.Forms.CheckBox();
            this.textBox_info = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonDef = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_go
            // 
            this.button_go.Location = new System.Drawing.Point(18, 237);
            this.button_go.Name = "button_go";
            this.button_go.Size = new System.Drawing.Size(116, 27);
            this.button_go.TabIndex = 6;
            this.button_go.Text = "Apply";
            this.button_go.UseVisualStyleBackColor = true;
            this.button_go.Click += new System.EventHandler(this.button_go_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "NBCOMM";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "NBCOMM .NET";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Mouse Scroll";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "PPC remote";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 138);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "USB-DMM";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "SOAP";
            // 
            // checkBox_NBCOMM_clean
            // 
            this.checkBox_NBCOMM_clean.AutoSize = true;
            this.checkBox_NBCOMM_clean.Location = new System.Drawing.Point(131, 47);
            this.checkBox_NBCOMM_clean.Name = "checkBox_NBCOMM_clean";
            this.checkBox_NBCOMM_clean.Size = new System.Drawing.Size(52, 17);
            this.checkBox_NBCOMM_clean.TabIndex = 8;
            this.checkBox_NBCOMM_clean.Text = "clean";
            this.checkBox_NBCOMM_clean.UseVisualStyleBackColor = true;
            // 
            // checkBox_NBCOMM_reg
            // 
            this.checkBox_NBCOMM_reg.AutoSize = true;
            this.checkBox_NBCOMM_reg.Location = new System.Drawing.Point(223, 47);
            this.checkBox_NBCOMM_reg.Name = "checkBox_NBCOMM_reg";
            this.checkBox_NBCOMM_reg.Size = new System.Drawing.Size(60, 17);
            this.checkBox_NBCOMM_reg.TabIndex = 8;
            this.checkBox_NBCOMM_reg.Text = "register";
            this.checkBox_NBCOMM_reg.UseVisualStyleBackColor = true;
            // 
            // checkBox_NBCOMMcls_reg
            // 
            this.checkBox_NBCOMMcls_reg.AutoSize = true;
            this.checkBox_NBCOMMcls_reg.Location = new System.Drawing.Point(223, 70);
            this.checkBox_NBCOMMcls_reg.Name = "checkBox_NBCOMMcls_reg";
            this.checkBox_NBCOMMcls_reg.Size = new System.Drawing.Size(60, 17);
            this.checkBox_NBCOMMcls_reg.TabIndex = 10;
            this.checkBox_NBCOMMcls_reg.Text = "register";
            this.checkBox_NBCOMMcls_reg.UseVisualStyleBackColor = true;
            // 
            // checkBox_NBCOMMcls_clean
            // 
            this.checkBox_NBCOMMcls_clean.AutoSize = true;
            this.checkBox_NBCOMMcls_clean.Location = new System.Drawing.Point(131, 70);
            this.checkBox_NBCOMMcls_clean.Name = "checkBox_NBCOMMcls_clean";
            this.checkBox_NBCOMMcls_clean.Size = new System.Drawing.Size(52, 17);
            this.checkBox_NBCOMMcls_clean.TabIndex = 9;
            this.checkBox_NBCOMMcls_clean.Text = "clean";
            this.checkBox_NBCOMMcls_clean.UseVisualStyleBackColor = true;
            // 
            // checkBox_MouseScroll_reg
            // 
            this.checkBox_MouseScroll_reg.AutoSize = true;
            this.checkBox_MouseScroll_reg.Location = new System.Drawing.Point(223, 92);
            this.checkBox_MouseScroll_reg.Name = "checkBox_MouseScroll_reg";
            this.checkBox_MouseScroll_reg.Size = new System.Drawing.Size(60, 17);
            this.checkBox_MouseScroll_reg.TabIndex = 12;
            this.checkBox_MouseScroll_reg.Text = "register";
            this.checkBox_MouseScroll_reg.UseVisualStyleBackColor = true;
            // 
            // checkBox_MouseScroll_clean
            // 
            this.checkBox_MouseScroll_clean.AutoSize = true;
            this.checkBox_MouseScroll_clean.Location = new System.Drawing.Point(131, 92);
            this.checkBox_MouseScroll_clean.Name = "checkBox_MouseScroll_clean";
            this.checkBox_MouseScroll_clean.Size = new System.Drawing.Size(52, 17);
            this.checkBox_MouseScroll_clean.TabIndex = 11;
            this.checkBox_MouseScroll_clean.Text = "clean";
            this.checkBox_MouseScroll_clean.UseVisualStyleBackColor = true;
            // 
            // checkBox_PPCrem_reg
            // 
            this.checkBox_PPCrem_reg.AutoSize = true;
            this.checkBox_PPCrem_reg.Location = new System.Drawing.Point(223, 115);
            this.checkBox_PPCrem_reg.Name = "checkBox_PPCrem_reg";
            this.checkBox_PPCrem_reg.Size = new System.Drawing.Size(60, 17);
            this.checkBox_PPCrem_reg.TabIndex = 14;
            this.checkBox_PPCrem_reg.Text = "register";
            this.checkBox_PPCrem_reg.UseVisualStyleBackColor = true;
            // 
            // checkBox_PPCrem_clean
            // 
            this.checkBox_PPCrem_clean.AutoSize = true;
            this.checkBox_PPCrem_clean.Location = new System.Drawing.Point(131, 115);
            this.checkBox_PPCrem_clean.Name = "checkBox_PPCrem_clean";
            this.checkBox_PPCrem_clean.Size = new System.Drawing.Size(52, 17);
            this.checkBox_PPCrem_clean.TabIndex = 13;
            this.checkBox_PPCrem_clean.Text = "clean";
            this.checkBox_PPCrem_clean.UseVisualStyleBackColor = true;
            // 
            // checkBox_UDMM_reg
            // 
            this.checkBox_UDMM_reg.AutoSize = true;
            this.checkBox_UDMM_reg.Location = new System.Drawing.Point(223, 137);
            this.checkBox_UDMM_reg.Name = "checkBox_UDMM_reg";
            this.checkBox_UDMM_reg.Size = new System.Drawing.Size(60, 17);
            this.checkBox_UDMM_reg.TabIndex = 16;
            this.checkBox_UDMM_reg.Text = "register";
            this.checkBox_UDMM_reg.UseVisualStyleBackColor = true;
            // 
            // checkBox_UDMM_clean
            // 
            this.checkBox_UDMM_clean.AutoSize = true;
            this.checkBox_UDMM_clean.Location = new System.Drawing.Point(131, 137);
            this.checkBox_UDMM_clean.Name = "checkBox_UDMM_clean";
            this.checkBox_UDMM_clean.Size = new System.Drawing.Size(52, 17);
            this.checkBox_UDMM_clean.TabIndex = 15;
            this.checkBox_UDMM_clean.Text = "clean";
            this.checkBox_UDMM_clean.UseVisualStyleBackColor = true;
            // 
            // checkBox_SOAP_reg
            // 
            this.checkBox_SOAP_reg.AutoSize = true;
            this.checkBox_SOAP_reg.Location = new System.Drawing.Point(223, 161);
            this.checkBox_SOAP_reg.Name = "checkBox_SOAP_reg";
            this.checkBox_SOAP_reg.Size = new System.Drawing.Size(60, 17);
            this.checkBox_SOAP_reg.TabIndex = 18;
            this.checkBox_SOAP_reg.Text = "register";
            this.checkBox_SOAP_reg.UseVisualStyleBackColor = true;
            // 
            // checkBox_SOAP_clean
            // 
            this.checkBox_SOAP_clean.AutoSize = true;
            this.checkBox_SOAP_clean.Location = new System.Drawing.Point(131, 161);
            this.checkBox_SOAP_clean.Name = "checkBox_SOAP_clean";
            this.checkBox_SOAP_clean.Size = new System.Drawing.Size(52, 17);
            this.checkBox_SOAP_clean.TabIndex = 17;
            this.checkBox_SOAP_clean.Text = "clean";
            this.checkBox_SOAP_clean.UseVisualStyleBackColor = true;
            // 
            // textBox_info
            // 
            this.textBox_info.Location = new System.Drawing.Point(330, 44);
            this.textBox_info.Multiline = true;
            this.textBox_info.Name = "textBox_info";
            this.textBox_info.ReadOnly = true;
            this.textBox_info.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_info.Size = new System.Drawing.Size(461, 220);
            this.textBox_info.TabIndex = 19;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(151, 237);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(116, 27);
            this.buttonCancel.TabIndex = 20;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonDef
            // 
            this.buttonDef.Location = new System.Drawing.Point(151, 187);
            this.buttonDef.Name = "buttonDef";
            this.buttonDef.Size = new System.Drawing.Size(116, 27);
            this.buttonDef.TabIndex = 21;
            this.buttonDef.Text = "Set defaults";
            this.buttonDef.UseVisualStyleBackColor = true;
            this.buttonDef.Click += new System.EventHandler(this.buttonDef_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(18, 187);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(116, 27);
            this.buttonClear.TabIndex = 22;
            this.buttonClear.Text = "Clear all";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(327, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "Progress info:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(189, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(121, 31);
            this.label8.TabIndex = 24;
            this.label8.Text = "*.DLL presence is required for registering";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(666, 16);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(125, 23);
            this.buttonCopy.TabIndex = 25;
            this.buttonCopy.Text = "Copy text to clipboard";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 285);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonDef);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.textBox_info);
            this.Controls.Add(this.checkBox_SOAP_reg);
            this.Controls.Add(this.checkBox_SOAP_clean);
            this.Controls.Add(this.checkBox_UDMM_reg);
            this.Controls.Add(this.checkBox_UDMM_clean);
            this.Controls.Add(this.checkBox_PPCrem_reg);
            this.Controls.Add(this.checkBox_PPCrem_clean);
            this.Controls.Add(this.checkBox_MouseScroll_reg);
            this.Controls.Add(this.checkBox_MouseScroll_clean);
            this.Controls.Add(this.checkBox_NBCOMMcls_reg);
            this.Controls.Add(this.checkBox_NBCOMMcls_clean);
            this.Controls.Add(this.checkBox_NBCOMM_reg);
            this.Controls.Add(this.checkBox_NBCOMM_clean);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_go);
            this.Name = "Form1";
            this.Text = "Refresh DLLs in system registry";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_go;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBox_NBCOMM_clean;
        private System.Windows.Forms.CheckBox checkBox_NBCOMM_reg;
        private System.Windows.Forms.CheckBox checkBox_NBCOMMcls_reg;
        private System.Windows.Forms.CheckBox checkBox_NBCOMMcls_clean;
        private System.Windows.Forms.CheckBox checkBox_MouseScroll_reg;
        private System.Windows.Forms.CheckBox checkBox_MouseScroll_clean;
        private System.Windows.Forms.CheckBox checkBox_PPCrem_reg;
        private System.Windows.Forms.CheckBox checkBox_PPCrem_clean;
        private System.Windows.Forms.CheckBox checkBox_UDMM_reg;
        private System.Windows.Forms.CheckBox checkBox_UDMM_clean;
        private System.Windows.Forms.CheckBox checkBox_SOAP_reg;
        private System.Windows.Forms.CheckBox checkBox_SOAP_clean;
        private System.Windows.Forms.TextBox textBox_info;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonDef;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button buttonCopy;
    }
}
