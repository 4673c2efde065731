/*
 * Asks for a new layout file name without extension. FileName returns the trimmed text. OK accepts
 * it only when it is non-empty and contains no character invalid in file names; otherwise a red
 * message appears and the dialog stays open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RentaRo
{
    /// <summary>
    /// 布局重命名：输入新的布局文件名称(不含扩展名)
    /// </summary>
    public partial class ELTEVEXFrmRename : Form
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ELTEVEXFrmRename()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 输入的文件名称
        /// </summary>
        public string FileName
        {
            get { return txtFileName.Text.Trim(); }
        }

        /// <summary>
        /// 确定返回 OK；名称为空或含有文件名不允许的字符时留在对话框并提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Because FileName is trimmed, an all-space entry counts as empty.
            if (FileName == "" || FileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Properties.Resources.String184;
                txtFileName.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
