/*
 * Dialog that collects a custom report field as a name plus a fixed value, which the caller reads
 * through FieldName and FieldValue after OK. Both are trimmed on each read, and OK is refused
 * while the name is blank.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RentaRo
{
    /// <summary>
    /// 自定义字段：输入字段名称和固定的字段内容
    /// </summary>
    public partial class ELTEVEXFrmReportField : Form
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ELTEVEXFrmReportField()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName
        {
            get { return txtFieldName.Text.Trim(); }
        }

        /// <summary>
        /// 字段内容
        /// </summary>
        public string FieldValue
        {
            get { return txtFieldValue.Text.Trim(); }
        }

        /// <summary>
        /// 确定：字段名称不能为空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Because the trimmed name is tested, input of only spaces counts as empty; the status
            // label turns red and focus returns to the name box.
            if (FieldName == "")
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Properties.Resources.String185;
                txtFieldName.Focus();
                return;
            }
            // An empty FieldValue is still accepted.
            DialogResult = DialogResult.OK;
        }
    }
}
