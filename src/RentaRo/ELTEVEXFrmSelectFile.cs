/*
 * Dialog used both to search the caller's pile list and to rename one of its files. A curIndex of
 * -1 searches by pile number and selects the match; a non-negative index renames that item.
 * btnOK_Click chooses findPileFile or renamePileFile by _curIndex. A successful rename updates the
 * list item and its CTagInfo in place and stores the number for GetNewPileNO.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VeldaDex.PIT;

namespace RentaRo
{
    /// <summary>
    /// 桩文件列表的检索和重命名：curIndex 为 -1 时按桩号检索并选中列表中的桩文件，
    /// 否则把列表中该项的桩文件（连同其 .log/.logx 分析记录）改名为新桩号
    /// </summary>
    public partial class ELTEVEXFrmSelectFile : Form
    {
        /// <summary>
        /// This is the caller's own list, so items and their Tag objects are read and changed
        /// directly.
        /// </summary>
        private ListView _pileList;
        private int _curIndex = -1;     // -1:检索模式
        private string _newPileNo = "";

        public ELTEVEXFrmSelectFile(ListView pileList, int curIndex)
        {
            InitializeComponent();

            _pileList = pileList;
            _curIndex = curIndex;

            // 重命名模式：显示当前文件，新桩号默认为原文件名
            if (_curIndex >= 0)
            {
                // Rename mode needs curIndex to be a valid item index, or this lookup throws.
                string fileName = _pileList.Items[_curIndex].Text;
                this.Text = Properties.Resources.String186;
                lblInfo.Text = Properties.Resources.String187 + fileName;
                txtPileNo.Text = Path.GetFileNameWithoutExtension(fileName);
            }
        }

        /// <summary>
        /// 重命名后的新桩号（不含扩展名）
        /// </summary>
        public string GetNewPileNO()
        {
            return _newPileNo;
        }

        #region 函数
        /// <summary>
        /// 在列表中查找桩号，先找完全相同的（不区分大小写），再找包含它的
        /// </summary>
        /// <returns>列表下标，未找到为 -1</returns>
        private int findPileFile(string pileNo)
        {
            // Pass 0 looks for a case-insensitive exact match on the name without extension, and
            // pass 1 for a substring. With items A10.pit then A1.pit, searching "a1" returns A1.
            for (int pass = 0; pass < 2; pass++)
            {
                for (int i = 0; i < _pileList.Items.Count; i++)
                {
                    string name = Path.GetFileNameWithoutExtension(_pileList.Items[i].Text);
                    if (pass == 0 ? string.Equals(name, pileNo, StringComparison.OrdinalIgnoreCase)
                                  : name.IndexOf(pileNo, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 桩文件及其分析记录改名，并更新列表项
        /// </summary>
        private bool renamePileFile(string pileNo)
        {
            // Each item's Tag is taken to be a CTagInfo. The new path keeps the old directory and
            // extension: dir\A1.pit renamed to B2 gives dir\B2.pit.
            ListViewItem item = _pileList.Items[_curIndex];
            CTagInfo tag = item.Tag as CTagInfo;
            string newPath = Path.Combine(Path.GetDirectoryName(tag.PathName), pileNo + Path.GetExtension(tag.PathName));
            // An unchanged path counts as success without touching the disk. The comparison is
            // case-sensitive, so a case-only change still goes to Move.
            if (newPath == tag.PathName)
            {
                return true;
            }

            try
            {
                // 目标文件已存在时 Move 抛出异常，下面显示其信息
                File.Move(tag.PathName, newPath);
                // Analysis records are named by appending to the full pile path, such as
                // A1.pit.log, and move only if present.
                foreach (string logExt in new string[] { ".log", ".logx" })
                {
                    if (File.Exists(tag.PathName + logExt))
                    {
                        File.Move(tag.PathName + logExt, newPath + logExt);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

            // The tag and item text change only after every move has succeed.
            tag.PathName = newPath;
            tag.FileName = pileNo;
            item.Text = Path.GetFileName(newPath);
            return true;
        }
        #endregion

        #region 事件
        private void btnOK_Click(object sender, EventArgs e)
        {
            string pileNo = txtPileNo.Text.Trim();
            // Empty input leaves the dialog open without a message.
            if (pileNo == "")
            {
                return;
            }

            if (_curIndex < 0)
            {
                int index = findPileFile(pileNo);
                if (index < 0)
                {
                    MessageBox.Show(string.Format(Properties.Resources.String183, pileNo));
                    return;
                }
                // 选中后由文件列表的选择事件载入该桩
                _pileList.Focus();
                _pileList.Items[index].Selected = true;
                _pileList.Items[index].EnsureVisible();
            }
            else
            {
                if (!renamePileFile(pileNo))
                {
                    return;
                }
                _newPileNo = pileNo;
            }

            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
