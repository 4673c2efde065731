/*
 * Edits the print layouts for pile reports that are kept as *.pir files in
 * CPITGlobal.PileLayoutPath. Selecting a file in the list reads it through CLayoutSerialize and
 * copies its values into the controls. The field table is an 8 × 3 grid of text boxes held in
 * _fieldList. Fields are dragged into the grid from the buttons in gbFields, swapped by dragging
 * with Ctrl held, and removed by double-clicking. Saving builds a new CPITPileLayout from the
 * controls and writes it; Save As and rename both go through the update handler and take String66
 * in lblStatus as the sign that the file was written. _curPileFileIndex and CurLayoutFileName
 * track the current list entry, and initFieldList must run after InitializeComponent and before
 * any layout is loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using VeldaDex.PIT;

namespace RentaRo
{
    /// <summary>
    /// 报告打印布局设置对话框
    /// </summary>
    public class ELTEVEXFrmSetPileLayout : System.Windows.Forms.Form
    {
        #region 属性

        /// <summary>
        /// 当前布局文件名称
        /// </summary>
        public string CurLayoutFileName;

        #endregion

        #region 私有变量

        /// <summary>
        /// 字段列表
        /// </summary>
        private List<List<TextBox>> _fieldList; 

        /// <summary>
        /// 拖拽发起对象(Button)
        /// </summary>
        private Button _curButton;
        /// <summary>
        /// 拖拽发起对象(TextBox)
        /// </summary>
        private TextBox _curTextBox;
        /// <summary>
        /// 是否允许拖动表格中的字段
        /// </summary>
        private bool isDrag;
        /// <summary>
        /// 表格最大行数
        /// </summary>
        private readonly int _maxRows = 8;
        /// <summary>
        /// 表格最大列数
        /// </summary>
        private readonly int _maxCols = 3;
        /// <summary>
        /// 当前测试字段名称
        /// </summary>
        private string _curFieldName = "";
        /// <summary>
        /// 当前选择布局文件下标
        /// </summary>
        private int _curPileFileIndex;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ELTEVEXFrmSetPileLayout()
        {
            // InitializeComponent comes first because initFieldList finds the grid boxes among the
            // fields it creates, and the grid list must exist before loadLayoutFileList fills it
            // from a layout.
            InitializeComponent();
            initFieldList();
            loadLayoutFileList();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="curFile">当前文件名称</param>
        public ELTEVEXFrmSetPileLayout(string curFile)
        {
            InitializeComponent();
            initFieldList();
            // curFile is compared with the listed file names, extension included; when no entry
            // matches, the first layout in the folder is opened instead.
            loadLayoutFileList(curFile);
        }

        #endregion

        #region 事件

        #region 对话框事件

        /// <summary>
        /// 退出(对话框退出，不保存当前设计。要保存当前设计使用保存选项)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // The designer sets this button's DialogResult to Cancel, and that is applied before
            // Click fires, so this line means the caller sees OK. Nothing is written here, and Esc
            // also reaches this handler through CancelButton.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 布局文件设计后：保存当前设计到对应布局文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // 输入有效性验证
            if (!validateLayoutInput() || CurLayoutFileName.Contains(Properties.Resources.String65))
            {
                // Validation has already put its red message in lblStatus. A layout whose name
                // contains String65 is skipped with no message, so lblStatus keeps its old text,
                // and callers that test for String66 read that as a failed save.
                return;
            }

            // 保存当前输入
            var curLayout = new CPITPileLayout();

            // 设置边距
            curLayout.Margin = this.createMargin();

            // 创建页头和页尾
            curLayout.PageHeader = this.createPageHeader();
            // With its checkbox off, each of these returns a new object with no fields set, so a
            // hidden header or footer is saved with default values only.
            curLayout.PageFooter = this.createPageFooter();

            // 创建标题
            curLayout.Titile = this.createTitile();

            // 创建签名区
            curLayout.SignatureTop = this.createSignature(true);

            // 创建桩基信息表
            curLayout.Tables = new List<CTable>();
            // The list always holds one table: the eight grid rows followed by the two fixed rows
            // that createTable appends.
            curLayout.Tables.Add(this.createTable());

            // Both signature areas take their font size from cbFieldSize, and
            // refreshPileLayoutInfo later reads that size back from SignatureTop alone.
            curLayout.SignatureDown = this.createSignature(false);

            // Page-number style and alignment are stored only when printing page numbers is
            // ticked.
            curLayout.PageNum = createPageNum();

            // The stored value is the index in cbWaveLen, which has three items, so it runs from 0
            // to 2; createOtherInfo assigns the same value again.
            curLayout.ShowAllWave = cbWaveLen.SelectedIndex;

            // Copies the remaining display flags and the line width, which is stored one above its
            // combo index.
            createOtherInfo(curLayout);

            //更新选中的布局文件
            if (CLayoutSerialize.SavePileLayout(curLayout, CurLayoutFileName))
            {
                // Success is shown only when SavePileLayout returns true. String66 in lblStatus is
                // the marker that btnSaveAs_Click and buttonModify_Click check after they call
                // this handler.
                lblStatus.ForeColor = Color.Green;
                lblStatus.Text = Properties.Resources.String66;
            }
        }

        /// <summary>
        /// 用户选择另存为：保存当前设计到指定文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            // 输入有效性验证
            if (!validateLayoutInput())
            {
                // Stops before the name dialog opens, so an unset font size or style never reaches
                // the save.
                return;
            }

            var frmSaveAs = new ELTEVEXFrmSaveAs();
            // Only a Yes result from the name dialog goes on; any other result leaves the list and
            // CurLayoutFileName unchanged.
            if (frmSaveAs.ShowDialog() == DialogResult.Yes)
            {
                // The extension is added here so the name matches the list entries, which are file
                // names with extension; for example, a typed "Bridge" becomes "Bridge.pir".
                CurLayoutFileName = frmSaveAs.FileName + ".pir";

                // Saving goes through the update handler with the new name, which validates again
                // before writing and shows String66 only when it has written the file. Otherwise
                // the current layout stays selected.
                lblStatus.Text = "";
                btnUpdate_Click(null, null);
                if (lblStatus.Text != Properties.Resources.String66)
                {
                    // Restores the name of the entry that is still selected, so a failed Save As
                    // leaves the dialog pointing at the layout it was editing.
                    CurLayoutFileName = lvLayoutList.Items[_curPileFileIndex].Text;
                    return;
                }

                // A name already listed was overwritten and keeps its one entry.
                ListViewItem newItem = lvLayoutList.FindItemWithText(CurLayoutFileName, false, 0, false) ?? lvLayoutList.Items.Add(CurLayoutFileName);

                lblStatus.ForeColor = Color.Green;
                // String67 replaces String66 once the list has been updated.
                lblStatus.Text = Properties.Resources.String67;

                lvLayoutList.Focus();
                // Moving the selection to the saved item raises SelectedIndexChanged, which
                // reloads that file and updates the current index.
                lvLayoutList.Items[_curPileFileIndex].Selected = false;
                newItem.Selected = true;
            }
        }

        /// <summary>
        /// 布局文件删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing is deleted when no entry is current or selected, when the current name
            // contains String65, or when only one layout is listed, so this dialog never removes
            // the last one.
            if (_curPileFileIndex < 0
                || lvLayoutList.SelectedItems.Count == 0
                || lvLayoutList.Items.Count == 1
                || CurLayoutFileName.Contains(Properties.Resources.String65))
            {
                return;
            }

            // The user confirms in a message box; Cancel leaves the file and the list untouched.
            if (MessageBox.Show(Properties.Resources.String68, Properties.Resources.String2, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

            // The file is deleted by joining PileLayoutPath with the selected entry's text, before
            // the entry is taken out of the list.
            File.Delete(CPITGlobal.PileLayoutPath + lvLayoutList.SelectedItems[0].Text);

            // The entry removed is the one at _curPileFileIndex, which the SelectedIndexChanged
            // handler keeps in step with the selected item.
            lvLayoutList.Items.RemoveAt(_curPileFileIndex);

            lvLayoutList.Focus();
            // Selecting the first entry can raise SelectedIndexChanged while _curPileFileIndex
            // still holds the removed index. If that index now lies past the end of the list, the
            // handler's guard skips the reload.
            lvLayoutList.Items[0].Selected = true;

            _curPileFileIndex = 0;

            // Resetting the index and calling the handler directly reloads the first layout in
            // every case. For example, deleting the third of three entries leaves a count of 2,
            // which fails the handler's test 2 >= 3 until the index is 0.
            lvLayoutList_SelectedIndexChanged(null, null);
        }

        #endregion

        #region 布局输入合法性验证

        /// <summary>
        /// 验证布局输入
        /// </summary>
        /// <returns></returns>
        private bool validateLayoutInput()
        {
            // Checks run in a fixed order and stop at the first failure, which puts a red resource
            // message in lblStatus. Header, footer and page-number inputs are checked only when
            // their boxes are ticked. The size combos are drop-down lists, so empty Text means
            // nothing is selected.
            if (cbTitleSize.Text == "")
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Properties.Resources.String69;

                return false;
            }

            if (cbFieldSize.Text == "")
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Properties.Resources.String70;

                return false;
            }

            if (cbPrintHeader.Checked)
            {
                if (cbHeaderSize.Text == "" || txtHeaderData.Text == "")
                {
                    lblStatus.ForeColor = Color.Red;
                    lblStatus.Text = Properties.Resources.String84;

                    return false;
                }
            }

            if (cbPrintFooter.Checked)
            {
                if (cbFooterSize.Text == "" || txtFooterData.Text == "")
                {
                    lblStatus.ForeColor = Color.Red;
                    lblStatus.Text = Properties.Resources.String71;

                    return false;
                }
            }

            if (cbPrintPageNum.Checked)
            {
                if (cbPageNumsStyle.Text == "")
                {
                    lblStatus.ForeColor = Color.Red;
                    lblStatus.Text = Properties.Resources.String85;

                    return false;
                }
            }


            if (cbWaveLen.Text == "")
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Properties.Resources.String72;
                return false;
            }

            if (cbLineWidth.Text == "")
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = Properties.Resources.String72;
                return false;
            }


            // On success lblStatus is left as it was.
            return true;
        }

        #endregion

        #region 拖放代码

        /// <summary>
        /// textBox拖拽进入函数 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_DragEnter(object sender, DragEventArgs e)
        {
            // Copy is accepted for any dragged data, whether it comes from a field button or from
            // another grid box.
            e.Effect = DragDropEffects.Copy;	//设置拖动为复制
        }

        /// <summary>
        /// 鼠标按下启动拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            // The button and its Tag are stored before DoDragDrop, which does not return until the
            // drop has ended, so textBox_DragDrop reads them while the drag is still running.
            this._curButton = (Button)sender;
            this._curFieldName = this._curButton.Tag.ToString();
            this._curButton.DoDragDrop(this._curButton.Text, DragDropEffects.Copy);
        }

        /// <summary>
        /// 鼠标放下响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_DragDrop(object sender, DragEventArgs e)
        {

            // Grid boxes are named "txtField" followed by a one-digit row and a one-digit column;
            // for example, "txtField52" gives row 5, column 2. This works only because there are
            // at most 8 rows and 3 columns.
            var targetBox = (TextBox)sender;
            string boxName = targetBox.Name;
            int index = boxName.IndexOf("txtField");
            int aRow = Convert.ToInt32(boxName.Substring(index + 8, 1));
            int aCol = Convert.ToInt32(boxName.Substring(index + 8 + 1, 1));

            bool isFound = false;
            // While Ctrl is held, the drop swaps two grid cells; otherwise it places a field from
            // a button.
            if (isDrag)
            {
                // A swap needs a source box set by txtField_MouseDown, a non-empty target and a
                // source that has a tag. Dropping on an empty cell in this mode changes nothing.
                if (_curTextBox != null && targetBox.Text != "" && !string.IsNullOrEmpty(_curTextBox.Tag.ToString()))
                {
                    // Text and tag are exchanged together so each cell keeps its own field name.
                    // The source is then cleared so a later drop does not swap again.
                    var oldFieldName = targetBox.Tag.ToString();
                    var oldText = targetBox.Text;
                    targetBox.Text = _curTextBox.Text;
                    targetBox.Tag = _curTextBox.Tag;
                    _curTextBox.Tag = oldFieldName;
                    _curTextBox.Text = oldText;
                    _curTextBox = null;
                }
            }
            else
            {
                // Dropping on a filled cell replaces its field. The button for the old field is
                // enabled again, and aCol moves one left so the placement below, at aCol + 1,
                // lands on this same cell.
                if (!string.IsNullOrEmpty(targetBox.Text))
                {
                    aCol = aCol - 1;
                    if (!isFound)
                    {
                        foreach (Control item in gbFields.Controls)
                        {
                            // Every control in gbFields is a button with a string tag, so the old
                            // field's tag finds its own button; a custom tag such as "Custom;x"
                            // matches none of them.
                            if (item.Tag.Equals(targetBox.Tag))
                            {
                                ((Button)item).Enabled = true;
                            }
                        }
                        isFound = true;
                    }
                }

                // For an empty target, the scan walks left to the nearest filled cell and the
                // field goes just after it, so each row fills from the left with no gaps. Example:
                // in a row where only column 0 is filled, a drop on column 2 finds columns 2 and 1
                // empty and column 0 filled, so the field goes to column 1.
                while (!isFound)
                {
                    if (string.IsNullOrEmpty(_fieldList[aRow][aCol].Text))
                    {
                        aCol = aCol - 1;
                        // When everything to the left is empty, aCol reaches -1 and the field goes
                        // to column 0.
                        if (aCol == -1)
                        {
                            isFound = true;
                        }
                    }
                    else
                    {
                        isFound = true;
                    }
                }

                targetBox = _fieldList[aRow][aCol + 1];
                e.Effect = DragDropEffects.Copy;
                // The cell shows the dragged text, which is the button's caption, and keeps
                // _curFieldName as its tag; createTable saves that tag as the cell's field name.
                targetBox.Text = (string)e.Data.GetData(DataFormats.Text);
                targetBox.Tag = _curFieldName;
                targetBox.Focus();
                targetBox.SelectAll();
                if (_curButton != null)
                {
                    // A placed field's button is disabled so the same field cannot be added twice;
                    // removing it by double-click or reloading a layout enables it again.
                    _curButton.Enabled = false;

                    // 选择自定义字段
                    if (_curButton.Name == "btnCustom")
                    {
                        // The custom button is enabled again so several custom fields can be
                        // added.
                        _curButton.Enabled = true;

                        // The cell takes its caption and value from the dialog and stores them as
                        // "Custom;value" in its tag, which createTable splits again when saving.
                        var frmFldName = new ELTEVEXFrmReportField();
                        if (frmFldName.ShowDialog() == DialogResult.OK)
                        {
                            targetBox.Text = frmFldName.FieldName;
                            targetBox.Tag = string.Format("{0};{1}", "Custom", frmFldName.FieldValue);
                        }
                        else
                        {
                            // If the dialog is not confirmed, the cell that was just filled is
                            // emptied again.
                            targetBox.Text = "";
                            targetBox.Tag = null;
                        }
                    }
                }
            }
        }

        #endregion

        #region  文本框拖动事件响应

        /// <summary>
        /// textbox鼠标按下启动拖动(需按住ctrl键)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtField_MouseDown(object sender, MouseEventArgs e)
        {
            // Dragging out of a grid box starts only while Ctrl is held and only from a filled
            // box. The source box and its tag are kept for the swap in textBox_DragDrop.
            if (this.isDrag)
            {
                this._curTextBox = (TextBox)sender;
                if (!string.IsNullOrEmpty(this._curTextBox.Text))
                {
                    this._curFieldName = this._curTextBox.Tag.ToString();
                    this._curTextBox.DoDragDrop(this._curTextBox.Text, DragDropEffects.Copy);
                }
            }
        }

        /// <summary>
        /// 按下control键，可以拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtField_KeyDown(object sender, KeyEventArgs e)
        {
            // The boxes are read-only and not tab stops, so these key events come from whichever
            // grid box has focus, for example after a click or a drop.
            if (e.KeyCode == Keys.ControlKey)
            {
                this.isDrag = true;
            }
        }

        /// <summary>
        /// 放开control键，不能拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtField_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                // Releasing Ctrl ends swap mode and forgets the drag source and the field name.
                this.isDrag = false;
                this._curTextBox = null;
                this._curFieldName = "";
            }
        }

        #endregion

        #region 鼠标双击删除字段事件

        /// <summary>
        /// 鼠标双击删除字段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Uses the same name parsing as textBox_DragDrop; for example, "txtField30" gives row
            // 3, column 0.
            TextBox txtbox = (TextBox)sender;
            string boxName = txtbox.Name;
            int index = boxName.IndexOf("txtField");
            int arow = Convert.ToInt32(boxName.Substring(index + 8, 1));
            int aCol = Convert.ToInt32(boxName.Substring(index + 8 + 1, 1));

            //在字段列表里找到对应的按钮并设置可用
            foreach (Control item in gbFields.Controls)
            {
                // The removed field's button is enabled again; an empty cell's null tag matches no
                // button.
                if (item.Tag.Equals(txtbox.Tag))
                {
                    ((Button)item).Enabled = true;
                }
            }

            // Each filled cell to the right of the removed one moves one slot left, and the last
            // slot it leaves is cleared. For example, removing A from the row A, B, C gives B, C,
            // empty. A gap closes the same way, so removing A from A, empty, C gives C, empty,
            // empty.
            int i = aCol;
            bool isFind = false;
            while (!isFind)
            {
                i++;
                if (i < _fieldList[arow].Count)
                {
                    if (!string.IsNullOrEmpty(_fieldList[arow][i].Text))
                    {
                        _fieldList[arow][aCol].Text = _fieldList[arow][i].Text;
                        _fieldList[arow][aCol].Tag = _fieldList[arow][i].Tag;
                        aCol = i;
                    }
                }
                else
                {
                    isFind = true;
                }
            }

            // createTable saves both an empty tag and a null tag as an empty field name. The swap
            // source is cleared so no stale box is used.
            txtbox = _fieldList[arow][aCol];
            txtbox.Clear();
            txtbox.Tag = "";
            txtbox.Text = "";
            _curTextBox = null;
        }

        #endregion

        #region 页头、页尾、签名区、页码打印

        /// <summary>
        /// 勾选后设置页头默认格式，不勾选时清空页头内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbPrintHeader_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking fills in the default size and the String74 text. refreshPileLayoutInfo sets
            // Checked before it writes the file's header values, so on load these defaults are
            // overwritten.
            if (cbPrintHeader.Checked)
            {
                cbHeaderSize.SelectedIndex = 0;
                txtHeaderData.Text = Properties.Resources.String74;
                txtHeaderData.Focus();
                txtHeaderData.SelectAll();
            }
            else
            {
                // Unticking clears the size and the text, so validateLayoutInput has nothing to
                // check and createPageHeader ignores them.
                cbHeaderSize.SelectedIndex = -1;
                txtHeaderData.Text = "";
            }
        }

        /// <summary>
        /// 勾选后设置页尾默认格式，不勾选时清空页尾内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbPrintFooter_CheckedChanged(object sender, EventArgs e)
        {
            // Works the same way as the header, with String75 as the default text.
            if (cbPrintFooter.Checked)
            {
                cbFooterSize.SelectedIndex = 0;
                txtFooterData.Text = Properties.Resources.String75;
                txtFooterData.Focus();
                txtFooterData.SelectAll();
            }
            else
            {
                cbFooterSize.SelectedIndex = -1;
                txtFooterData.Text = "";
            }
        }

        /// <summary>
        /// 勾选页码后允许设置页码样式和对齐样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbPrintPageNum_CheckedChanged(object sender, EventArgs e)
        {
            // Style and alignment can be changed only while page numbers are ticked, and
            // createPageNum saves them only in that case.
            cbPageNumsAlignment.Enabled = cbPrintPageNum.Checked;
            cbPageNumsStyle.Enabled = cbPrintPageNum.Checked;
        }

        #endregion

        #region 布局文件打开、删除等函数

        /// <summary>
        /// 打开布局文件: 根据文件名称找到文件下标并显示布局内容
        /// </summary>
        /// <param name="curFile">当前文件</param>
        private void loadLayoutFileList(string curFile = "")
        {
            // The list is rebuilt from the folder each time, with one entry per *.pir file, named
            // without its directory.
            lvLayoutList.Items.Clear();

            // Directory.GetFiles throws if PileLayoutPath does not exist.
            var fileNames = Directory.GetFiles(CPITGlobal.PileLayoutPath, "*.pir");
            foreach (var fileName in fileNames)
            {
                var info = new FileInfo(fileName);
                var item = info.Name;
                lvLayoutList.Items.Add(item);
            }

            //选择当前布局，未找到时选择第一个布局
            lvLayoutList.Focus();
            // With no layout files, nothing is selected or loaded and the controls keep their
            // designer values.
            if (lvLayoutList.Items.Count > 0)
            {
                // The entry whose text equals curFile exactly is chosen; otherwise index stays 0,
                // the first file.
                int index = 0;
                for (int i = 0; i < lvLayoutList.Items.Count; i++)
                {
                    if (lvLayoutList.Items[i].Text == curFile)
                    {
                        index = i;
                        break;
                    }
                }

                //设置当前选择文件下标
                lvLayoutList.Items[index].Selected = true;
                // The index marks the current entry, which the list handler, delete, Save As and
                // rename all use.
                _curPileFileIndex = index;

                //显示桩身波速字段及单位
                var unit = CPITUIArgs.Instance.WSUnitType == EWSUnitType.KM ? "(km/s)" : "(m/s)";
                btnRealPileSpeed.Text = Properties.Resources.String80 + unit;

                //获取当前布局文件并刷新界面
                var curLayout = new CPITPileLayout();
                // ReadPileLayout fills the out argument, replacing the instance created on the
                // line before.
                CLayoutSerialize.ReadPileLayout(out curLayout, lvLayoutList.Items[_curPileFileIndex].Text);
                refreshPileLayoutInfo(curLayout);
            }
        }

        /// <summary>
        /// 布局文件选项改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvLayoutList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old highlight is reset only while _curPileFileIndex still points inside the
            // list; for example, 3 entries allow indices 0 to 2. After a deletion, this skips all
            // work until the index is reset.
            if (lvLayoutList.Items.Count >= _curPileFileIndex + 1)
            {
                lvLayoutList.Items[_curPileFileIndex].BackColor = Color.FromName("Window");
                // When nothing is selected, as between deselecting one entry and selecting
                // another, only the old highlight is reset.
                if (lvLayoutList.SelectedItems.Count > 0)
                {
                    // The current entry is marked with a MenuHighlight background, which does not
                    // depend on focus. Its index and name become the targets of later saves,
                    // deletes and renames.
                    lvLayoutList.SelectedItems[0].BackColor = Color.FromName("MenuHighlight");
                    _curPileFileIndex = lvLayoutList.SelectedItems[0].Index;
                    CurLayoutFileName = lvLayoutList.SelectedItems[0].Text;
                    CPITPileLayout pileLayout = new CPITPileLayout();
                    // Each selection reads the layout and refreshes every control, which discards
                    // unsaved edits to the previous layout.
                    CLayoutSerialize.ReadPileLayout(out pileLayout, lvLayoutList.SelectedItems[0].Text);
                    refreshPileLayoutInfo(pileLayout);
                }
            }
        }

        #endregion

        #region 桩身检测布局文件修改与保存

        /// <summary>
        /// 刷新页面布局
        /// </summary>
        /// <param name="pileLyout"></param>
        private void refreshPileLayoutInfo(CPITPileLayout pileLyout)
        {
            //设置边距
            numMarginLeft.Value = (int)pileLyout.Margin.Left;
            // Margins are stored as float and shown truncated to int. NumericUpDown throws for
            // values outside its range of 5 to 50.
            numMarginRight.Value = (int)pileLyout.Margin.Right;
            numMarginTop.Value = (int)pileLyout.Margin.Top;
            numMarginBottom.Value = (int)pileLyout.Margin.Bottom;

            //设置页码格式
            cbPrintPageNum.Checked = pileLyout.PageNum.Show;
            // Style is stored one-based, so Style 2 selects combo item 1; a stored 0 gives index
            // -1, which clears the selection.
            cbPageNumsStyle.SelectedIndex = pileLyout.PageNum.Style - 1;
            // The Align enum value is used directly as the alignment combo index, the reverse of
            // what createPageNum does.
            cbPageNumsAlignment.SelectedIndex = (int)pileLyout.PageNum.Align;

            //设置页头
            cbPrintHeader.Checked = pileLyout.PageHeader.ShowOrNot;
            // Checked is set first because its handler writes a default text and size; these two
            // lines then replace them with the file's values.
            txtHeaderData.Text = pileLyout.PageHeader.Text;
            cbHeaderSize.Text = pileLyout.PageHeader.FontSize.ToString();

            //设置标题文字及字体
            txtTitleData.Text = pileLyout.Titile.Text;
            // Sizes are restored by Text, so the saved number is matched against the combo's
            // items.
            cbTitleSize.Text = pileLyout.Titile.FontSize.ToString();

            //设置波形显示
            cbWaveLen.SelectedIndex = pileLyout.ShowAllWave;
            cbShowPile.Checked = pileLyout.ShowSimpile;
            cbShowDirect.Checked = pileLyout.ShowDirect;
            cbShowTop.Checked = pileLyout.ShowPileTop;
            cbDoubleXaxis.Checked = pileLyout.DoubleXaxis;
            cbShowBottom.Checked = pileLyout.ShowPileBottom;
            cbBtmTime.Checked = pileLyout.ShowBtmTime;
            // LineWidth is stored one above the combo index, so width 1 selects item 0.
            cbLineWidth.SelectedIndex = pileLyout.LineWidth - 1;
            cbSpectrum.Checked = pileLyout.ShowSpectrum;
            cbDefectDis.Checked = pileLyout.ShowDefDitance;


            //设置页尾
            cbPrintFooter.Checked = pileLyout.PageFooter.ShowOrNot;
            txtFooterData.Text = pileLyout.PageFooter.Text;
            cbFooterSize.Text = pileLyout.PageFooter.FontSize.ToString();

            //刷新表格内字段
            if (pileLyout.Tables.Count > 0)
            {
                //清空表格
                refreshFields();

                //设置基础文字大小
                cbFieldSize.Text = pileLyout.SignatureTop.FontSize.ToString();

                //重新添加字段
                for (int i = 0; i < _maxRows; i++)
                {
                    // Only the first eight rows are loaded; the two fixed rows that createTable
                    // appends are not shown in the grid. The field font size is read back from
                    // SignatureTop, because both signature areas were built from cbFieldSize.
                    for (int j = 0; j < _maxCols; j++)
                    {
                        // Rows hold only the cells that were filled when saved, packed from column
                        // 0, so a row saved as A, empty, C loads as A, C, empty.
                        if (pileLyout.Tables[0].Rows[i].Cells.Count > j)
                        {
                            _fieldList[i][j].Text = pileLyout.Tables[0].Rows[i].Cells[j].Name;

                            //获取添加自定义字段：添加键加和自定义值
                            if (pileLyout.Tables[0].Rows[i].Cells[j].FieldName == "Custom")
                            {
                                // A custom cell's tag is rebuilt as "Custom;value", the same form
                                // that textBox_DragDrop creates.
                                _fieldList[i][j].Tag = string.Format("{0};{1}", "Custom", pileLyout.Tables[0].Rows[i].Cells[j].FieldValue);

                                if (_fieldList[i][j].Text != "")
                                {
                                    string btnFieldName = "btnCustom";
                                    Button btnField = (Button)this.GetType().GetField(btnFieldName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase).GetValue(this);
                                }
                            }
                            else //获取常规字段
                            {
                                // A regular cell's tag is its field name, which also forms its
                                // button's field name after "btn".
                                _fieldList[i][j].Tag = pileLyout.Tables[0].Rows[i].Cells[j].FieldName;

                                if (_fieldList[i][j].Text != "")
                                {
                                    // The button is found by reflection as "btn" plus the field
                                    // name, ignoring case, and disabled so the field cannot be
                                    // dropped again. Every saved regular field name must therefore
                                    // match a button field on this form.
                                    string btnFieldName = "btn" + _fieldList[i][j].Tag;
                                    Button btnField = (Button)this.GetType().GetField(btnFieldName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase).GetValue(this);
                                    btnField.Enabled = false;
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 修改当前布局文件名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonModify_Click(object sender, EventArgs e)
        {
            //输入有效性验证
            if (!validateLayoutInput())
            {
                // Invalid input stops the rename before any dialog opens.
                return;
            }

            //判断当前选中情况
            if (lvLayoutList.SelectedItems.Count == 0)
            {
                // Without a selected entry there is nothing to rename.
                MessageBox.Show(Properties.Resources.String81);
                return;
            }

            var curListItem = lvLayoutList.SelectedItems[0];
            // The layout named exactly String65 with the .pir extension cannot be renamed.
            if (curListItem.Text == Properties.Resources.String65 + ".pir")
            {
                MessageBox.Show(Properties.Resources.String82);
                return;
            }

            ELTEVEXFrmRename frmRename = new ELTEVEXFrmRename();
            // Only OK goes on; Cancel, Esc and the close box keep the layout. A name already
            // listed, its own included, is not taken.
            if (frmRename.ShowDialog() != DialogResult.OK
                || lvLayoutList.FindItemWithText(frmRename.FileName + ".pir", false, 0, false) != null)
            {
                return;
            }

            // A rename is a save under the new name followed by deletion of the old file, in that
            // order, so the old file is removed only after the update has written the new one,
            // which it shows with String66.
            CurLayoutFileName = frmRename.FileName + ".pir";
            lblStatus.Text = "";
            btnUpdate_Click(null, null);
            if (lblStatus.Text != Properties.Resources.String66)
            {
                CurLayoutFileName = curListItem.Text;
                return;
            }

            // The new name is appended as the last entry.
            lvLayoutList.Items.Add(CurLayoutFileName);

            //删除原来布局文件
            File.Delete(CPITGlobal.PileLayoutPath + curListItem.Text);

            // After the old file is deleted its entry is removed, so the entries after it shift
            // down by one.
            lvLayoutList.Items.Remove(curListItem);

            lblStatus.ForeColor = Color.Green;
            // String83 replaces String66 once the list reflects the rename.
            lblStatus.Text = Properties.Resources.String83;

            lvLayoutList.Focus();
            lvLayoutList.Items[_curPileFileIndex].Selected = false;
            // Selecting the last entry, the one just appended, raises SelectedIndexChanged, which
            // reloads it and updates the index. Example: with entries A, B, C and B renamed to D,
            // the list becomes A, C, D; item 1 (C) is deselected and item 2 (D) is selected.
            lvLayoutList.Items[lvLayoutList.Items.Count - 1].Selected = true;
        }
        #endregion

        #endregion

        private void txtField01_TextChanged(object sender, EventArgs e)
        {

        }

        private void ELTEVEXFrmSetPileLayout_Load(object sender, EventArgs e)
        {

        }

        private void btnAuditor_Click(object sender, EventArgs e)
        {

        }

        private void cbShowBottom_CheckedChanged(object sender, EventArgs e)
        {
            // Bottom time can be ticked only while the pile bottom is shown; unticking the bottom
            // clears and disables it.
            if (cbShowBottom.Checked)
            {
                cbBtmTime.Enabled = true;
            }
            else
            {
                cbBtmTime.Checked = false;
                cbBtmTime.Enabled = false;
            }
        }

        #region 布局文件

        #region 创建布局

        /// <summary>
        /// 创建页边距
        /// </summary>
        /// <returns></returns>
        private CMargin createMargin()
        {
            // NumericUpDown values are decimal and are converted to float for CMargin.
            return new CMargin
            {
                Left = (float)numMarginLeft.Value,
                Right = (float)numMarginRight.Value,
                Top = (float)numMarginTop.Value,
                Bottom = (float)numMarginBottom.Value
            };
        }

        /// <summary>
        /// 创建页头
        /// </summary>
        /// <returns></returns>
        private CPageHeader createPageHeader()
        {
            var header = new CPageHeader();

            // Text, size and font are set only when the header is ticked. Height is twice the font
            // size, so size 12 gives 24.
            if (cbPrintHeader.Checked)
            {
                header.Text = txtHeaderData.Text.Trim();
                // Convert.ToInt32 reads the combo text, so every size item must be a plain integer
                // string.
                header.FontSize = Convert.ToInt32(cbHeaderSize.Text);
                header.Height = header.FontSize * 2;
                header.TextFont = new Font("Times New Roman", header.FontSize);
                header.Align = ETextAlign.Center;
                header.ShowOrNot = cbPrintHeader.Checked;
            }

            return header;
        }

        /// <summary>
        /// 创建页尾
        /// </summary>
        /// <returns></returns>
        private CPageFooter createPageFooter()
        {
            var footer = new CPageFooter();

            // Built the same way as the header, from the footer controls.
            if (cbPrintFooter.Checked)
            {
                footer.Text = txtFooterData.Text.Trim();
                footer.FontSize = Convert.ToInt32(cbFooterSize.Text);
                footer.Height = footer.FontSize * 2;
                footer.TextFont = new Font("Times New Roman", footer.FontSize);
                footer.Align = ETextAlign.Center;
                footer.ShowOrNot = cbPrintFooter.Checked;
            }

            return footer;
        }

        /// <summary>
        /// 创建标题
        /// </summary>
        /// <returns></returns>
        private CTitile createTitile()
        {
            var title = new CTitile();

            // The title is always shown, and validateLayoutInput makes sure cbTitleSize has a
            // value to convert.
            title.Text = txtTitleData.Text.Trim();
            title.FontSize = Convert.ToInt32(cbTitleSize.Text);
            title.Height = title.FontSize * 2;
            title.TextFont = new Font("Times New Roman", title.FontSize);
            title.Align = ETextAlign.Center;
            title.ShowOrNot = true;

            return title;
        }

        /// <summary>
        /// 创建签名区
        /// </summary>
        /// <param name="isTop">是否为上部签名区</param>
        /// <returns></returns>
        private CSignature createSignature(bool isTop)
        {
            var signature = new CSignature();

            // Both signature areas are right-aligned and sized from cbFieldSize, with Height twice
            // the font size.
            signature.FontSize = Convert.ToInt32(cbFieldSize.Text);
            signature.Height = signature.FontSize * 2;
            signature.TextFont = new Font("Times New Roman", signature.FontSize);
            signature.Align = ETextAlign.Right;

            if (isTop)
            {
                // The top area is String76 followed by a colon and a blank line to sign on; the
                // bottom area is String77 alone.
                signature.Text = Properties.Resources.String76 + "：________________";
            }
            else
            {
                signature.Text = Properties.Resources.String77;
            }

            return signature;
        }

        /// <summary>
        /// 创建内容表格
        /// </summary>
        /// <returns></returns>
        private CTable createTable()
        {
            var table = new CTable();

            //添加表格内容 
            for (var i = 0; i < _maxRows; i++)
            {
                table.Rows.Add(new CRow());
                for (var j = 0; j < _maxCols; j++)
                {
                    // Each grid row becomes a CRow that holds only its non-empty cells, in column
                    // order, with Count kept equal to the number of cells.
                    var fieldName = _fieldList[i][j].Text;
                    // A null tag, as left by refreshFields or a cancelled custom field, is saved
                    // as an empty field name.
                    var fieldTag = _fieldList[i][j].Tag == null ? "" : _fieldList[i][j].Tag.ToString();
                    var fieldValue = "";
                    // A custom tag is split into the field name "Custom" and its value, so
                    // "Custom;abc" gives the value "abc". Text after a second semicolon is
                    // dropped, so "Custom;a;b" gives "a".
                    if (fieldTag.StartsWith("Custom;"))
                    {
                        fieldValue = fieldTag.Split(';')[1];
                        fieldTag = fieldTag.Split(';')[0];
                    }

                    // Cells with an empty caption are skipped, which is why refreshPileLayoutInfo
                    // loads each row packed from column 0.
                    if (fieldName != "")
                    {
                        table.Rows[i].Cells.Add(new CCell(fieldName, fieldTag, fieldValue));
                        table.Rows[i].Count++;
                    }
                }
            }

            //添加成果波形行
            table.Rows.Add(new CRow());
            // Rows 8 and 9, at _maxRows and _maxRows + 1, are always added after the grid with one
            // fixed cell each: String78 with field "WaveCurve" and String79 with field
            // "IntegrityDetail".
            table.Rows[_maxRows].Cells.Add(new CCell(Properties.Resources.String78, "WaveCurve"));
            table.Rows[_maxRows].Count = 1;

            //添加桩身完整性检测结果行
            table.Rows.Add(new CRow());
            table.Rows[_maxRows + 1].Cells.Add(new CCell(Properties.Resources.String79, "IntegrityDetail"));
            table.Rows[_maxRows + 1].Count = 1;

            
            return table;
        }

        /// <summary>
        /// 创建页码设置
        /// </summary>
        /// <returns></returns>
        private CPageNum createPageNum()
        {
            var pageNum = new CPageNum();

            if (cbPrintPageNum.Checked)
            {
                // Style is saved one above the combo index and Align as the enum value of the
                // alignment index; Height is fixed at 16.
                pageNum.Style = cbPageNumsStyle.SelectedIndex + 1;
                pageNum.Align = (ETextAlign)cbPageNumsAlignment.SelectedIndex;
                pageNum.Height = 16;
                pageNum.Show = cbPrintPageNum.Checked;
            }

            return pageNum;
        }

        private void createOtherInfo(CPITPileLayout layout)
        {
            // Each flag mirrors one checkbox, matching the order in which refreshPileLayoutInfo
            // reads them back; LineWidth is the combo index plus one.
            layout.ShowAllWave = cbWaveLen.SelectedIndex;
            layout.ShowSimpile = cbShowPile.Checked;
            layout.ShowDirect = cbShowDirect.Checked;
            layout.ShowPileTop = cbShowTop.Checked;        
            layout.DoubleXaxis = cbDoubleXaxis.Checked;
            layout.ShowPileBottom = cbShowBottom.Checked;
            layout.ShowBtmTime = cbBtmTime.Checked;
            layout.LineWidth = cbLineWidth.SelectedIndex + 1;
            layout.ShowSpectrum = cbSpectrum.Checked;
            layout.ShowDefDitance = cbDefectDis.Checked;
        }

        #endregion

        #region 辅助方法

        /// <summary>
        /// 初始化表格框指针列表
        /// </summary>
        private void initFieldList()
        {
            //初始化表格多维链表
            this._fieldList = new List<List<TextBox>>();
            // The 8 × 3 list is built by looking up designer fields named "txtField" plus the row
            // and column, so i = 5, j = 2 finds txtField52. All 24 such fields must exist.
            for (int i = 0; i < _maxRows; i++)
            {
                _fieldList.Add(new List<TextBox>());

                for (int j = 0; j < _maxCols; j++)
                {
                    string textBoxName = "txtField" + i + j;
                    TextBox txt = (TextBox)this.GetType().GetField(textBoxName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase).GetValue(this);
                    _fieldList[i].Add(txt);
                }
            }
        }

        /// <summary>
        /// 清空已设置的字段
        /// </summary>
        private void refreshFields()
        {
            //启用所有字段按钮
            foreach (Control ctrl in gbFields.Controls)
            {
                // Every button in gbFields is enabled again before a layout's fields are loaded,
                // so fields from the previous layout do not stay blocked.
                if (ctrl is Button)
                {
                    ctrl.Enabled = true;
                }
            }

            //清空所有表格信息
            for (int i = 0; i < _maxRows; i++)
            {
                for (int j = 0; j < _maxCols; j++)
                {
                    // Each cell is emptied and its tag set to null.
                    _fieldList[i][j].Text = "";
                    _fieldList[i][j].Tag = null;
                }
            }
        }
        #endregion

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Holds the components that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.ListView lvLayoutList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        /// <summary>
        /// The grid boxes follow the txtField&lt;row&gt;&lt;column&gt; naming that initFieldList
        /// and the drop and double-click handlers parse.
        /// </summary>
        private System.Windows.Forms.TextBox txtField00;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtField22;
        private System.Windows.Forms.TextBox txtField31;
        private System.Windows.Forms.TextBox txtField32;
        private System.Windows.Forms.TextBox txtField21;
        private System.Windows.Forms.TextBox txtField30;
        private System.Windows.Forms.TextBox txtField20;
        private System.Windows.Forms.TextBox txtField11;
        private System.Windows.Forms.TextBox txtField10;
        private System.Windows.Forms.TextBox txtField01;
        private System.Windows.Forms.TextBox txtField12;
        private System.Windows.Forms.TextBox txtField02;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbPrintHeader;
        private System.Windows.Forms.TextBox txtHeaderData;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbHeaderSize;
        private System.Windows.Forms.ComboBox cbFooterSize;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtFooterData;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cbPrintFooter;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.ComboBox cbTitleSize;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtTitleData;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbFieldSize;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbPageNumsStyle;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox cbPrintPageNum;
        private System.Windows.Forms.NumericUpDown numMarginLeft;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown numMarginBottom;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numMarginTop;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown numMarginRight;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TextBox txtField41;
        private System.Windows.Forms.TextBox txtField42;
        private System.Windows.Forms.TextBox txtField40;
        private System.Windows.Forms.Label lblStatus;
        /// <summary>
        /// Each child of gbFields is a field button with a string Tag; the drop and double-click
        /// handlers compare these tags with the cells' tags.
        /// </summary>
        private System.Windows.Forms.GroupBox gbFields;
        private System.Windows.Forms.Button btnRealPileSpeed;
        private System.Windows.Forms.Button btnRealPileLen;
        private System.Windows.Forms.Button btnProjName;
        private System.Windows.Forms.Button btnIntegrityType;
        private System.Windows.Forms.Button btnIntensity;
        private System.Windows.Forms.Button btnPileNo;
        private System.Windows.Forms.Button btnExpandBottom;
        private System.Windows.Forms.Button btnPileDiameter1;
        private System.Windows.Forms.Button btnPileShape;
        private System.Windows.Forms.Button btnPileType;
        private System.Windows.Forms.Button btnTestTime;
        private System.Windows.Forms.Button btnTester;
        private System.Windows.Forms.Button btnTestLtd;
        private System.Windows.Forms.Button btnBuildTime;
        private System.Windows.Forms.Button btnBuilder;
        private System.Windows.Forms.Button btnIntegrityDetail;
        private System.Windows.Forms.TextBox txtField50;
        private System.Windows.Forms.TextBox txtField52;
        private System.Windows.Forms.TextBox txtField51;
        private System.Windows.Forms.TextBox txtField60;
        private System.Windows.Forms.TextBox txtField62;
        private System.Windows.Forms.TextBox txtField61;
        private System.Windows.Forms.Button btnTestNormal;
        private System.Windows.Forms.Button btnDesignTopHeight;
        private System.Windows.Forms.Button btnTestTopHeight;
        private System.Windows.Forms.Button btnDesignBottomHeight;
        private System.Windows.Forms.Button btnAuditor;
        private System.Windows.Forms.Button btnTestDevice;
        private System.Windows.Forms.ComboBox cbWaveLen;
        private System.Windows.Forms.CheckBox cbShowPile;
        private System.Windows.Forms.CheckBox cbShowTop;
        private System.Windows.Forms.CheckBox cbShowDirect;
        private System.Windows.Forms.CheckBox cbShowBottom;
        private System.Windows.Forms.ComboBox cbLineWidth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtField71;
        private System.Windows.Forms.TextBox txtField72;
        private System.Windows.Forms.TextBox txtField70;
        /// <summary>
        /// Its Tag is "Custom"; after a drop it is enabled again rather than left disabled.
        /// </summary>
        private System.Windows.Forms.Button btnCustom;
        private System.Windows.Forms.CheckBox cbDoubleXaxis;
        private System.Windows.Forms.Button buttonModify;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbPageNumsAlignment;
        private System.Windows.Forms.CheckBox cbSpectrum;
        private System.Windows.Forms.CheckBox cbDefectDis;
        private System.Windows.Forms.CheckBox cbBtmTime;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call; the base form then
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELTEVEXFrmSetPileLayout));
            this.btnUpdate = new System.Windows.Forms.Button();
            this.lvLayoutList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.txtField00 = new System.Windows.Forms.TextBox();
            this.txtField22 = new System.Windows.Forms.TextBox();
            this.txtField31 = new System.Windows.Forms.TextBox();
            this.txtField32 = new System.Windows.Forms.TextBox();
            this.txtField21 = new System.Windows.Forms.TextBox();
            this.txtField30 = new System.Windows.Forms.TextBox();
            this.txtField20 = new System.Windows.Forms.TextBox();
            this.txtField11 = new System.Windows.Forms.TextBox();
            this.txtField10 = new System.Windows.Forms.TextBox();
            this.txtField01 = new System.Windows.Forms.TextBox();
            this.txtField12 = new System.Windows.Forms.TextBox();
            this.txtField02 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numMarginBottom = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.numMarginTop = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.numMarginRight = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.numMarginLeft = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbPrintHeader = new System.Windows.Forms.CheckBox();
            this.txtHeaderData = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbHeaderSize = new System.Windows.Forms.ComboBox();
            this.cbFooterSize = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFooterData = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbPrintFooter = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbTitleSize = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTitleData = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cbFieldSize = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbPageNumsAlignment = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbPageNumsStyle = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cbPrintPageNum = new System.Windows.Forms.CheckBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.txtField41 = new System.Windows.Forms.TextBox();
            this.txtField42 = new System.Windows.Forms.TextBox();
            this.txtField40 = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.gbFields = new System.Windows.Forms.GroupBox();
            this.btnRealPileSpeed = new System.Windows.Forms.Button();
            this.btnTestNormal = new System.Windows.Forms.Button();
            this.btnRealPileLen = new System.Windows.Forms.Button();
            this.btnProjName = new System.Windows.Forms.Button();
            this.btnIntegrityType = new System.Windows.Forms.Button();
            this.btnCustom = new System.Windows.Forms.Button();
            this.btnIntensity = new System.Windows.Forms.Button();
            this.btnPileNo = new System.Windows.Forms.Button();
            this.btnExpandBottom = new System.Windows.Forms.Button();
            this.btnPileDiameter1 = new System.Windows.Forms.Button();
            this.btnPileShape = new System.Windows.Forms.Button();
            this.btnPileType = new System.Windows.Forms.Button();
            this.btnTestTime = new System.Windows.Forms.Button();
            this.btnTester = new System.Windows.Forms.Button();
            this.btnTestLtd = new System.Windows.Forms.Button();
            this.btnBuildTime = new System.Windows.Forms.Button();
            this.btnBuilder = new System.Windows.Forms.Button();
            this.btnTestTopHeight = new System.Windows.Forms.Button();
            this.btnDesignBottomHeight = new System.Windows.Forms.Button();
            this.btnDesignTopHeight = new System.Windows.Forms.Button();
            this.btnTestDevice = new System.Windows.Forms.Button();
            this.btnAuditor = new System.Windows.Forms.Button();
            this.btnIntegrityDetail = new System.Windows.Forms.Button();
            this.txtField50 = new System.Windows.Forms.TextBox();
            this.txtField52 = new System.Windows.Forms.TextBox();
            this.txtField51 = new System.Windows.Forms.TextBox();
            this.txtField60 = new System.Windows.Forms.TextBox();
            this.txtField62 = new System.Windows.Forms.TextBox();
            this.txtField61 = new System.Windows.Forms.TextBox();
            this.cbWaveLen = new System.Windows.Forms.ComboBox();
            this.cbShowPile = new System.Windows.Forms.CheckBox();
            this.cbShowTop = new System.Windows.Forms.CheckBox();
            this.cbShowDirect = new System.Windows.Forms.CheckBox();
            this.cbShowBottom = new System.Windows.Forms.CheckBox();
            this.cbLineWidth = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtField71 = new System.Windows.Forms.TextBox();
            this.txtField72 = new System.Windows.Forms.TextBox();
            this.txtField70 = new System.Windows.Forms.TextBox();
            this.cbDoubleXaxis = new System.Windows.Forms.CheckBox();
            this.buttonModify = new System.Windows.Forms.Button();
            this.cbSpectrum = new System.Windows.Forms.CheckBox();
            this.cbDefectDis = new System.Windows.Forms.CheckBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cbBtmTime = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginLeft)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.gbFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // lvLayoutList
            // 
            resources.ApplyResources(this.lvLayoutList, "lvLayoutList");
            this.lvLayoutList.BackColor = System.Drawing.SystemColors.Window;
            this.lvLayoutList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvLayoutList.FullRowSelect = true;
            this.lvLayoutList.GridLines = true;
            this.lvLayoutList.Name = "lvLayoutList";
            this.lvLayoutList.UseCompatibleStateImageBehavior = false;
            this.lvLayoutList.View = System.Windows.Forms.View.Details;
            this.lvLayoutList.SelectedIndexChanged += new System.EventHandler(this.lvLayoutList_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // txtField00
            // 
            resources.ApplyResources(this.txtField00, "txtField00");
            this.txtField00.AllowDrop = true;
            this.txtField00.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField00.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField00.Name = "txtField00";
            this.txtField00.ReadOnly = true;
            this.txtField00.TabStop = false;
            this.txtField00.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField00.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField00.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField00.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField00.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField00.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField22
            // 
            resources.ApplyResources(this.txtField22, "txtField22");
            this.txtField22.AllowDrop = true;
            this.txtField22.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField22.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField22.Name = "txtField22";
            this.txtField22.ReadOnly = true;
            this.txtField22.TabStop = false;
            this.txtField22.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField22.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField22.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField22.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField22.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField22.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField31
            // 
            resources.ApplyResources(this.txtField31, "txtField31");
            this.txtField31.AllowDrop = true;
            this.txtField31.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField31.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField31.Name = "txtField31";
            this.txtField31.ReadOnly = true;
            this.txtField31.TabStop = false;
            this.txtField31.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField31.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField31.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField31.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField31.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField31.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField32
            // 
            resources.ApplyResources(this.txtField32, "txtField32");
            this.txtField32.AllowDrop = true;
            this.txtField32.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField32.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField32.Name = "txtField32";
            this.txtField32.ReadOnly = true;
            this.txtField32.TabStop = false;
            this.txtField32.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField32.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField32.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField32.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField32.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField32.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField21
            // 
            resources.ApplyResources(this.txtField21, "txtField21");
            this.txtField21.AllowDrop = true;
            this.txtField21.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField21.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField21.Name = "txtField21";
            this.txtField21.ReadOnly = true;
            this.txtField21.TabStop = false;
            this.txtField21.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField21.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField21.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField21.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField21.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField30
            // 
            resources.ApplyResources(this.txtField30, "txtField30");
            this.txtField30.AllowDrop = true;
            this.txtField30.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField30.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField30.Name = "txtField30";
            this.txtField30.ReadOnly = true;
            this.txtField30.TabStop = false;
            this.txtField30.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField30.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField30.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField30.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField30.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField20
            // 
            resources.ApplyResources(this.txtField20, "txtField20");
            this.txtField20.AllowDrop = true;
            this.txtField20.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField20.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField20.Name = "txtField20";
            this.txtField20.ReadOnly = true;
            this.txtField20.TabStop = false;
            this.txtField20.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField20.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField20.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField20.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField20.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField11
            // 
            resources.ApplyResources(this.txtField11, "txtField11");
            this.txtField11.AllowDrop = true;
            this.txtField11.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField11.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField11.Name = "txtField11";
            this.txtField11.ReadOnly = true;
            this.txtField11.TabStop = false;
            this.txtField11.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField11.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField11.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField11.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField10
            // 
            resources.ApplyResources(this.txtField10, "txtField10");
            this.txtField10.AllowDrop = true;
            this.txtField10.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField10.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField10.Name = "txtField10";
            this.txtField10.ReadOnly = true;
            this.txtField10.TabStop = false;
            this.txtField10.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField10.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField10.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField10.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField01
            // 
            resources.ApplyResources(this.txtField01, "txtField01");
            this.txtField01.AllowDrop = true;
            this.txtField01.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField01.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField01.Name = "txtField01";
            this.txtField01.ReadOnly = true;
            this.txtField01.TabStop = false;
            this.txtField01.TextChanged += new System.EventHandler(this.txtField01_TextChanged);
            this.txtField01.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField01.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField01.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField01.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField01.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField12
            // 
            resources.ApplyResources(this.txtField12, "txtField12");
            this.txtField12.AllowDrop = true;
            this.txtField12.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField12.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField12.Name = "txtField12";
            this.txtField12.ReadOnly = true;
            this.txtField12.TabStop = false;
            this.txtField12.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField12.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField12.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField02
            // 
            resources.ApplyResources(this.txtField02, "txtField02");
            this.txtField02.AllowDrop = true;
            this.txtField02.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField02.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField02.Name = "txtField02";
            this.txtField02.ReadOnly = true;
            this.txtField02.TabStop = false;
            this.txtField02.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField02.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField02.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField02.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField02.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField02.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.numMarginBottom);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.numMarginTop);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.numMarginRight);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.numMarginLeft);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // numMarginBottom
            // 
            resources.ApplyResources(this.numMarginBottom, "numMarginBottom");
            this.numMarginBottom.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numMarginBottom.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numMarginBottom.Name = "numMarginBottom";
            this.numMarginBottom.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // numMarginTop
            // 
            resources.ApplyResources(this.numMarginTop, "numMarginTop");
            this.numMarginTop.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numMarginTop.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numMarginTop.Name = "numMarginTop";
            this.numMarginTop.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // numMarginRight
            // 
            resources.ApplyResources(this.numMarginRight, "numMarginRight");
            this.numMarginRight.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numMarginRight.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numMarginRight.Name = "numMarginRight";
            this.numMarginRight.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // numMarginLeft
            // 
            resources.ApplyResources(this.numMarginLeft, "numMarginLeft");
            this.numMarginLeft.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numMarginLeft.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numMarginLeft.Name = "numMarginLeft";
            this.numMarginLeft.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Name = "label2";
            // 
            // cbPrintHeader
            // 
            resources.ApplyResources(this.cbPrintHeader, "cbPrintHeader");
            this.cbPrintHeader.Name = "cbPrintHeader";
            this.cbPrintHeader.UseVisualStyleBackColor = true;
            this.cbPrintHeader.CheckedChanged += new System.EventHandler(this.cbPrintHeader_CheckedChanged);
            // 
            // txtHeaderData
            // 
            resources.ApplyResources(this.txtHeaderData, "txtHeaderData");
            this.txtHeaderData.Name = "txtHeaderData";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cbHeaderSize
            // 
            resources.ApplyResources(this.cbHeaderSize, "cbHeaderSize");
            this.cbHeaderSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeaderSize.FormattingEnabled = true;
            this.cbHeaderSize.Items.AddRange(new object[] {
            resources.GetString("cbHeaderSize.Items"),
            resources.GetString("cbHeaderSize.Items1"),
            resources.GetString("cbHeaderSize.Items2"),
            resources.GetString("cbHeaderSize.Items3"),
            resources.GetString("cbHeaderSize.Items4"),
            resources.GetString("cbHeaderSize.Items5"),
            resources.GetString("cbHeaderSize.Items6"),
            resources.GetString("cbHeaderSize.Items7"),
            resources.GetString("cbHeaderSize.Items8")});
            this.cbHeaderSize.Name = "cbHeaderSize";
            // 
            // cbFooterSize
            // 
            resources.ApplyResources(this.cbFooterSize, "cbFooterSize");
            this.cbFooterSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFooterSize.FormattingEnabled = true;
            this.cbFooterSize.Items.AddRange(new object[] {
            resources.GetString("cbFooterSize.Items"),
            resources.GetString("cbFooterSize.Items1"),
            resources.GetString("cbFooterSize.Items2"),
            resources.GetString("cbFooterSize.Items3"),
            resources.GetString("cbFooterSize.Items4"),
            resources.GetString("cbFooterSize.Items5"),
            resources.GetString("cbFooterSize.Items6"),
            resources.GetString("cbFooterSize.Items7"),
            resources.GetString("cbFooterSize.Items8")});
            this.cbFooterSize.Name = "cbFooterSize";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtFooterData
            // 
            resources.ApplyResources(this.txtFooterData, "txtFooterData");
            this.txtFooterData.Name = "txtFooterData";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cbPrintFooter
            // 
            resources.ApplyResources(this.cbPrintFooter, "cbPrintFooter");
            this.cbPrintFooter.Name = "cbPrintFooter";
            this.cbPrintFooter.UseVisualStyleBackColor = true;
            this.cbPrintFooter.CheckedChanged += new System.EventHandler(this.cbPrintFooter_CheckedChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Name = "label9";
            // 
            // cbTitleSize
            // 
            resources.ApplyResources(this.cbTitleSize, "cbTitleSize");
            this.cbTitleSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTitleSize.FormattingEnabled = true;
            this.cbTitleSize.Items.AddRange(new object[] {
            resources.GetString("cbTitleSize.Items"),
            resources.GetString("cbTitleSize.Items1"),
            resources.GetString("cbTitleSize.Items2"),
            resources.GetString("cbTitleSize.Items3"),
            resources.GetString("cbTitleSize.Items4"),
            resources.GetString("cbTitleSize.Items5"),
            resources.GetString("cbTitleSize.Items6"),
            resources.GetString("cbTitleSize.Items7"),
            resources.GetString("cbTitleSize.Items8"),
            resources.GetString("cbTitleSize.Items9"),
            resources.GetString("cbTitleSize.Items10"),
            resources.GetString("cbTitleSize.Items11"),
            resources.GetString("cbTitleSize.Items12")});
            this.cbTitleSize.Name = "cbTitleSize";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txtTitleData
            // 
            resources.ApplyResources(this.txtTitleData, "txtTitleData");
            this.txtTitleData.Name = "txtTitleData";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Blue;
            this.label13.Name = "label13";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.Blue;
            this.label11.Name = "label11";
            // 
            // cbFieldSize
            // 
            resources.ApplyResources(this.cbFieldSize, "cbFieldSize");
            this.cbFieldSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFieldSize.FormattingEnabled = true;
            this.cbFieldSize.Items.AddRange(new object[] {
            resources.GetString("cbFieldSize.Items"),
            resources.GetString("cbFieldSize.Items1"),
            resources.GetString("cbFieldSize.Items2"),
            resources.GetString("cbFieldSize.Items3"),
            resources.GetString("cbFieldSize.Items4"),
            resources.GetString("cbFieldSize.Items5"),
            resources.GetString("cbFieldSize.Items6"),
            resources.GetString("cbFieldSize.Items7"),
            resources.GetString("cbFieldSize.Items8"),
            resources.GetString("cbFieldSize.Items9"),
            resources.GetString("cbFieldSize.Items10")});
            this.cbFieldSize.Name = "cbFieldSize";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.Blue;
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Name = "label16";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cbPageNumsAlignment);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cbPageNumsStyle);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.cbPrintPageNum);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbPageNumsAlignment
            // 
            resources.ApplyResources(this.cbPageNumsAlignment, "cbPageNumsAlignment");
            this.cbPageNumsAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageNumsAlignment.FormattingEnabled = true;
            this.cbPageNumsAlignment.Items.AddRange(new object[] {
            resources.GetString("cbPageNumsAlignment.Items"),
            resources.GetString("cbPageNumsAlignment.Items1"),
            resources.GetString("cbPageNumsAlignment.Items2")});
            this.cbPageNumsAlignment.Name = "cbPageNumsAlignment";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cbPageNumsStyle
            // 
            resources.ApplyResources(this.cbPageNumsStyle, "cbPageNumsStyle");
            this.cbPageNumsStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageNumsStyle.FormattingEnabled = true;
            this.cbPageNumsStyle.Items.AddRange(new object[] {
            resources.GetString("cbPageNumsStyle.Items"),
            resources.GetString("cbPageNumsStyle.Items1"),
            resources.GetString("cbPageNumsStyle.Items2"),
            resources.GetString("cbPageNumsStyle.Items3")});
            this.cbPageNumsStyle.Name = "cbPageNumsStyle";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // cbPrintPageNum
            // 
            resources.ApplyResources(this.cbPrintPageNum, "cbPrintPageNum");
            this.cbPrintPageNum.Name = "cbPrintPageNum";
            this.cbPrintPageNum.UseVisualStyleBackColor = true;
            this.cbPrintPageNum.CheckedChanged += new System.EventHandler(this.cbPrintPageNum_CheckedChanged);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSaveAs
            // 
            resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // txtField41
            // 
            resources.ApplyResources(this.txtField41, "txtField41");
            this.txtField41.AllowDrop = true;
            this.txtField41.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField41.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField41.Name = "txtField41";
            this.txtField41.ReadOnly = true;
            this.txtField41.TabStop = false;
            this.txtField41.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField41.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField41.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField41.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField41.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField41.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField42
            // 
            resources.ApplyResources(this.txtField42, "txtField42");
            this.txtField42.AllowDrop = true;
            this.txtField42.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField42.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField42.Name = "txtField42";
            this.txtField42.ReadOnly = true;
            this.txtField42.TabStop = false;
            this.txtField42.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField42.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField42.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField42.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField42.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField42.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField40
            // 
            resources.ApplyResources(this.txtField40, "txtField40");
            this.txtField40.AllowDrop = true;
            this.txtField40.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField40.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField40.Name = "txtField40";
            this.txtField40.ReadOnly = true;
            this.txtField40.TabStop = false;
            this.txtField40.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField40.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField40.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField40.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField40.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField40.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.ForeColor = System.Drawing.Color.Blue;
            this.lblStatus.Name = "lblStatus";
            // 
            // gbFields
            // 
            resources.ApplyResources(this.gbFields, "gbFields");
            this.gbFields.Controls.Add(this.btnRealPileSpeed);
            this.gbFields.Controls.Add(this.btnTestNormal);
            this.gbFields.Controls.Add(this.btnRealPileLen);
            this.gbFields.Controls.Add(this.btnProjName);
            this.gbFields.Controls.Add(this.btnIntegrityType);
            this.gbFields.Controls.Add(this.btnCustom);
            this.gbFields.Controls.Add(this.btnIntensity);
            this.gbFields.Controls.Add(this.btnPileNo);
            this.gbFields.Controls.Add(this.btnExpandBottom);
            this.gbFields.Controls.Add(this.btnPileDiameter1);
            this.gbFields.Controls.Add(this.btnPileShape);
            this.gbFields.Controls.Add(this.btnPileType);
            this.gbFields.Controls.Add(this.btnTestTime);
            this.gbFields.Controls.Add(this.btnTester);
            this.gbFields.Controls.Add(this.btnTestLtd);
            this.gbFields.Controls.Add(this.btnBuildTime);
            this.gbFields.Controls.Add(this.btnBuilder);
            this.gbFields.Controls.Add(this.btnTestTopHeight);
            this.gbFields.Controls.Add(this.btnDesignBottomHeight);
            this.gbFields.Controls.Add(this.btnDesignTopHeight);
            this.gbFields.Controls.Add(this.btnTestDevice);
            this.gbFields.Controls.Add(this.btnAuditor);
            this.gbFields.Controls.Add(this.btnIntegrityDetail);
            this.gbFields.Name = "gbFields";
            this.gbFields.TabStop = false;
            // 
            // btnRealPileSpeed
            // 
            resources.ApplyResources(this.btnRealPileSpeed, "btnRealPileSpeed");
            this.btnRealPileSpeed.Name = "btnRealPileSpeed";
            this.btnRealPileSpeed.TabStop = false;
            this.btnRealPileSpeed.Tag = "RealPileSpeed";
            this.btnRealPileSpeed.UseVisualStyleBackColor = true;
            this.btnRealPileSpeed.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnTestNormal
            // 
            resources.ApplyResources(this.btnTestNormal, "btnTestNormal");
            this.btnTestNormal.Name = "btnTestNormal";
            this.btnTestNormal.TabStop = false;
            this.btnTestNormal.Tag = "TestNormal";
            this.btnTestNormal.UseVisualStyleBackColor = true;
            this.btnTestNormal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnRealPileLen
            // 
            resources.ApplyResources(this.btnRealPileLen, "btnRealPileLen");
            this.btnRealPileLen.Name = "btnRealPileLen";
            this.btnRealPileLen.TabStop = false;
            this.btnRealPileLen.Tag = "RealPileLen";
            this.btnRealPileLen.UseVisualStyleBackColor = true;
            this.btnRealPileLen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnProjName
            // 
            resources.ApplyResources(this.btnProjName, "btnProjName");
            this.btnProjName.Name = "btnProjName";
            this.btnProjName.TabStop = false;
            this.btnProjName.Tag = "ProjName";
            this.btnProjName.UseVisualStyleBackColor = true;
            this.btnProjName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnIntegrityType
            // 
            resources.ApplyResources(this.btnIntegrityType, "btnIntegrityType");
            this.btnIntegrityType.Name = "btnIntegrityType";
            this.btnIntegrityType.TabStop = false;
            this.btnIntegrityType.Tag = "IntegrityType";
            this.btnIntegrityType.UseVisualStyleBackColor = true;
            this.btnIntegrityType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnCustom
            // 
            resources.ApplyResources(this.btnCustom, "btnCustom");
            this.btnCustom.Name = "btnCustom";
            this.btnCustom.TabStop = false;
            this.btnCustom.Tag = "Custom";
            this.btnCustom.UseVisualStyleBackColor = true;
            this.btnCustom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnIntensity
            // 
            resources.ApplyResources(this.btnIntensity, "btnIntensity");
            this.btnIntensity.Name = "btnIntensity";
            this.btnIntensity.TabStop = false;
            this.btnIntensity.Tag = "Intensity";
            this.btnIntensity.UseVisualStyleBackColor = true;
            this.btnIntensity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnPileNo
            // 
            resources.ApplyResources(this.btnPileNo, "btnPileNo");
            this.btnPileNo.Name = "btnPileNo";
            this.btnPileNo.TabStop = false;
            this.btnPileNo.Tag = "PileNo";
            this.btnPileNo.UseVisualStyleBackColor = true;
            this.btnPileNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnExpandBottom
            // 
            resources.ApplyResources(this.btnExpandBottom, "btnExpandBottom");
            this.btnExpandBottom.Name = "btnExpandBottom";
            this.btnExpandBottom.TabStop = false;
            this.btnExpandBottom.Tag = "ExpandBottom";
            this.btnExpandBottom.UseVisualStyleBackColor = true;
            this.btnExpandBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnPileDiameter1
            // 
            resources.ApplyResources(this.btnPileDiameter1, "btnPileDiameter1");
            this.btnPileDiameter1.Name = "btnPileDiameter1";
            this.btnPileDiameter1.TabStop = false;
            this.btnPileDiameter1.Tag = "PileDiameter1";
            this.btnPileDiameter1.UseVisualStyleBackColor = true;
            this.btnPileDiameter1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnPileShape
            // 
            resources.ApplyResources(this.btnPileShape, "btnPileShape");
            this.btnPileShape.Name = "btnPileShape";
            this.btnPileShape.TabStop = false;
            this.btnPileShape.Tag = "PileShape";
            this.btnPileShape.UseVisualStyleBackColor = true;
            this.btnPileShape.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnPileType
            // 
            resources.ApplyResources(this.btnPileType, "btnPileType");
            this.btnPileType.Name = "btnPileType";
            this.btnPileType.TabStop = false;
            this.btnPileType.Tag = "PileType";
            this.btnPileType.UseVisualStyleBackColor = true;
            this.btnPileType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnTestTime
            // 
            resources.ApplyResources(this.btnTestTime, "btnTestTime");
            this.btnTestTime.Name = "btnTestTime";
            this.btnTestTime.TabStop = false;
            this.btnTestTime.Tag = "TestTime";
            this.btnTestTime.UseVisualStyleBackColor = true;
            this.btnTestTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnTester
            // 
            resources.ApplyResources(this.btnTester, "btnTester");
            this.btnTester.Name = "btnTester";
            this.btnTester.TabStop = false;
            this.btnTester.Tag = "Tester";
            this.btnTester.UseVisualStyleBackColor = true;
            this.btnTester.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnTestLtd
            // 
            resources.ApplyResources(this.btnTestLtd, "btnTestLtd");
            this.btnTestLtd.Name = "btnTestLtd";
            this.btnTestLtd.TabStop = false;
            this.btnTestLtd.Tag = "TestLtd";
            this.btnTestLtd.UseVisualStyleBackColor = true;
            this.btnTestLtd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnBuildTime
            // 
            resources.ApplyResources(this.btnBuildTime, "btnBuildTime");
            this.btnBuildTime.Name = "btnBuildTime";
            this.btnBuildTime.TabStop = false;
            this.btnBuildTime.Tag = "BuildTime";
            this.btnBuildTime.UseVisualStyleBackColor = true;
            this.btnBuildTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnBuilder
            // 
            resources.ApplyResources(this.btnBuilder, "btnBuilder");
            this.btnBuilder.Name = "btnBuilder";
            this.btnBuilder.TabStop = false;
            this.btnBuilder.Tag = "Builder";
            this.btnBuilder.UseVisualStyleBackColor = true;
            this.btnBuilder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnTestTopHeight
            // 
            resources.ApplyResources(this.btnTestTopHeight, "btnTestTopHeight");
            this.btnTestTopHeight.Name = "btnTestTopHeight";
            this.btnTestTopHeight.TabStop = false;
            this.btnTestTopHeight.Tag = "TestTopHeight";
            this.btnTestTopHeight.UseVisualStyleBackColor = true;
            this.btnTestTopHeight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnDesignBottomHeight
            // 
            resources.ApplyResources(this.btnDesignBottomHeight, "btnDesignBottomHeight");
            this.btnDesignBottomHeight.Name = "btnDesignBottomHeight";
            this.btnDesignBottomHeight.TabStop = false;
            this.btnDesignBottomHeight.Tag = "DesignBottomHeight";
            this.btnDesignBottomHeight.UseVisualStyleBackColor = true;
            this.btnDesignBottomHeight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnDesignTopHeight
            // 
            resources.ApplyResources(this.btnDesignTopHeight, "btnDesignTopHeight");
            this.btnDesignTopHeight.Name = "btnDesignTopHeight";
            this.btnDesignTopHeight.TabStop = false;
            this.btnDesignTopHeight.Tag = "DesignTopHeight";
            this.btnDesignTopHeight.UseVisualStyleBackColor = true;
            this.btnDesignTopHeight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnTestDevice
            // 
            resources.ApplyResources(this.btnTestDevice, "btnTestDevice");
            this.btnTestDevice.Name = "btnTestDevice";
            this.btnTestDevice.TabStop = false;
            this.btnTestDevice.Tag = "TestDevice";
            this.btnTestDevice.UseVisualStyleBackColor = true;
            this.btnTestDevice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnAuditor
            // 
            resources.ApplyResources(this.btnAuditor, "btnAuditor");
            this.btnAuditor.Name = "btnAuditor";
            this.btnAuditor.TabStop = false;
            this.btnAuditor.Tag = "Auditor";
            this.btnAuditor.UseVisualStyleBackColor = true;
            this.btnAuditor.Click += new System.EventHandler(this.btnAuditor_Click);
            this.btnAuditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // btnIntegrityDetail
            // 
            resources.ApplyResources(this.btnIntegrityDetail, "btnIntegrityDetail");
            this.btnIntegrityDetail.Name = "btnIntegrityDetail";
            this.btnIntegrityDetail.TabStop = false;
            this.btnIntegrityDetail.Tag = "IntegrityDetail";
            this.btnIntegrityDetail.UseVisualStyleBackColor = true;
            this.btnIntegrityDetail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            // 
            // txtField50
            // 
            resources.ApplyResources(this.txtField50, "txtField50");
            this.txtField50.AllowDrop = true;
            this.txtField50.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField50.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField50.Name = "txtField50";
            this.txtField50.ReadOnly = true;
            this.txtField50.TabStop = false;
            this.txtField50.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField50.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField50.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField50.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField50.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField50.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField52
            // 
            resources.ApplyResources(this.txtField52, "txtField52");
            this.txtField52.AllowDrop = true;
            this.txtField52.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField52.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField52.Name = "txtField52";
            this.txtField52.ReadOnly = true;
            this.txtField52.TabStop = false;
            this.txtField52.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField52.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField52.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField52.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField52.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField52.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField51
            // 
            resources.ApplyResources(this.txtField51, "txtField51");
            this.txtField51.AllowDrop = true;
            this.txtField51.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField51.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField51.Name = "txtField51";
            this.txtField51.ReadOnly = true;
            this.txtField51.TabStop = false;
            this.txtField51.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField51.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField51.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField51.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField51.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField51.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField60
            // 
            resources.ApplyResources(this.txtField60, "txtField60");
            this.txtField60.AllowDrop = true;
            this.txtField60.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField60.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField60.Name = "txtField60";
            this.txtField60.ReadOnly = true;
            this.txtField60.TabStop = false;
            this.txtField60.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField60.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField60.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField60.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField60.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField60.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField62
            // 
            resources.ApplyResources(this.txtField62, "txtField62");
            this.txtField62.AllowDrop = true;
            this.txtField62.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField62.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField62.Name = "txtField62";
            this.txtField62.ReadOnly = true;
            this.txtField62.TabStop = false;
            this.txtField62.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField62.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField62.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField62.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField62.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField62.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField61
            // 
            resources.ApplyResources(this.txtField61, "txtField61");
            this.txtField61.AllowDrop = true;
            this.txtField61.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField61.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField61.Name = "txtField61";
            this.txtField61.ReadOnly = true;
            this.txtField61.TabStop = false;
            this.txtField61.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField61.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField61.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField61.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField61.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField61.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // cbWaveLen
            // 
            resources.ApplyResources(this.cbWaveLen, "cbWaveLen");
            this.cbWaveLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWaveLen.FormattingEnabled = true;
            this.cbWaveLen.Items.AddRange(new object[] {
            resources.GetString("cbWaveLen.Items"),
            resources.GetString("cbWaveLen.Items1"),
            resources.GetString("cbWaveLen.Items2")});
            this.cbWaveLen.Name = "cbWaveLen";
            // 
            // cbShowPile
            // 
            resources.ApplyResources(this.cbShowPile, "cbShowPile");
            this.cbShowPile.Name = "cbShowPile";
            this.cbShowPile.UseVisualStyleBackColor = true;
            // 
            // cbShowTop
            // 
            resources.ApplyResources(this.cbShowTop, "cbShowTop");
            this.cbShowTop.Name = "cbShowTop";
            this.cbShowTop.UseVisualStyleBackColor = true;
            // 
            // cbShowDirect
            // 
            resources.ApplyResources(this.cbShowDirect, "cbShowDirect");
            this.cbShowDirect.Checked = true;
            this.cbShowDirect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowDirect.Name = "cbShowDirect";
            this.cbShowDirect.UseVisualStyleBackColor = true;
            // 
            // cbShowBottom
            // 
            resources.ApplyResources(this.cbShowBottom, "cbShowBottom");
            this.cbShowBottom.Name = "cbShowBottom";
            this.cbShowBottom.UseVisualStyleBackColor = true;
            this.cbShowBottom.CheckedChanged += new System.EventHandler(this.cbShowBottom_CheckedChanged);
            // 
            // cbLineWidth
            // 
            resources.ApplyResources(this.cbLineWidth, "cbLineWidth");
            this.cbLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLineWidth.FormattingEnabled = true;
            this.cbLineWidth.Items.AddRange(new object[] {
            resources.GetString("cbLineWidth.Items"),
            resources.GetString("cbLineWidth.Items1"),
            resources.GetString("cbLineWidth.Items2"),
            resources.GetString("cbLineWidth.Items3")});
            this.cbLineWidth.Name = "cbLineWidth";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // txtField71
            // 
            resources.ApplyResources(this.txtField71, "txtField71");
            this.txtField71.AllowDrop = true;
            this.txtField71.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField71.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField71.Name = "txtField71";
            this.txtField71.ReadOnly = true;
            this.txtField71.TabStop = false;
            this.txtField71.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField71.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField71.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField71.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField71.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField71.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField72
            // 
            resources.ApplyResources(this.txtField72, "txtField72");
            this.txtField72.AllowDrop = true;
            this.txtField72.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField72.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField72.Name = "txtField72";
            this.txtField72.ReadOnly = true;
            this.txtField72.TabStop = false;
            this.txtField72.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField72.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField72.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField72.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField72.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField72.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // txtField70
            // 
            resources.ApplyResources(this.txtField70, "txtField70");
            this.txtField70.AllowDrop = true;
            this.txtField70.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtField70.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.txtField70.Name = "txtField70";
            this.txtField70.ReadOnly = true;
            this.txtField70.TabStop = false;
            this.txtField70.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
            this.txtField70.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_DragEnter);
            this.txtField70.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyDown);
            this.txtField70.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtField_KeyUp);
            this.txtField70.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseDoubleClick);
            this.txtField70.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtField_MouseDown);
            // 
            // cbDoubleXaxis
            // 
            resources.ApplyResources(this.cbDoubleXaxis, "cbDoubleXaxis");
            this.cbDoubleXaxis.Name = "cbDoubleXaxis";
            this.cbDoubleXaxis.UseVisualStyleBackColor = true;
            // 
            // buttonModify
            // 
            resources.ApplyResources(this.buttonModify, "buttonModify");
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.UseVisualStyleBackColor = true;
            this.buttonModify.Click += new System.EventHandler(this.buttonModify_Click);
            // 
            // cbSpectrum
            // 
            resources.ApplyResources(this.cbSpectrum, "cbSpectrum");
            this.cbSpectrum.Name = "cbSpectrum";
            this.cbSpectrum.UseVisualStyleBackColor = true;
            // 
            // cbDefectDis
            // 
            resources.ApplyResources(this.cbDefectDis, "cbDefectDis");
            this.cbDefectDis.Name = "cbDefectDis";
            this.cbDefectDis.UseVisualStyleBackColor = true;
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // cbBtmTime
            // 
            resources.ApplyResources(this.cbBtmTime, "cbBtmTime");
            this.cbBtmTime.Name = "cbBtmTime";
            this.cbBtmTime.UseVisualStyleBackColor = true;
            // 
            // ELTEVEXFrmSetPileLayout
            // 
            this.AcceptButton = this.btnUpdate;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.Controls.Add(this.cbBtmTime);
            this.Controls.Add(this.cbDefectDis);
            this.Controls.Add(this.cbSpectrum);
            this.Controls.Add(this.buttonModify);
            this.Controls.Add(this.txtField71);
            this.Controls.Add(this.txtField72);
            this.Controls.Add(this.txtField70);
            this.Controls.Add(this.cbLineWidth);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbShowBottom);
            this.Controls.Add(this.cbShowDirect);
            this.Controls.Add(this.cbDoubleXaxis);
            this.Controls.Add(this.cbShowTop);
            this.Controls.Add(this.cbShowPile);
            this.Controls.Add(this.cbWaveLen);
            this.Controls.Add(this.gbFields);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtField61);
            this.Controls.Add(this.txtField62);
            this.Controls.Add(this.txtField51);
            this.Controls.Add(this.txtField52);
            this.Controls.Add(this.txtField60);
            this.Controls.Add(this.txtField41);
            this.Controls.Add(this.txtField50);
            this.Controls.Add(this.txtField42);
            this.Controls.Add(this.txtField40);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.cbFieldSize);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtField22);
            this.Controls.Add(this.cbTitleSize);
            this.Controls.Add(this.txtField31);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtField32);
            this.Controls.Add(this.txtTitleData);
            this.Controls.Add(this.txtField21);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtField30);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtField20);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.txtField11);
            this.Controls.Add(this.cbFooterSize);
            this.Controls.Add(this.txtField10);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtField01);
            this.Controls.Add(this.txtField12);
            this.Controls.Add(this.txtField02);
            this.Controls.Add(this.txtFooterData);
            this.Controls.Add(this.txtField00);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbPrintFooter);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.cbHeaderSize);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtHeaderData);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbPrintHeader);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lvLayoutList);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ELTEVEXFrmSetPileLayout";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ELTEVEXFrmSetPileLayout_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginLeft)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
