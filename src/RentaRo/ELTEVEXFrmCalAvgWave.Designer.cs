namespace RentaRo
{
    partial class ELTEVEXFrmCalAvgWave
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELTEVEXFrmCalAvgWave));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel19 = new System.Windows.Forms.Panel();
            this.pnlWave15 = new System.Windows.Forms.Panel();
            this.checkBox34 = new System.Windows.Forms.CheckBox();
            this.pnlWave14 = new System.Windows.Forms.Panel();
            this.checkBox35 = new System.Windows.Forms.CheckBox();
            this.pnlWave13 = new System.Windows.Forms.Panel();
            this.checkBox36 = new System.Windows.Forms.CheckBox();
            this.pnlWave12 = new System.Windows.Forms.Panel();
            this.checkBox25 = new System.Windows.Forms.CheckBox();
            this.pnlWave11 = new System.Windows.Forms.Panel();
            this.checkBox26 = new System.Windows.Forms.CheckBox();
            this.pnlWave10 = new System.Windows.Forms.Panel();
            this.checkBox27 = new System.Windows.Forms.CheckBox();
            this.pnlWave9 = new System.Windows.Forms.Panel();
            this.checkBox28 = new System.Windows.Forms.CheckBox();
            this.pnlWave8 = new System.Windows.Forms.Panel();
            this.checkBox29 = new System.Windows.Forms.CheckBox();
            this.pnlWave7 = new System.Windows.Forms.Panel();
            this.checkBox30 = new System.Windows.Forms.CheckBox();
            this.pnlWave6 = new System.Windows.Forms.Panel();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.pnlWave5 = new System.Windows.Forms.Panel();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.pnlWave4 = new System.Windows.Forms.Panel();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.pnlWave3 = new System.Windows.Forms.Panel();
            this.checkBox22 = new System.Windows.Forms.CheckBox();
            this.pnlWave2 = new System.Windows.Forms.Panel();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.pnlWave1 = new System.Windows.Forms.Panel();
            this.checkBox24 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel19.SuspendLayout();
            this.pnlWave15.SuspendLayout();
            this.pnlWave14.SuspendLayout();
            this.pnlWave13.SuspendLayout();
            this.pnlWave12.SuspendLayout();
            this.pnlWave11.SuspendLayout();
            this.pnlWave10.SuspendLayout();
            this.pnlWave9.SuspendLayout();
            this.pnlWave8.SuspendLayout();
            this.pnlWave7.SuspendLayout();
            this.pnlWave6.SuspendLayout();
            this.pnlWave5.SuspendLayout();
            this.pnlWave4.SuspendLayout();
            this.pnlWave3.SuspendLayout();
            this.pnlWave2.SuspendLayout();
            this.pnlWave1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.pnlWave15);
            this.panel19.Controls.Add(this.pnlWave14);
            this.panel19.Controls.Add(this.pnlWave13);
            this.panel19.Controls.Add(this.pnlWave12);
            this.panel19.Controls.Add(this.pnlWave11);
            this.panel19.Controls.Add(this.pnlWave10);
            this.panel19.Controls.Add(this.pnlWave9);
            this.panel19.Controls.Add(this.pnlWave8);
            this.panel19.Controls.Add(this.pnlWave7);
            this.panel19.Controls.Add(this.pnlWave6);
            this.panel19.Controls.Add(this.pnlWave5);
            this.panel19.Controls.Add(this.pnlWave4);
            this.panel19.Controls.Add(this.pnlWave3);
            this.panel19.Controls.Add(this.pnlWave2);
            this.panel19.Controls.Add(this.pnlWave1);
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.Name = "panel19";
            // 
            // pnlWave15
            // 
            this.pnlWave15.BackColor = System.Drawing.Color.White;
            this.pnlWave15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWave15.Controls.Add(this.checkBox34);
            resources.ApplyResources(this.pnlWave15, "pnlWave15");
            this.pnlWave15.Name = "pnlWave15";
            this.pnlWave15.Click += new System.EventHandler(this.panel_Click);
            // 
            // checkBox34
            // 
            resources.ApplyResources(this.checkBox34, "checkBox34");
            this.checkBox34.BackColor = System.Drawing.Color.Transparent;
            this.checkBox34.Name = "checkBox34";
            this.checkBox34.UseVisualStyleBackColor = false;
            // 
            // pnlWave14
            // 
            this.pnlWave14.BackColor = System.Drawing.Color.White;
            this.pnlWave14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWave14.Controls.Add(this.checkBox35);
            resources.ApplyResources(this.pnlWave14, "pnlWave14");
            this.pnlWave14.Name = "pnlWave14";
            this.pnlWave14.Click += new System.EventHandler(this.panel_Click);
            // 
            // checkBox35
            // 
            resources.ApplyResources(this.checkBox35, "checkBox35");
            this.checkBox35.BackColor = System.Drawing.Color.Transparent;
            this.checkBox35.Name = "checkBox35";
            this.checkBox35.UseVisualStyleBackColor = false;
            // 
            // pnlWave13
            // 
            this.pnlWave13.BackColor = System.Drawing.Color.White;
            this.pnlWave13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWave13.Controls.Add(this.checkBox36);
            resources.ApplyResources(this.pnlWave13, "pnlWave13");
            this.pnlWave13.Name = "pnlWave13";
            this.pnlWave13.Click += new System.EventHandler(this.panel_Click);
            // 
            // checkBox36
            // 
            resources.ApplyResources(this.checkBox36, "checkBox36");
            this.checkBox36.BackColor = System.Drawing.Color.Transparent;
            this.checkBox36.Name = "checkBox36";
            this.checkBox36.UseVisualStyleBackColor = false;
            // 
            // pnlWave12
            // 
            this.pnlWave12.BackColor = System.Drawing.Color.White;
            this.pnlWave12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWave12.Controls.Add(this.checkBox25);
            resources.ApplyResources(this.pnlWave12, "pnlWave12");
            this.pnlWave12.Name = "pnlWave12";
            this.pnlWave12.Click += new System.EventHandler(this.panel_Click);
            // 
            // checkBox25
            // 
            resources.ApplyResources(this.checkBox25, "checkBox25");
            this.checkBox25.BackColor = System.Drawing.Color.Transparent;
            this.checkBox25.Name = "checkBox25";
            this.checkBox25.UseVisualStyleBackColor = false;
            // 
            // pnlWave11
            // 
            this.pnlWave11.BackColor = System.Drawing.Color.White;
            this.pnlWave11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWave11.Controls.Add(this.checkBox26);
            resources.ApplyResources(this.pnlWave11, "pnlWave11");
            this.pnlWave11.Name = "pnlWave11";
            this.pnlWave11.Click += new System.EventHandler(this.panel_Click);
            // 
            // checkBox26
            // 
            resources.ApplyResources(this.checkBox26, "checkBox26");
            this.checkBox26.BackColor = System.Drawing.Color.Transparent;
            this.checkBox26.Name = "checkBox26";
            this.checkBox26.UseVisualStyleBackColor = false;
            // 
            // pnlWave10
            // 
            this.pnlWave10.BackColor = System.Drawing.Color.White;
            this.pnlWave10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWave10.Controls.Add(this.checkBox27);
            resources.ApplyResources(this.pnlWave10, "pnlWave10");
            this.pnlWave10.Name = "pnlWave10";
            this.pnlWave10.Click += new System.EventHandler(this.panel_Click);
            // 
            // checkBox27
            // 
            resources.ApplyResources(this.checkBox27, "checkBox27");
            this.checkBox27.BackColor = System.Drawing.Color.Transparent;
            this.checkBox27.Name = "checkBox27";
            this.checkBox27.UseVisualStyleBackColor = false;
            // 
            // pnlWave9
            // 
            this.pnlWave9.BackColor = System.Drawing.Color.White;
            this.pnlWave9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWave9.Controls.Add(this.checkBox28);
            resources.ApplyResources(this.pnlWave9, "pnlWave9");
            this.pnlWave9.Name = "pnlWave9";
            this.pnlWave9.Click += new System.EventHandler(this.panel_Click);
            // 
            // checkBox28
            // 
            resources.ApplyResources(this.checkBox28, "checkBox28");
            this.checkBox28.BackColor = System.Drawing.Color.Transparent;
            this.checkBox28.Name = "checkBox28";
            this.checkBox28.UseVisualStyleBackColor = false;
            // 
            // pnlWave8
            // 
            this.pnlWave8.BackColor = System.Drawing.Color.White;
            this.pnlWave8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWave8.Controls.Add(this.checkBox29);
            resources.ApplyResources(this.pnlWave8, "pnlWave8");
            this.pnlWave8.Name = "pnlWave8";
            this.pnlWave8.Click += new System.EventHandler(this.panel_Click);
            // 
            // checkBox29
            // 
            resources.ApplyResources(this.checkBox29, "checkBox29");
            this.checkBox29.BackColor = System.Drawing.Color.Transparent;
            this.checkBox29.Name = "checkBox29";
            this.checkBox29.UseVisualStyleBackColor = false;
            // 
            // pnlWave7
            // 
            this.pnlWave7.BackColor = System.Drawing.Color.White;
            this.pnlWave7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWave7.Controls.Add(this.checkBox30);
            resources.ApplyResources(this.pnlWave7, "pnlWave7");
            this.pnlWave7.Name = "pnlWave7";
            this.pnlWave7.Click += new System.EventHandler(this.panel_Click);
            // 
            // checkBox30
            // 
            resources.ApplyResources(this.checkBox30, "checkBox30");
            this.checkBox30.BackColor = System.Drawing.Color.Transparent;
            this.checkBox30.Name = "checkBox30";
            this.checkBox30.UseVisualStyleBackColor = false;
            // 
            // pnlWave6
            // 
            this.pnlWave6.BackColor = System.Drawing.Color.White;
            this.pnlWave6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWave6.Controls.Add(this.checkBox19);
            resources.ApplyResources(this.pnlWave6, "pnlWave6");
            this.pnlWave6.Name = "pnlWave6";
            this.pnlWave6.Click += new System.EventHandler(this.panel_Click);
            // 
            // checkBox19
            // 
            resources.ApplyResources(this.checkBox19, "checkBox19");
            this.checkBox19.BackColor = System.Drawing.Color.Transparent;
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.UseVisualStyleBackColor = false;
            // 
            // pnlWave5
            // 
            this.pnlWave5.BackColor = System.Drawing.Color.White;
            this.pnlWave5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWave5.Controls.Add(this.checkBox20);
            resources.ApplyResources(this.pnlWave5, "pnlWave5");
            this.pnlWave5.Name = "pnlWave5";
            this.pnlWave5.Click += new System.EventHandler(this.panel_Click);
            // 
            // checkBox20
            // 
            resources.ApplyResources(this.checkBox20, "checkBox20");
            this.checkBox20.BackColor = System.Drawing.Color.Transparent;
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.UseVisualStyleBackColor = false;
            // 
            // pnlWave4
            // 
            this.pnlWave4.BackColor = System.Drawing.Color.White;
            this.pnlWave4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWave4.Controls.Add(this.checkBox21);
            resources.ApplyResources(this.pnlWave4, "pnlWave4");
            this.pnlWave4.Name = "pnlWave4";
            this.pnlWave4.Click += new System.EventHandler(this.panel_Click);
            // 
            // checkBox21
            // 
            resources.ApplyResources(this.checkBox21, "checkBox21");
            this.checkBox21.BackColor = System.Drawing.Color.Transparent;
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.UseVisualStyleBackColor = false;
            // 
            // pnlWave3
            // 
            this.pnlWave3.BackColor = System.Drawing.Color.White;
            this.pnlWave3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWave3.Controls.Add(this.checkBox22);
            resources.ApplyResources(this.pnlWave3, "pnlWave3");
            this.pnlWave3.Name = "pnlWave3";
            this.pnlWave3.Click += new System.EventHandler(this.panel_Click);
            // 
            // checkBox22
            // 
            resources.ApplyResources(this.checkBox22, "checkBox22");
            this.checkBox22.BackColor = System.Drawing.Color.Transparent;
            this.checkBox22.Name = "checkBox22";
            this.checkBox22.UseVisualStyleBackColor = false;
            // 
            // pnlWave2
            // 
            this.pnlWave2.BackColor = System.Drawing.Color.White;
            this.pnlWave2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWave2.Controls.Add(this.checkBox23);
            resources.ApplyResources(this.pnlWave2, "pnlWave2");
            this.pnlWave2.Name = "pnlWave2";
            this.pnlWave2.Click += new System.EventHandler(this.panel_Click);
            // 
            // checkBox23
            // 
            resources.ApplyResources(this.checkBox23, "checkBox23");
            this.checkBox23.BackColor = System.Drawing.Color.Transparent;
            this.checkBox23.Name = "checkBox23";
            this.checkBox23.UseVisualStyleBackColor = false;
            // 
            // pnlWave1
            // 
            this.pnlWave1.BackColor = System.Drawing.Color.White;
            this.pnlWave1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWave1.Controls.Add(this.checkBox24);
            resources.ApplyResources(this.pnlWave1, "pnlWave1");
            this.pnlWave1.Name = "pnlWave1";
            this.pnlWave1.Click += new System.EventHandler(this.panel_Click);
            // 
            // checkBox24
            // 
            resources.ApplyResources(this.checkBox24, "checkBox24");
            this.checkBox24.BackColor = System.Drawing.Color.Transparent;
            this.checkBox24.Name = "checkBox24";
            this.checkBox24.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ELTEVEXFrmCalAvgWave
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel19);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ELTEVEXFrmCalAvgWave";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel19.ResumeLayout(false);
            this.pnlWave15.ResumeLayout(false);
            this.pnlWave15.PerformLayout();
            this.pnlWave14.ResumeLayout(false);
            this.pnlWave14.PerformLayout();
            this.pnlWave13.ResumeLayout(false);
            this.pnlWave13.PerformLayout();
            this.pnlWave12.ResumeLayout(false);
            this.pnlWave12.PerformLayout();
            this.pnlWave11.ResumeLayout(false);
            this.pnlWave11.PerformLayout();
            this.pnlWave10.ResumeLayout(false);
            this.pnlWave10.PerformLayout();
            this.pnlWave9.ResumeLayout(false);
            this.pnlWave9.PerformLayout();
            this.pnlWave8.ResumeLayout(false);
            this.pnlWave8.PerformLayout();
            this.pnlWave7.ResumeLayout(false);
            this.pnlWave7.PerformLayout();
            this.pnlWave6.ResumeLayout(false);
            this.pnlWave6.PerformLayout();
            this.pnlWave5.ResumeLayout(false);
            this.pnlWave5.PerformLayout();
            this.pnlWave4.ResumeLayout(false);
            this.pnlWave4.PerformLayout();
            this.pnlWave3.ResumeLayout(false);
            this.pnlWave3.PerformLayout();
            this.pnlWave2.ResumeLayout(false);
            this.pnlWave2.PerformLayout();
            this.pnlWave1.ResumeLayout(false);
            this.pnlWave1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

		private VeldaDex.PIT.CPITAnalyseLog _analyseLog;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel pnlWave15;
        private System.Windows.Forms.CheckBox checkBox34;
        private System.Windows.Forms.Panel pnlWave14;
        private System.Windows.Forms.CheckBox checkBox35;
        private System.Windows.Forms.Panel pnlWave13;
        private System.Windows.Forms.CheckBox checkBox36;
        private System.Windows.Forms.Panel pnlWave12;
        private System.Windows.Forms.CheckBox checkBox25;
        private System.Windows.Forms.Panel pnlWave11;
        private System.Windows.Forms.CheckBox checkBox26;
        private System.Windows.Forms.Panel pnlWave10;
        private System.Windows.Forms.CheckBox checkBox27;
        private System.Windows.Forms.Panel pnlWave9;
        private System.Windows.Forms.CheckBox checkBox28;
        private System.Windows.Forms.Panel pnlWave8;
        private System.Windows.Forms.CheckBox checkBox29;
        private System.Windows.Forms.Panel pnlWave7;
        private System.Windows.Forms.CheckBox checkBox30;
        private System.Windows.Forms.Panel pnlWave6;
        private System.Windows.Forms.CheckBox checkBox19;
        private System.Windows.Forms.Panel pnlWave5;
        private System.Windows.Forms.CheckBox checkBox20;
        private System.Windows.Forms.Panel pnlWave4;
        private System.Windows.Forms.CheckBox checkBox21;
        private System.Windows.Forms.Panel pnlWave3;
        private System.Windows.Forms.CheckBox checkBox22;
        private System.Windows.Forms.Panel pnlWave2;
        private System.Windows.Forms.CheckBox checkBox23;
        private System.Windows.Forms.Panel pnlWave1;
        private System.Windows.Forms.CheckBox checkBox24;
        private System.Windows.Forms.Panel panel1;

    }
}
