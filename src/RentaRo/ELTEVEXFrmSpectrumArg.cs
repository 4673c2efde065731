/*
 * A small modal dialog that edits one integer: the caller passes the current value to the
 * constructor, shows the dialog, and after OK reads FreqRefineIndex, which is then never 0. Key
 * filtering keeps the text box to integer input.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RentaRo
{
    public class ELTEVEXFrmSpectrumArg : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnExit;

        private int freqRefineIndex = 1;

        public int FreqRefineIndex
        {
            get
            {
                return freqRefineIndex;
            }
            // Keeps the text box and the field in step; the constructor and the OK handler both go
            // through this setter.
            set
            {
                this.txtValue.Text = value.ToString();
                this.freqRefineIndex = value;
            }
        }

        public ELTEVEXFrmSpectrumArg(int freqRefineIndex)
        {
            InitializeComponent();

            this.FreqRefineIndex = freqRefineIndex;
            this.txtValue.Text = freqRefineIndex.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // TryParse writes straight into the field and leaves 0 on failure, as for an empty
            // box. The next line turns 0 into 1, and the setter writes that value back to the box.
            int.TryParse(this.txtValue.Text, out freqRefineIndex);
            this.FreqRefineIndex = this.FreqRefineIndex == 0 ? 1 : this.FreqRefineIndex;
            this.DialogResult = DialogResult.OK;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        private void txtInt32_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox sen = (TextBox)sender;
            // A space is suppressed, and a minus is let through only as the first character.
            if (e.KeyChar == (char)32)
                e.KeyChar = (char)0;
            if (e.KeyChar == '-' && sen.Text.Length == 0)
                return;
            // A printable key is tested as if appended to the current text. For example, "12" plus
            // 'a' fails int.Parse and the key is dropped. Control keys such as Backspace pass
            // unchecked.
            if (e.KeyChar > 32 || e.KeyChar == '.')
            {
                try
                {
                    int.Parse(sen.Text + e.KeyChar.ToString());
                }
                catch
                {
                    e.KeyChar = (char)0;
                }
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELTEVEXFrmSpectrumArg));
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.Name = "txtValue";
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt32_KeyPress);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ELTEVEXFrmSpectrumArg
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ELTEVEXFrmSpectrumArg";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
