/*
 * Edits report page layouts kept as .pjr files in CPITGlobal.ProjectLayoutPath. Choosing a file in
 * the list reads it with CLayoutSerialize.ReadProjectLayout, and refreshProjectLayoutInfo copies
 * it into the controls. btnUpdate_Click does the reverse: it builds a CPITProjectLayout from the
 * controls through the create* helpers and saves it under CurLayoutFileName. Heading fields sit in
 * a two-by-six grid of text boxes that is filled by dragging field buttons onto it, with Ctrl-drag
 * between boxes to swap them and double-click to remove one. Save-as and rename point
 * CurLayoutFileName at a new name, call btnUpdate_Click, and take its status text as the sign of
 * success.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VeldaDex.PIT;
using RentaRo.Properties;

#endregion

namespace RentaRo
{
    /// <summary>
    /// Dialog for choosing, editing, saving, copying, renaming and deleting project layout files.
    /// </summary>
    public class FENLATORFrmSetProjectLayout : Form
    {
        #region 私有字段

        /// <summary>
        /// Grid of the twelve field boxes, indexed [row][column]. It is filled by initFieldList
        /// from the txtFieldRC fields, so txtField13 sits at [1][3].
        /// </summary>
        private List<List<TextBox>> _fieldList;
        /// <summary>
        /// Field button that started the current drag. textBox_DragDrop disables it, or re-enables
        /// it for Custom.
        /// </summary>
        private Button _curButton;
        /// <summary>
        /// Grid box that a Ctrl-drag started from. textBox_DragDrop swaps with it and then clears
        /// it.
        /// </summary>
        private TextBox _curTextBox;
        /// <summary>
        /// Grid size. It must match the txtField names, because initFieldList looks up each name,
        /// and a missing name would leave a null box in the grid.
        /// </summary>
        private int _maxRows = 2;
        private int _maxCols = 6;
        /// <summary>
        /// Tag of the drag source: a field name, or "Custom;value" when dragged from a grid box. It
        /// becomes the Tag of the box that receives the drop.
        /// </summary>
        private string _curFieldName = "";
        /// <summary>
        /// Index of the list item whose layout is currently loaded and highlighted.
        /// </summary>
        private int _curPileFileIndex;
        /// <summary>
        /// True while Ctrl is held in a grid box. It switches drag and drop from placing new fields
        /// to swapping existing ones.
        /// </summary>
        private bool isDrag;

        #endregion

        #region 控件

        private IContainer components;
        private Label lblStatus;
        private Button btnExit;
        private Button btnSaveAs;
        private Button btnDelete;
        private GroupBox groupBox1;
        private ComboBox cbPageNumsStyle;
        private Label label20;
        private CheckBox cbPrintPageNum;
        private Label label16;
        private Label label15;
        private PictureBox pictureBox5;
        private ComboBox cbFieldSize;
        private Label label11;
        private ComboBox cbTitleSize;
        private Label label10;
        private TextBox txtTitleData;
        private Label label12;
        private Label label13;
        private PictureBox pictureBox2;
        private ComboBox cbFooterSize;
        private Label label6;
        private TextBox txtField01;
        private TextBox txtField02;
        private TextBox txtFooterData;
        private TextBox txtField00;
        private Label label8;
        private CheckBox cbPrintFooter;
        private Label label9;
        private PictureBox pictureBox3;
        private ComboBox cbHeaderSize;
        private Label label5;
        private TextBox txtHeaderData;
        private Label label3;
        /// <summary>
        /// Each item's text is a bare file name, used as is for reading, saving and deleting.
        /// </summary>
        private ListView lvLayoutList;
        private ColumnHeader columnHeader1;
        private Button btnUpdate;
        private PictureBox pictureBox1;
        private CheckBox cbPrintHeader;
        private Label label24;
        private NumericUpDown numMarginTop;
        private NumericUpDown numMarginBottom;
        private Label label2;
        private Label label23;
        private GroupBox groupBox2;
        private NumericUpDown numMarginRight;
        private Label label22;
        private NumericUpDown numMarginLeft;
        private Label label21;
        private PictureBox pictureBox4;
        private GroupBox groupBox3;
        private ComboBox cbPageCols;
        private ComboBox cbPageRows;
        private Label label25;
        private Label label26;
        private TextBox txtField11;
        private TextBox txtField12;
        private TextBox txtField10;
        /// <summary>
        /// Holds only the field buttons. Handlers cast every child to Button and match buttons to
        /// grid boxes by Tag.
        /// </summary>
        private GroupBox gbFields;
        private GroupBox groupBox4;
        private NumericUpDown numVMargin;
        private Label label18;
        private NumericUpDown numHMargin;
        private Label label28;
        private ComboBox cbWaveLen;
        private CheckBox cbShowPile;
        private CheckBox cbShowTop;
        private CheckBox cbShowBottom;
        private ComboBox cbLineWidth;
        private Label label1;
        private CheckBox chkIntegrityDetail;
        private Button btnProjName;
        private Button btnTester;
        private Button btnTestLtd;
        private Button btnBuilder;
        private Button btnTestTime;
        private Button btnBuildTime;
        private Button btnPileNo;
        private Button btnPileShape;
        private Button btnPileType;
        private Button btnRealPileSpeed;
        private Button btnRealPileLen;
        private Button btnExpandBottom;
        private Button btnPileDiameter1;
        private Button btnIntensity;
        private Button btnIntegrityType;
        private Button btnIntegrityDetail;
        private Button btnCustom;
        private Label label4;
        private TextBox txtField03;
        private TextBox txtField04;
        private TextBox txtField13;
        private TextBox txtField14;
        private TextBox txtField05;
        private TextBox txtField15;
        private CheckBox cbDoubleXaxis;
        private Button buttonModify;
        private ComboBox cbPageNumsAlignment;
        private Label label7;
        private CheckBox cbSpectrum;
        private CheckBox cbDefectDis;
        private CheckBox cbBtmTime;

        #endregion

        #region 构造函数

        /// <summary>
        /// InitializeComponent must come first, because initFieldList reads the control fields it
        /// creates. loadLayoutFileList then needs _fieldList to show the first layout.
        /// </summary>
        public FENLATORFrmSetProjectLayout()
        {
            InitializeComponent();
            initFieldList();
            loadLayoutFileList();
        }

        /// <summary>
        /// Preselects curFile if a file of that exact name is listed, otherwise the first file.
        /// </summary>
        public FENLATORFrmSetProjectLayout(string curFile)
        {
            InitializeComponent();
            initFieldList();
            loadLayoutFileList(curFile);
        }

        #endregion

        #region 公共字段及方法

        /// <summary>
        /// File name, without folder, that btnUpdate_Click writes to. It follows the selection, and
        /// save-as and rename change it for the length of one save.
        /// </summary>
        public string CurLayoutFileName;

        #endregion

        #region 事件

        private void lvLayoutList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // After a removal, _curPileFileIndex can point past the end. The handler then does
            // nothing, which is why btnDelete_Click calls it again itself. When an item is
            // deselected and nothing is selected, only the highlight reset below runs.
            if (lvLayoutList.Items.Count >= _curPileFileIndex + 1)
            {
                lvLayoutList.Items[_curPileFileIndex].BackColor = Color.FromName("Window");

                if (lvLayoutList.SelectedItems.Count > 0)
                {
                    lvLayoutList.SelectedItems[0].BackColor = Color.FromName("MenuHighlight");
                    _curPileFileIndex = lvLayoutList.SelectedItems[0].Index;
                    CurLayoutFileName = lvLayoutList.SelectedItems[0].Text;

                    CPITProjectLayout projectLayout = new CPITProjectLayout();
                    // The out argument replaces the instance created above with the one read from
                    // the file.
                    CLayoutSerialize.ReadProjectLayout(out projectLayout, lvLayoutList.SelectedItems[0].Text);
                    refreshProjectLayoutInfo(projectLayout);
                }
            }
        }

        private void refreshProjectLayoutInfo(CPITProjectLayout projectLyout)
        {
            // Stored margins are floats and are truncated to whole numbers here. createMargin
            // writes the spin values back as floats.
            numMarginLeft.Value = (int) projectLyout.Margin.Left;
            numMarginRight.Value = (int) projectLyout.Margin.Right;
            numMarginTop.Value = (int) projectLyout.Margin.Top;
            numMarginBottom.Value = (int) projectLyout.Margin.Bottom;
            cbPrintPageNum.Checked = projectLyout.PageNum.Show;
            // The page number style is stored one-based and the combo index is zero-based, so
            // style 2 selects item 1. createPageNum adds the 1 back. LineWidth below follows the
            // same rule.
            cbPageNumsStyle.SelectedIndex = projectLyout.PageNum.Style - 1;
            cbPageNumsAlignment.SelectedIndex = (int) (projectLyout.PageNum.Align);
            // When Checked changes, cbPrintHeader_CheckedChanged fills in a default size and text.
            // The next two lines overwrite those with the stored values, so this order must stay.
            cbPrintHeader.Checked = projectLyout.PageHeader.ShowOrNot;
            txtHeaderData.Text = projectLyout.PageHeader.Text;
            cbHeaderSize.Text = projectLyout.PageHeader.FontSize.ToString();
            txtTitleData.Text = projectLyout.Titile.Text;
            cbTitleSize.Text = projectLyout.Titile.FontSize.ToString();
            cbWaveLen.SelectedIndex = projectLyout.ShowAllWave;
            cbShowPile.Checked = projectLyout.ShowSimpile;
            chkIntegrityDetail.Checked = projectLyout.ShowDirect;

            // cbShowBottom is set before cbBtmTime because unchecking it clears and disables
            // cbBtmTime. Reversed, a stored bottom time could be lost.
            cbShowTop.Checked = projectLyout.ShowPileTop;
            cbShowBottom.Checked = projectLyout.ShowPileBottom;
            cbBtmTime.Checked = projectLyout.ShowBtmTime;
            cbDoubleXaxis.Checked = projectLyout.DoubleXaxis;
            cbLineWidth.SelectedIndex = projectLyout.LineWidth - 1;
            cbSpectrum.Checked = projectLyout.ShowSpectrum;
            cbDefectDis.Checked = projectLyout.ShowDefDitance;

            cbPageRows.Text = projectLyout.PileRows.ToString();
            cbPageCols.Text = projectLyout.PileCols.ToString();

            // Same order as the header: the CheckedChanged defaults are overwritten by the two
            // stored values that follow.
            cbPrintFooter.Checked = projectLyout.PageFooter.ShowOrNot;
            txtFooterData.Text = projectLyout.PageFooter.Text;
            cbFooterSize.Text = projectLyout.PageFooter.FontSize.ToString();

            numHMargin.Value = (decimal) projectLyout.HorizontalMargin;
            numVMargin.Value = (decimal) projectLyout.VerticalMargin;

            // With no table, the grid and the field font size keep whatever the previously shown
            // layout left in them.
            if (projectLyout.Tables.Count == 0)
            {
                return;
            }
            // Clears every box and re-enables every button first, so only the fields placed below
            // end up disabled.
            refreshFields();
            int maxRow = projectLyout.Tables[0].Rows.Count;
            // createTable appends a wave-curve row and, when ShowDirect is set, an
            // integrity-detail row after the field rows. These are left out here. Example: one
            // field row with ShowDirect set gives 3 stored rows, so maxRow is 1.
            maxRow = projectLyout.ShowDirect ? maxRow - 2 : maxRow - 1;
            for (int i = 0; i < maxRow; i++)
            {
                for (int j = 0; j < _maxCols; j++)
                {
                    // Stored rows hold only their filled cells, packed to the left, so they can be
                    // shorter than _maxCols. The remaining boxes stay empty.
                    if (projectLyout.Tables[0].Rows[i].Cells.Count > j)
                    {
                        _fieldList[i][j].Text = projectLyout.Tables[0].Rows[i].Cells[j].Name;
                        if (projectLyout.Tables[0].Rows[i].Cells[j].FieldName == "Custom")
                        {
                            // Custom cells keep their value in the tag as "Custom;value", which
                            // createTable splits apart again.
                            _fieldList[i][j].Tag = string.Format("{0};{1}", "Custom",
                                projectLyout.Tables[0].Rows[i].Cells[j].FieldValue);

                            if (_fieldList[i][j].Text != "")
                            {
                                string name = "btnCustom";
                                // ReSharper disable once UnusedVariable
                                Button curBtn =
                                    GetType().GetField(name,
                                        System.Reflection.BindingFlags.IgnoreCase |
                                        System.Reflection.BindingFlags.Instance |
                                        System.Reflection.BindingFlags.NonPublic).GetValue(
                                        this) as Button; //得到obj对象中名为“name”的字段值  
                            }
                        }
                        else
                        {
                            // Other cells carry the plain field name. The button named "btn" plus
                            // that name, looked up ignoring case, is disabled so the same field
                            // cannot be dropped a second time.
                            _fieldList[i][j].Tag = projectLyout.Tables[0].Rows[i].Cells[j].FieldName;

                            if (_fieldList[i][j].Text != "")
                            {
                                string name = "btn" + _fieldList[i][j].Tag;
                                Button curBtn =
                                    GetType().GetField(name,
                                        System.Reflection.BindingFlags.IgnoreCase |
                                        System.Reflection.BindingFlags.Instance |
                                        System.Reflection.BindingFlags.NonPublic).GetValue(
                                        this) as Button; //得到obj对象中名为“name”的字段值  
                                if (curBtn != null) curBtn.Enabled = false;
                            }
                        }
                    }
                }
            }
            // The grid font size is read back from SignatureTop, because createSignature writes
            // cbFieldSize into both signatures.
            cbFieldSize.Text = projectLyout.SignatureTop.FontSize.ToString();
        }

        /// <summary>
        /// Checks inputs in a fixed order and stops at the first problem, showing a red message in
        /// lblStatus and returning false. Header, footer and page-number inputs are required only
        /// when their box is checked. These checks keep the Convert.ToInt32 calls in the create*
        /// helpers away from empty text.
        /// </summary>
        private bool validateLayoutInput()
        {
            if (string.IsNullOrEmpty(cbTitleSize.Text))
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = "提示：标题区输入错误";
                return false;
            }
            if (string.IsNullOrEmpty(cbFieldSize.Text))
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = "提示：表头区输入错误";
                return false;
            }
            if (cbPrintHeader.Checked)
            {
                if (cbHeaderSize.Text == "" || txtHeaderData.Text == "")
                {
                    lblStatus.ForeColor = Color.Red;
                    lblStatus.Text = "提示：页眉区输入错误";
                    return false;
                }
            }
            if (cbPrintFooter.Checked)
            {
                if (cbFooterSize.Text == "" || txtFooterData.Text == "")
                {
                    lblStatus.ForeColor = Color.Red;
                    lblStatus.Text = "提示：页脚区输入错误";
                    return false;
                }
            }
            if (cbPrintPageNum.Checked)
                if (cbPageNumsStyle.Text == "")
                {
                    lblStatus.ForeColor = Color.Red;
                    lblStatus.Text = "提示：页码区输入错误";
                    return false;
                }
            if (cbPageRows.Text == "" || cbPageCols.Text == "")
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = "提示：波形布局输入错误";
                return false;
            }
            if (cbWaveLen.Text == "")
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = "提示：波形区输入错误";
                return false;
            }
            if (cbLineWidth.Text == "")
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = "提示：波形区输入错误";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts every drag over a grid box as a copy. What is being dropped is looked at only in
        /// textBox_DragDrop.
        /// </summary>
        private void textBox_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Starts a drag whose payload is the button caption. The button and its Tag are kept in
        /// fields because textBox_DragDrop reads them, and DoDragDrop returns only once the drop
        /// has been handled.
        /// </summary>
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            _curButton = (Button) sender;
            _curFieldName = _curButton.Tag.ToString();
            _curButton.DoDragDrop(_curButton.Text, DragDropEffects.Copy);
        }

        /// <summary>
        /// Handles a drop on a grid box. With Ctrl held it swaps two boxes. Otherwise it places the
        /// dragged field and keeps each row packed to the left.
        /// </summary>
        private void textBox_DragDrop(object sender, DragEventArgs e)
        {
            TextBox tb = (TextBox) sender;
            string txtboxName = tb.Name;
            int idx = txtboxName.IndexOf("txtField", StringComparison.Ordinal);
            // Row and column are the two digits after "txtField", so txtField13 gives row 1,
            // column 3. This works only while both indices stay single digits.
            int row = Convert.ToInt32(txtboxName.Substring(idx + 8, 1));
            int col = Convert.ToInt32(txtboxName.Substring(idx + 8 + 1, 1));
            bool isStop = false;
            if (isDrag)
            {
                // Swaps only when the target already holds a field. A Ctrl-drop onto an empty box
                // changes nothing.
                if (_curTextBox != null && tb.Text != "" && !string.IsNullOrEmpty(_curTextBox.Tag.ToString()))
                {
                    string tag = tb.Tag.ToString();
                    string text = tb.Text;
                    tb.Text = _curTextBox.Text;
                    tb.Tag = _curTextBox.Tag;
                    _curTextBox.Tag = tag;
                    _curTextBox.Text = text;
                    _curTextBox = null;
                }
            }
            else
            {
                // Dropping onto a filled box replaces that field, and the button whose Tag matches
                // the old field is enabled again. The col-- here is undone by col + 1 below, so
                // the field lands on the target box itself.
                if (!string.IsNullOrEmpty(tb.Text))
                {
                    col--;
                    if (!isStop)
                        foreach (Button control in gbFields.Controls)
                            if (control.Tag.Equals(tb.Tag))
                                control.Enabled = true;
                    isStop = true;
                }
                // Dropping onto an empty box walks left to the last filled box, so rows never have
                // gaps. Example: 00 and 01 filled, drop on 04; 04, 03 and 02 are empty, 01 stops
                // the walk, and the field goes to 02. If the whole row is empty, col reaches -1
                // and the field goes to column 0.
                while (!isStop)
                {
                    if (string.IsNullOrEmpty(_fieldList[row][col].Text))
                    {
                        col--;
                        if (col == -1)
                            isStop = true;
                    }
                    else
                        isStop = true;
                }
                tb = _fieldList[row][col + 1];
                e.Effect = DragDropEffects.Copy;
                tb.Text = (string) e.Data.GetData(DataFormats.Text);
                tb.Tag = _curFieldName;
                // Disables the used button so each field appears once.
                _curButton.Enabled = false;

                // The Custom button stays enabled so it can be placed many times. Its name and
                // value come from ELTEVEXFrmReportField rather than from the drag payload.
                if (_curButton.Name == "btnCustom")
                {
                    _curButton.Enabled = true;
                    ELTEVEXFrmReportField frmReportField = new ELTEVEXFrmReportField();
                    if (frmReportField.ShowDialog() == DialogResult.OK)
                    {
                        tb.Text = frmReportField.FieldName;
                        tb.Tag = string.Format("{0};{1}", "Custom", frmReportField.FieldValue);
                    }
                    else
                    {
                        // Cancelling the custom dialog leaves the chosen box empty.
                        tb.Text = "";
                        tb.Tag = null;
                    }
                }
            }
        }

        /// <summary>
        /// Key events reach the grid box that has focus, so Ctrl must be pressed there to switch on
        /// swap mode.
        /// </summary>
        private void txtField_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                isDrag = true;
            }
        }

        /// <summary>
        /// Releasing Ctrl ends swap mode and forgets the drag source.
        /// </summary>
        private void txtField_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                isDrag = false;
                _curTextBox = null;
                _curFieldName = "";
            }
        }

        /// <summary>
        /// Removes the double-clicked field, re-enables its button, and shifts the filled boxes to
        /// its right one place left. Example: A B C D in columns 0 to 3, double-click column 1: C
        /// moves to 1, D to 2, and column 3 is cleared, giving A C D.
        /// </summary>
        private void textBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TextBox tb = (TextBox) sender;
            string txtboxName = tb.Name;
            int idx = txtboxName.IndexOf("txtField", StringComparison.Ordinal);
            int row = Convert.ToInt32(txtboxName.Substring(idx + 8, 1));
            int col = Convert.ToInt32(txtboxName.Substring(idx + 8 + 1, 1));
            foreach (Button control in gbFields.Controls)
                if (control.Tag.Equals(tb.Tag))
                    control.Enabled = true;
            bool isStop = false;
            int tmpCol = col;
            while (!isStop)
            {
                tmpCol++;
                if (tmpCol < _fieldList[row].Count)
                {
                    if (!string.IsNullOrEmpty(_fieldList[row][tmpCol].Text))
                    {
                        // Copies the next filled box into the current slot. That box then becomes
                        // the slot to fill, and the last one reached is cleared after the loop.
                        _fieldList[row][col].Text = _fieldList[row][tmpCol].Text;
                        _fieldList[row][col].Tag = _fieldList[row][tmpCol].Tag;
                        col = tmpCol;
                    }
                }
                else
                {
                    isStop = true;
                }
            }
            tb = _fieldList[row][col];
            tb.Clear();
            // The tag becomes "" rather than null. createTable treats both the same way.
            tb.Tag = "";
        }

        /// <summary>
        /// Only with Ctrl held does a press on a filled box start a drag from it. The box is kept
        /// in _curTextBox for the swap.
        /// </summary>
        private void txtField_MouseDown(object sender, MouseEventArgs e)
        {
            if (isDrag)
            {
                _curTextBox = (TextBox) sender;
                if (!string.IsNullOrEmpty(_curTextBox.Text))
                {
                    _curFieldName = _curTextBox.Tag.ToString();
                    _curTextBox.DoDragDrop(_curTextBox.Text, DragDropEffects.Copy);
                }
            }
        }

        #region 工具栏相关

        /// <summary>
        /// Sets the result to OK after the button's own Cancel result has been applied, so the
        /// caller sees OK even when the dialog is left with Escape through CancelButton.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // A layout whose name contains Resources.String65 is never overwritten, and nothing is
            // shown in that case.
            if (!validateLayoutInput() || CurLayoutFileName.Contains(Resources.String65))
            {
                return;
            }
            // Builds the complete layout from the controls. The table needs _fieldList, and the
            // Convert.ToInt32 calls rely on the validation above.
            CPITProjectLayout projectLayout = new CPITProjectLayout();
            projectLayout.Margin = createMargin();
            projectLayout.PageHeader = createPageHeader();
            projectLayout.PageFooter = createPageFooter();
            projectLayout.Titile = createTitile();
            projectLayout.SignatureTop = createSignature(true);
            projectLayout.Tables = new List<CTable>();
            projectLayout.Tables.Add(createTable());
            projectLayout.SignatureDown = createSignature(false);
            projectLayout.PageNum = createPageNum();
            projectLayout.ShowAllWave = cbWaveLen.SelectedIndex;
            createOtherInfo(projectLayout);
            // Resources.String66 appears only when the file was written. btnSaveAs_Click and
            // buttonModify_Click compare the status text against it to learn whether the save
            // succeeded.
            if (CLayoutSerialize.SaveProjectLayout(projectLayout, CurLayoutFileName))
            {
                lblStatus.ForeColor = Color.Green;
                lblStatus.Text = Resources.String66;
            }
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            if (!validateLayoutInput()) return;

            // Nothing happens unless the save-as dialog returns Yes; OK does not count.
            ELTEVEXFrmSaveAs frmSaveAs = new ELTEVEXFrmSaveAs();
            if (frmSaveAs.ShowDialog() == DialogResult.Yes)
            {
                // The new layout is written through btnUpdate_Click, which shows String66 only when
                // it has written the file, and then selected. That selection reloads it from disk
                // through the change handler. A name already listed keeps its one entry.
                CurLayoutFileName = frmSaveAs.FileName + ".pjr";
                lblStatus.Text = "";
                btnUpdate_Click(null, null);
                if (lblStatus.Text != Resources.String66)
                {
                    // After a failed save, the target goes back to the loaded item's name so later
                    // saves do not write to the rejected name.
                    CurLayoutFileName = lvLayoutList.Items[_curPileFileIndex].Text;
                    return;
                }
                ListViewItem newItem = lvLayoutList.FindItemWithText(CurLayoutFileName, false, 0, false) ?? lvLayoutList.Items.Add(CurLayoutFileName);
                lblStatus.ForeColor = Color.Green;
                lblStatus.Text = Resources.String67;
                lvLayoutList.Focus();
                // Deselects the loaded item first, so that selecting the new one leaves it as the
                // only selection.
                lvLayoutList.Items[_curPileFileIndex].Selected = false;
                newItem.Selected = true;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Refuses when nothing is selected, when this is the last layout (so the list never
            // becomes empty), or when the name is one that must not be overwritten.
            if (_curPileFileIndex < 0 || lvLayoutList.SelectedItems.Count == 0 || lvLayoutList.Items.Count == 1 || CurLayoutFileName.Contains(Resources.String65))
                return;
            if (MessageBox.Show(Resources.String73, Resources.String2, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==
                DialogResult.Cancel)
                return;
            // The path is the layout folder string joined directly with the file name.
            File.Delete(CPITGlobal.ProjectLayoutPath + lvLayoutList.SelectedItems[0].Text);
            // Removes the item at _curPileFileIndex, the loaded one, which the guard above expects
            // to be the selected one.
            lvLayoutList.Items.RemoveAt(_curPileFileIndex);
            lvLayoutList.Focus();
            lvLayoutList.Items[0].Selected = true;
            _curPileFileIndex = 0;
            // The selection event raised above may still see the old index. Example: three items
            // and the last one deleted; the count drops to 2, the guard in the handler fails for
            // index 2, and nothing is loaded. Resetting the index to 0 and calling the handler
            // directly loads the first layout.
            lvLayoutList_SelectedIndexChanged(null, null);
        }

        #endregion

        #region 布局相关方法

        /// <summary>
        /// Copies the four margin spin boxes into a CMargin as floats.
        /// </summary>
        private CMargin createMargin()
        {
            return new CMargin()
            {
                Left = (float) numMarginLeft.Value,
                Right = (float) numMarginRight.Value,
                Top = (float) numMarginTop.Value,
                Bottom = (float) numMarginBottom.Value
            };
        }

        /// <summary>
        /// A header is filled in only when it is checked. Otherwise the CPageHeader is returned as
        /// its constructor left it. Height is twice the font size, so size 12 gives 24, and the
        /// font is Times New Roman.
        /// </summary>
        private CPageHeader createPageHeader()
        {
            CPageHeader pageHeader = new CPageHeader();
            {
                if (cbPrintHeader.Checked)
                {
                    pageHeader.Text = txtHeaderData.Text.Trim();
                    pageHeader.FontSize = Convert.ToInt32(cbHeaderSize.Text);
                    pageHeader.Height = pageHeader.FontSize*2;
                    pageHeader.TextFont = new Font("Times New Roman", pageHeader.FontSize);
                    pageHeader.Align = ETextAlign.Center;
                    pageHeader.ShowOrNot = cbPrintHeader.Checked; //默认显示页眉
                }
            }
            return pageHeader;
        }

        /// <summary>
        /// Same rules as the header: filled in only when checked, with height twice the font size.
        /// </summary>
        private CPageFooter createPageFooter()
        {
            CPageFooter pageFooter = new CPageFooter();
            {
                if (cbPrintFooter.Checked)
                {
                    pageFooter.Text = txtFooterData.Text.Trim();
                    pageFooter.FontSize = Convert.ToInt32(cbFooterSize.Text);
                    pageFooter.Height = pageFooter.FontSize*2;
                    pageFooter.TextFont = new Font("Times New Roman", pageFooter.FontSize);
                    pageFooter.Align = ETextAlign.Center;
                    pageFooter.ShowOrNot = cbPrintFooter.Checked; //默认显示页脚
                }
            }
            return pageFooter;
        }

        /// <summary>
        /// The title is always shown. validateLayoutInput has already made sure cbTitleSize has
        /// text, so the conversion gets a number.
        /// </summary>
        private CTitile createTitile()
        {
            CTitile title = new CTitile();
            {
                title.Text = txtTitleData.Text.Trim();
                title.FontSize = Convert.ToInt32(cbTitleSize.Text);
                title.Height = title.FontSize*2;
                title.TextFont = new Font("Times New Roman", title.FontSize);
                title.Align = ETextAlign.Center;
                title.ShowOrNot = true; //默认显示标题
            }
            return title;
        }

        /// <summary>
        /// Both signatures take their font size from cbFieldSize, right-aligned, with height twice
        /// that size. refreshProjectLayoutInfo reads the size back from SignatureTop.
        /// </summary>
        private CSignature createSignature(bool isTop)
        {
            CSignature signature = new CSignature();
            {
                signature.FontSize = Convert.ToInt32(cbFieldSize.Text);
                signature.Height = signature.FontSize*2;
                signature.TextFont = new Font("Times New Roman", signature.FontSize);
                signature.Align = ETextAlign.Right;
                if (isTop)
                    // ReSharper disable once LocalizableElement
                    signature.Text = "";
                else
                    // ReSharper disable once LocalizableElement
                    signature.Text = "";
            }
            return signature;
        }

        /// <summary>
        /// Turns the grid into a CTable with one row per non-empty grid row, followed by a
        /// wave-curve row and, when chkIntegrityDetail is checked, an integrity-detail row.
        /// refreshProjectLayoutInfo relies on this layout when it reads a table back.
        /// </summary>
        private CTable createTable()
        {
            CTable table = new CTable();
            for (int i = 0; i < _maxRows; i++)
            {
                CRow row = new CRow();
                for (int j = 0; j < _maxCols; j++)
                {
                    string txt = _fieldList[i][j].Text;
                    // ReSharper disable once AssignNullToNotNullAttribute
                    // ReSharper disable once PossibleNullReferenceException
                    string tag = _fieldList[i][j].Tag == null ? "" : _fieldList[i][j].Tag.ToString();
                    string value = "";
                    // A custom tag is split into field name and value, so "Custom;abc" gives
                    // FieldName "Custom" and value "abc". Plain field names keep an empty value.
                    if (tag.StartsWith("Custom;"))
                    {
                        value = tag.Split(';')[1];
                        tag = tag.Split(';')[0];
                    }
                    // Empty boxes are skipped, so each row holds only filled cells, and row.Count
                    // keeps pace with Cells.
                    if (txt != "")
                    {
                        row.Cells.Add(new CCell(txt, tag, value));
                        row.Count++;
                    }
                }
                // Empty grid rows are dropped. If only grid row 1 is filled, it is saved as the
                // first row and loads back into grid row 0.
                if (row.Cells.Count > 0)
                {
                    table.Rows.Add(row);
                }
            }
            //波型行
            table.Rows.Add(new CRow());
            // Wave row, with the caption from Resources.String86 and the field name "WaveCurve".
            table.Rows[table.Rows.Count - 1].Cells.Add(new CCell(Resources.String86, "WaveCurve"));
            // This extra row is why refreshProjectLayoutInfo subtracts 2 instead of 1 when
            // ShowDirect is set.
            if (chkIntegrityDetail.Checked)
            {
                table.Rows.Add(new CRow());
                table.Rows[table.Rows.Count - 1].Cells.Add(new CCell(Resources.String87, "IntegrityDetail"));
            }
            return table;
        }

        /// <summary>
        /// Page number settings are filled in only when printing is checked. Style is the combo
        /// index plus 1, and Align is the alignment index cast to ETextAlign.
        /// </summary>
        private CPageNum createPageNum()
        {
            CPageNum pageNum = new CPageNum();
            if (cbPrintPageNum.Checked)
            {
                pageNum.Style = cbPageNumsStyle.SelectedIndex + 1;
                pageNum.Height = 16;
                pageNum.Show = cbPrintPageNum.Checked;
                pageNum.Align = (ETextAlign) (cbPageNumsAlignment.SelectedIndex);
            }
            return pageNum;
        }

        /// <summary>
        /// Copies the wave-area options into the layout. LineWidth is the combo index plus 1. Rows
        /// and columns are parsed from the combo text, which validateLayoutInput has checked is not
        /// empty.
        /// </summary>
        private void createOtherInfo(CPITProjectLayout layout)
        {
            layout.ShowAllWave = cbWaveLen.SelectedIndex;
            layout.ShowDirect = chkIntegrityDetail.Checked;
            layout.ShowSimpile = cbShowPile.Checked;
            layout.ShowPileTop = cbShowTop.Checked;
            layout.ShowBtmTime = cbBtmTime.Checked;
            layout.ShowPileBottom = cbShowBottom.Checked;
            layout.ShowSpectrum = cbSpectrum.Checked;
            layout.ShowDefDitance = cbDefectDis.Checked;
            layout.DoubleXaxis = cbDoubleXaxis.Checked;
            layout.LineWidth = cbLineWidth.SelectedIndex + 1;
            layout.PileRows = Convert.ToInt32(cbPageRows.Text); //行数
            layout.PileCols = Convert.ToInt32(cbPageCols.Text); //列数

            //设置间距
            layout.HorizontalMargin = (float) numHMargin.Value;
            layout.VerticalMargin = (float) numVMargin.Value;
        }

        #endregion

        #region 辅助方法

        /// <summary>
        /// Builds the grid by looking up private fields named txtField plus row and column. This
        /// only works after InitializeComponent has created them.
        /// </summary>
        private void initFieldList()
        {
            _fieldList = new List<List<TextBox>>();
            for (int i = 0; i < _maxRows; i++)
            {
                _fieldList.Add(new List<TextBox>());
                for (int j = 0; j < _maxCols; j++)
                {
                    // String concatenation runs left to right, so row 0 and column 5 give
                    // "txtField05".
                    string name = "txtField" + i + j;
                    TextBox tb = GetType().GetField(name,
                        System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Instance |
                        System.Reflection.BindingFlags.NonPublic).GetValue(this) as TextBox;
                    //得到obj对象中名为“name”的字段值
                    _fieldList[i].Add(tb);
                }
            }
        }

        /// <summary>
        /// Returns the form to an empty grid with every field button usable.
        /// </summary>
        private void refreshFields()
        {
            foreach (Control control in gbFields.Controls)
            {
                if (control is Button) control.Enabled = true;
            }
            for (int i = 0; i < _maxRows; i++)
            {
                for (int j = 0; j < _maxCols; j++)
                {
                    _fieldList[i][j].Text = "";
                    _fieldList[i][j].Tag = null;
                }
            }
        }

        /// <summary>
        /// Fills the list with the .pjr file names, selects curFile or the first file, and loads
        /// that layout into the controls. With no files, nothing is selected or loaded and
        /// CurLayoutFileName stays unset.
        /// </summary>
        private void loadLayoutFileList(string curFile = "")
        {
            // Also removes the sample item that InitializeComponent adds from resources.
            lvLayoutList.Items.Clear();

            string[] listfiles = Directory.GetFiles(CPITGlobal.ProjectLayoutPath, "*.pjr");
            foreach (string filepath in listfiles)
            {
                // Only the file name is kept; readers and writers add the folder themselves.
                string filename = new FileInfo(filepath).Name;
                lvLayoutList.Items.Add(filename);
            }
            lvLayoutList.Focus();
            if (lvLayoutList.Items.Count > 0)
            {
                // Falls back to index 0 when curFile is empty or not listed.
                int idx = 0;
                for (int i = 0; i < lvLayoutList.Items.Count; i++)
                {
                    if (lvLayoutList.Items[i].Text == curFile)
                    {
                        idx = i;
                        break;
                    }
                }
                lvLayoutList.Items[idx].Selected = true;
                _curPileFileIndex = idx;
                // The speed button caption follows the unit setting, showing (km/s) when
                // WSUnitType is KM and (m/s) otherwise. It is set only when files exist.
                string wstype = CPITUIArgs.Instance.WSUnitType == EWSUnitType.KM ? "(km/s)" : "(m/s)";
                btnRealPileSpeed.Text = Resources.String80 + wstype;
                CPITProjectLayout layout = new CPITProjectLayout();
                // Loads the chosen layout directly rather than relying on the selection event.
                CLayoutSerialize.ReadProjectLayout(out layout, lvLayoutList.Items[_curPileFileIndex].Text);
                refreshProjectLayoutInfo(layout);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Checking fills in the first size and the default text from Resources.String88 and
        /// selects the text for editing. Unchecking clears both.
        /// </summary>
        private void cbPrintHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (cbPrintHeader.Checked)
            {
                cbHeaderSize.SelectedIndex = 0;
                txtHeaderData.Text = Resources.String88;
                txtHeaderData.Focus();
                txtHeaderData.SelectAll();
            }
            else
            {
                cbHeaderSize.SelectedIndex = -1;
                txtHeaderData.Text = "";
            }
        }

        /// <summary>
        /// Same behaviour for the footer, with default text from Resources.String89.
        /// </summary>
        private void cbPrintFooter_CheckedChanged(object sender, EventArgs e)
        {
            if (cbPrintFooter.Checked)
            {
                cbFooterSize.SelectedIndex = 0;
                txtFooterData.Text = Resources.String89;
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
        /// Style and alignment can be changed only while page numbers are printed.
        /// </summary>
        private void cbPrintPageNum_CheckedChanged(object sender, EventArgs e)
        {
            cbPageNumsAlignment.Enabled = cbPrintPageNum.Checked;
            cbPageNumsStyle.Enabled = cbPrintPageNum.Checked;
        }

        /// <summary>
        /// Renames the selected layout by saving the current settings under the new name and then
        /// deleting the old file.
        /// </summary>
        private void buttonModify_Click(object sender, EventArgs e)
        {
            if (!validateLayoutInput())
            {
                return;
            }

            if (lvLayoutList.SelectedItems.Count == 0)
            {
                MessageBox.Show(Resources.String90);
                return;
            }
            ListViewItem selectedItem = lvLayoutList.SelectedItems[0];
            // The layout named Resources.String65 plus ".pjr" cannot be renamed.
            if (selectedItem.Text == Resources.String65 + ".pjr")
            {
                MessageBox.Show(Resources.String82);
                return;
            }
            ELTEVEXFrmRename frmRename = new ELTEVEXFrmRename();
            // Only OK goes on. A name already listed, its own included, is not taken.
            if (frmRename.ShowDialog() != DialogResult.OK || lvLayoutList.FindItemWithText(frmRename.FileName + ".pjr", false, 0, false) != null)
                return;
            // The new file is written before the old file and list entry are removed, and only
            // when btnUpdate_Click has written it (it then shows String66).
            CurLayoutFileName = frmRename.FileName + ".pjr";
            lblStatus.Text = "";
            btnUpdate_Click(null, null);
            if (lblStatus.Text != Resources.String66)
            {
                CurLayoutFileName = selectedItem.Text;
                return;
            }
            // Items.Add appends, so the new entry is last, and the last item is selected below.
            // Removing the old item does not change that.
            lvLayoutList.Items.Add(CurLayoutFileName);
            // The old file is deleted only after the new one has been written.
            File.Delete(CPITGlobal.ProjectLayoutPath + selectedItem.Text);
            lvLayoutList.Items.Remove(selectedItem);
            lblStatus.ForeColor = Color.Green;
            lblStatus.Text = Resources.String83;
            lvLayoutList.Focus();
            lvLayoutList.Items[_curPileFileIndex].Selected = false;
            lvLayoutList.Items[lvLayoutList.Items.Count - 1].Selected = true;
        }

        private void FENLATORFrmSetProjectLayout_Load(object sender, EventArgs e)
        {
        }

        private void cbShowBottom_CheckedChanged(object sender, EventArgs e)
        {
            // A bottom time can only be kept when the bottom is shown. Unchecking the bottom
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Releases the component container, if there is one, along with the form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Makes a grid box a read-only drop target, so it can only be changed by dragging or
        /// double-clicking. It also wires the drag, Ctrl-key and double-click handlers.
        /// </summary>
        private void setupFieldTextBox(TextBox tb, ComponentResourceManager resources, string name)
        {
            resources.ApplyResources(tb, name);
            tb.AllowDrop = true;
            tb.BackColor = Color.FromArgb(255, 255, 192);
            tb.Cursor = Cursors.SizeAll;
            tb.Name = name;
            tb.ReadOnly = true;
            tb.TabStop = false;
            tb.DragDrop += textBox_DragDrop;
            tb.DragEnter += textBox_DragEnter;
            tb.KeyDown += txtField_KeyDown;
            tb.KeyUp += txtField_KeyUp;
            tb.MouseDoubleClick += textBox_MouseDoubleClick;
            tb.MouseDown += txtField_MouseDown;
        }

        /// <summary>
        /// The Tag becomes the cell's FieldName when saving, and "btn" plus the Tag is how
        /// refreshProjectLayoutInfo finds the button again.
        /// </summary>
        private void setupFieldButton(Button btn, ComponentResourceManager resources, string name, string tag)
        {
            resources.ApplyResources(btn, name);
            btn.Name = name;
            btn.TabStop = false;
            btn.Tag = tag;
            btn.UseVisualStyleBackColor = true;
            btn.MouseDown += button_MouseDown;
        }

        /// <summary>
        /// Applies resources and a single-line border to a picture box.
        /// </summary>
        private void setupPictureBox(PictureBox pb, ComponentResourceManager resources, string name)
        {
            resources.ApplyResources(pb, name);
            pb.BackColor = SystemColors.Control;
            pb.BorderStyle = BorderStyle.FixedSingle;
            pb.Name = name;
            pb.TabStop = false;
        }

        /// <summary>
        /// Reads combo items stored as name.Items, name.Items1, name.Items2 and so on. A count of 3
        /// for "cbWaveLen" reads "cbWaveLen.Items", "cbWaveLen.Items1" and "cbWaveLen.Items2".
        /// </summary>
        private static object[] getItems(ComponentResourceManager resources, string name, int count)
        {
            object[] items = new object[count];
            for (int i = 0; i < count; i++)
            {
                items[i] = resources.GetString(i == 0 ? name + ".Items" : name + ".Items" + i);
            }
            return items;
        }

        /// <summary>
        /// Creates every control, applies layout and text from the form's resources, and attaches
        /// the handlers. Enter triggers btnUpdate as AcceptButton and Escape triggers btnExit as
        /// CancelButton. The sample list item added here is replaced by loadLayoutFileList.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FENLATORFrmSetProjectLayout));
            lblStatus = new Label();
            btnExit = new Button();
            btnSaveAs = new Button();
            btnDelete = new Button();
            groupBox1 = new GroupBox();
            cbPageNumsStyle = new ComboBox();
            label20 = new Label();
            cbPrintPageNum = new CheckBox();
            label16 = new Label();
            label15 = new Label();
            cbFieldSize = new ComboBox();
            label11 = new Label();
            cbTitleSize = new ComboBox();
            label10 = new Label();
            txtTitleData = new TextBox();
            label12 = new Label();
            label13 = new Label();
            cbFooterSize = new ComboBox();
            label6 = new Label();
            txtField01 = new TextBox();
            txtField02 = new TextBox();
            txtFooterData = new TextBox();
            txtField00 = new TextBox();
            label8 = new Label();
            cbPrintFooter = new CheckBox();
            label9 = new Label();
            cbHeaderSize = new ComboBox();
            label5 = new Label();
            txtHeaderData = new TextBox();
            label3 = new Label();
            lvLayoutList = new ListView();
            columnHeader1 = new ColumnHeader();
            btnUpdate = new Button();
            cbPrintHeader = new CheckBox();
            label24 = new Label();
            numMarginTop = new NumericUpDown();
            numMarginBottom = new NumericUpDown();
            label2 = new Label();
            label23 = new Label();
            groupBox2 = new GroupBox();
            numMarginRight = new NumericUpDown();
            label22 = new Label();
            numMarginLeft = new NumericUpDown();
            label21 = new Label();
            groupBox3 = new GroupBox();
            cbPageCols = new ComboBox();
            cbPageRows = new ComboBox();
            label25 = new Label();
            label26 = new Label();
            txtField11 = new TextBox();
            txtField12 = new TextBox();
            txtField10 = new TextBox();
            gbFields = new GroupBox();
            btnCustom = new Button();
            btnIntegrityDetail = new Button();
            btnIntegrityType = new Button();
            btnRealPileSpeed = new Button();
            btnIntensity = new Button();
            btnRealPileLen = new Button();
            btnExpandBottom = new Button();
            btnPileDiameter1 = new Button();
            btnProjName = new Button();
            btnPileShape = new Button();
            btnPileNo = new Button();
            btnPileType = new Button();
            btnBuilder = new Button();
            btnTestTime = new Button();
            btnTestLtd = new Button();
            btnBuildTime = new Button();
            btnTester = new Button();
            groupBox4 = new GroupBox();
            numVMargin = new NumericUpDown();
            label18 = new Label();
            numHMargin = new NumericUpDown();
            label28 = new Label();
            cbWaveLen = new ComboBox();
            cbShowPile = new CheckBox();
            cbShowTop = new CheckBox();
            cbShowBottom = new CheckBox();
            cbLineWidth = new ComboBox();
            label1 = new Label();
            chkIntegrityDetail = new CheckBox();
            label4 = new Label();
            txtField03 = new TextBox();
            txtField04 = new TextBox();
            txtField13 = new TextBox();
            txtField14 = new TextBox();
            txtField05 = new TextBox();
            txtField15 = new TextBox();
            cbDoubleXaxis = new CheckBox();
            buttonModify = new Button();
            cbPageNumsAlignment = new ComboBox();
            label7 = new Label();
            cbSpectrum = new CheckBox();
            cbDefectDis = new CheckBox();
            pictureBox5 = new PictureBox();
            pictureBox2 = new PictureBox();
            pictureBox3 = new PictureBox();
            pictureBox4 = new PictureBox();
            pictureBox1 = new PictureBox();
            cbBtmTime = new CheckBox();
            groupBox1.SuspendLayout();
            ((ISupportInitialize) numMarginTop).BeginInit();
            ((ISupportInitialize) numMarginBottom).BeginInit();
            groupBox2.SuspendLayout();
            ((ISupportInitialize) numMarginRight).BeginInit();
            ((ISupportInitialize) numMarginLeft).BeginInit();
            groupBox3.SuspendLayout();
            gbFields.SuspendLayout();
            groupBox4.SuspendLayout();
            ((ISupportInitialize) numVMargin).BeginInit();
            ((ISupportInitialize) numHMargin).BeginInit();
            ((ISupportInitialize) pictureBox5).BeginInit();
            ((ISupportInitialize) pictureBox2).BeginInit();
            ((ISupportInitialize) pictureBox3).BeginInit();
            ((ISupportInitialize) pictureBox4).BeginInit();
            ((ISupportInitialize) pictureBox1).BeginInit();
            SuspendLayout();
            // lblStatus
            resources.ApplyResources(lblStatus, "lblStatus");
            lblStatus.ForeColor = Color.Blue;
            lblStatus.Name = "lblStatus";
            // btnExit
            resources.ApplyResources(btnExit, "btnExit");
            btnExit.DialogResult = DialogResult.Cancel;
            btnExit.Name = "btnExit";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += btnExit_Click;
            // btnSaveAs
            resources.ApplyResources(btnSaveAs, "btnSaveAs");
            btnSaveAs.Name = "btnSaveAs";
            btnSaveAs.UseVisualStyleBackColor = true;
            btnSaveAs.Click += btnSaveAs_Click;
            // btnDelete
            resources.ApplyResources(btnDelete, "btnDelete");
            btnDelete.Name = "btnDelete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // groupBox1
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(cbPageNumsStyle);
            groupBox1.Controls.Add(label20);
            groupBox1.Controls.Add(cbPrintPageNum);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // cbPageNumsStyle
            resources.ApplyResources(cbPageNumsStyle, "cbPageNumsStyle");
            cbPageNumsStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPageNumsStyle.FormattingEnabled = true;
            cbPageNumsStyle.Items.AddRange(getItems(resources, "cbPageNumsStyle", 4));
            cbPageNumsStyle.Name = "cbPageNumsStyle";
            // label20
            resources.ApplyResources(label20, "label20");
            label20.Name = "label20";
            // cbPrintPageNum
            resources.ApplyResources(cbPrintPageNum, "cbPrintPageNum");
            cbPrintPageNum.Name = "cbPrintPageNum";
            cbPrintPageNum.UseVisualStyleBackColor = true;
            cbPrintPageNum.CheckedChanged += cbPrintPageNum_CheckedChanged;
            // label16
            resources.ApplyResources(label16, "label16");
            label16.ForeColor = Color.Black;
            label16.Name = "label16";
            // label15
            resources.ApplyResources(label15, "label15");
            label15.ForeColor = Color.Blue;
            label15.Name = "label15";
            // cbFieldSize
            resources.ApplyResources(cbFieldSize, "cbFieldSize");
            cbFieldSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFieldSize.FormattingEnabled = true;
            cbFieldSize.Items.AddRange(getItems(resources, "cbFieldSize", 15));
            cbFieldSize.Name = "cbFieldSize";
            // label11
            resources.ApplyResources(label11, "label11");
            label11.ForeColor = Color.Blue;
            label11.Name = "label11";
            // cbTitleSize
            resources.ApplyResources(cbTitleSize, "cbTitleSize");
            cbTitleSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTitleSize.FormattingEnabled = true;
            cbTitleSize.Items.AddRange(getItems(resources, "cbTitleSize", 13));
            cbTitleSize.Name = "cbTitleSize";
            // label10
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // txtTitleData
            resources.ApplyResources(txtTitleData, "txtTitleData");
            txtTitleData.Name = "txtTitleData";
            // label12
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // label13
            resources.ApplyResources(label13, "label13");
            label13.ForeColor = Color.Blue;
            label13.Name = "label13";
            // cbFooterSize
            resources.ApplyResources(cbFooterSize, "cbFooterSize");
            cbFooterSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFooterSize.FormattingEnabled = true;
            cbFooterSize.Items.AddRange(getItems(resources, "cbFooterSize", 9));
            cbFooterSize.Name = "cbFooterSize";
            // label6
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            setupFieldTextBox(txtField01, resources, "txtField01");
            setupFieldTextBox(txtField02, resources, "txtField02");
            // txtFooterData
            resources.ApplyResources(txtFooterData, "txtFooterData");
            txtFooterData.Name = "txtFooterData";
            setupFieldTextBox(txtField00, resources, "txtField00");
            // label8
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // cbPrintFooter
            resources.ApplyResources(cbPrintFooter, "cbPrintFooter");
            cbPrintFooter.Name = "cbPrintFooter";
            cbPrintFooter.UseVisualStyleBackColor = true;
            cbPrintFooter.CheckedChanged += cbPrintFooter_CheckedChanged;
            // label9
            resources.ApplyResources(label9, "label9");
            label9.ForeColor = Color.Blue;
            label9.Name = "label9";
            // cbHeaderSize
            resources.ApplyResources(cbHeaderSize, "cbHeaderSize");
            cbHeaderSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cbHeaderSize.FormattingEnabled = true;
            cbHeaderSize.Items.AddRange(getItems(resources, "cbHeaderSize", 9));
            cbHeaderSize.Name = "cbHeaderSize";
            // label5
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // txtHeaderData
            resources.ApplyResources(txtHeaderData, "txtHeaderData");
            txtHeaderData.Name = "txtHeaderData";
            // label3
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // lvLayoutList
            resources.ApplyResources(lvLayoutList, "lvLayoutList");
            lvLayoutList.BackColor = SystemColors.Window;
            lvLayoutList.Columns.AddRange(new[] {columnHeader1});
            lvLayoutList.FullRowSelect = true;
            lvLayoutList.GridLines = true;
            lvLayoutList.Items.AddRange(new[] {(ListViewItem) resources.GetObject("lvLayoutList.Items")});
            lvLayoutList.Name = "lvLayoutList";
            lvLayoutList.UseCompatibleStateImageBehavior = false;
            lvLayoutList.View = View.Details;
            lvLayoutList.SelectedIndexChanged += lvLayoutList_SelectedIndexChanged;
            // columnHeader1
            resources.ApplyResources(columnHeader1, "columnHeader1");
            // btnUpdate
            resources.ApplyResources(btnUpdate, "btnUpdate");
            btnUpdate.Name = "btnUpdate";
            btnUpdate.UseVisualStyleBackColor = true;
            btnUpdate.Click += btnUpdate_Click;
            // cbPrintHeader
            resources.ApplyResources(cbPrintHeader, "cbPrintHeader");
            cbPrintHeader.Name = "cbPrintHeader";
            cbPrintHeader.UseVisualStyleBackColor = true;
            cbPrintHeader.CheckedChanged += cbPrintHeader_CheckedChanged;
            // label24
            resources.ApplyResources(label24, "label24");
            label24.Name = "label24";
            // numMarginTop
            resources.ApplyResources(numMarginTop, "numMarginTop");
            numMarginTop.Name = "numMarginTop";
            numMarginTop.Value = 20;
            // numMarginBottom
            resources.ApplyResources(numMarginBottom, "numMarginBottom");
            numMarginBottom.Name = "numMarginBottom";
            numMarginBottom.Value = 20;
            // label2
            resources.ApplyResources(label2, "label2");
            label2.ForeColor = Color.Blue;
            label2.Name = "label2";
            // label23
            resources.ApplyResources(label23, "label23");
            label23.Name = "label23";
            // groupBox2
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Controls.Add(numMarginBottom);
            groupBox2.Controls.Add(label24);
            groupBox2.Controls.Add(numMarginTop);
            groupBox2.Controls.Add(label23);
            groupBox2.Controls.Add(numMarginRight);
            groupBox2.Controls.Add(label22);
            groupBox2.Controls.Add(numMarginLeft);
            groupBox2.Controls.Add(label21);
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // numMarginRight
            resources.ApplyResources(numMarginRight, "numMarginRight");
            numMarginRight.Name = "numMarginRight";
            numMarginRight.Value = 20;
            // label22
            resources.ApplyResources(label22, "label22");
            label22.Name = "label22";
            // numMarginLeft
            resources.ApplyResources(numMarginLeft, "numMarginLeft");
            numMarginLeft.Name = "numMarginLeft";
            numMarginLeft.Value = 20;
            // label21
            resources.ApplyResources(label21, "label21");
            label21.Name = "label21";
            // groupBox3
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Controls.Add(cbPageCols);
            groupBox3.Controls.Add(cbPageRows);
            groupBox3.Controls.Add(label25);
            groupBox3.Controls.Add(label26);
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            // cbPageCols
            resources.ApplyResources(cbPageCols, "cbPageCols");
            cbPageCols.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPageCols.FormattingEnabled = true;
            cbPageCols.Items.AddRange(getItems(resources, "cbPageCols", 2));
            cbPageCols.Name = "cbPageCols";
            // cbPageRows
            resources.ApplyResources(cbPageRows, "cbPageRows");
            cbPageRows.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPageRows.FormattingEnabled = true;
            cbPageRows.Items.AddRange(getItems(resources, "cbPageRows", 6));
            cbPageRows.Name = "cbPageRows";
            // label25
            resources.ApplyResources(label25, "label25");
            label25.Name = "label25";
            // label26
            resources.ApplyResources(label26, "label26");
            label26.Name = "label26";
            setupFieldTextBox(txtField11, resources, "txtField11");
            setupFieldTextBox(txtField12, resources, "txtField12");
            setupFieldTextBox(txtField10, resources, "txtField10");
            // gbFields
            resources.ApplyResources(gbFields, "gbFields");
            gbFields.Controls.Add(btnCustom);
            gbFields.Controls.Add(btnIntegrityDetail);
            gbFields.Controls.Add(btnIntegrityType);
            gbFields.Controls.Add(btnRealPileSpeed);
            gbFields.Controls.Add(btnIntensity);
            gbFields.Controls.Add(btnRealPileLen);
            gbFields.Controls.Add(btnExpandBottom);
            gbFields.Controls.Add(btnPileDiameter1);
            gbFields.Controls.Add(btnProjName);
            gbFields.Controls.Add(btnPileShape);
            gbFields.Controls.Add(btnPileNo);
            gbFields.Controls.Add(btnPileType);
            gbFields.Controls.Add(btnBuilder);
            gbFields.Controls.Add(btnTestTime);
            gbFields.Controls.Add(btnTestLtd);
            gbFields.Controls.Add(btnBuildTime);
            gbFields.Controls.Add(btnTester);
            gbFields.Name = "gbFields";
            gbFields.TabStop = false;
            setupFieldButton(btnCustom, resources, "btnCustom", "Custom");
            setupFieldButton(btnIntegrityDetail, resources, "btnIntegrityDetail", "IntegrityDetail");
            setupFieldButton(btnIntegrityType, resources, "btnIntegrityType", "IntegrityType");
            setupFieldButton(btnRealPileSpeed, resources, "btnRealPileSpeed", "RealPileSpeed");
            setupFieldButton(btnIntensity, resources, "btnIntensity", "Intensity");
            setupFieldButton(btnRealPileLen, resources, "btnRealPileLen", "RealPileLen");
            setupFieldButton(btnExpandBottom, resources, "btnExpandBottom", "ExpandBottom");
            setupFieldButton(btnPileDiameter1, resources, "btnPileDiameter1", "PileDiameter1");
            setupFieldButton(btnProjName, resources, "btnProjName", "ProjName");
            setupFieldButton(btnPileShape, resources, "btnPileShape", "PileShape");
            setupFieldButton(btnPileNo, resources, "btnPileNo", "PileNo");
            setupFieldButton(btnPileType, resources, "btnPileType", "PileType");
            setupFieldButton(btnBuilder, resources, "btnBuilder", "Builder");
            setupFieldButton(btnTestTime, resources, "btnTestTime", "TestTime");
            setupFieldButton(btnTestLtd, resources, "btnTestLtd", "TestLtd");
            setupFieldButton(btnBuildTime, resources, "btnBuildTime", "BuildTime");
            setupFieldButton(btnTester, resources, "btnTester", "Tester");
            // groupBox4
            resources.ApplyResources(groupBox4, "groupBox4");
            groupBox4.Controls.Add(numVMargin);
            groupBox4.Controls.Add(label18);
            groupBox4.Controls.Add(numHMargin);
            groupBox4.Controls.Add(label28);
            groupBox4.Name = "groupBox4";
            groupBox4.TabStop = false;
            // numVMargin
            resources.ApplyResources(numVMargin, "numVMargin");
            numVMargin.Minimum = 1;
            numVMargin.Name = "numVMargin";
            numVMargin.Value = 5;
            // label18
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // numHMargin
            resources.ApplyResources(numHMargin, "numHMargin");
            numHMargin.Minimum = 1;
            numHMargin.Name = "numHMargin";
            numHMargin.Value = 5;
            // label28
            resources.ApplyResources(label28, "label28");
            label28.Name = "label28";
            // cbWaveLen
            resources.ApplyResources(cbWaveLen, "cbWaveLen");
            cbWaveLen.DropDownStyle = ComboBoxStyle.DropDownList;
            cbWaveLen.FormattingEnabled = true;
            cbWaveLen.Items.AddRange(getItems(resources, "cbWaveLen", 3));
            cbWaveLen.Name = "cbWaveLen";
            // cbShowPile
            resources.ApplyResources(cbShowPile, "cbShowPile");
            cbShowPile.Name = "cbShowPile";
            cbShowPile.UseVisualStyleBackColor = true;
            // cbShowTop
            resources.ApplyResources(cbShowTop, "cbShowTop");
            cbShowTop.Name = "cbShowTop";
            cbShowTop.UseVisualStyleBackColor = true;
            // cbShowBottom
            resources.ApplyResources(cbShowBottom, "cbShowBottom");
            cbShowBottom.Name = "cbShowBottom";
            cbShowBottom.UseVisualStyleBackColor = true;
            cbShowBottom.CheckedChanged += cbShowBottom_CheckedChanged;
            // cbLineWidth
            resources.ApplyResources(cbLineWidth, "cbLineWidth");
            cbLineWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            cbLineWidth.FormattingEnabled = true;
            cbLineWidth.Items.AddRange(getItems(resources, "cbLineWidth", 4));
            cbLineWidth.Name = "cbLineWidth";
            // label1
            resources.ApplyResources(label1, "label1");
            label1.ForeColor = Color.Black;
            label1.Name = "label1";
            // chkIntegrityDetail
            resources.ApplyResources(chkIntegrityDetail, "chkIntegrityDetail");
            chkIntegrityDetail.Name = "chkIntegrityDetail";
            chkIntegrityDetail.UseVisualStyleBackColor = true;
            // label4
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            setupFieldTextBox(txtField03, resources, "txtField03");
            setupFieldTextBox(txtField04, resources, "txtField04");
            setupFieldTextBox(txtField13, resources, "txtField13");
            setupFieldTextBox(txtField14, resources, "txtField14");
            setupFieldTextBox(txtField05, resources, "txtField05");
            setupFieldTextBox(txtField15, resources, "txtField15");
            // cbDoubleXaxis
            resources.ApplyResources(cbDoubleXaxis, "cbDoubleXaxis");
            cbDoubleXaxis.Name = "cbDoubleXaxis";
            cbDoubleXaxis.UseVisualStyleBackColor = true;
            // buttonModify
            resources.ApplyResources(buttonModify, "buttonModify");
            buttonModify.Name = "buttonModify";
            buttonModify.UseVisualStyleBackColor = true;
            buttonModify.Click += buttonModify_Click;
            // cbPageNumsAlignment
            resources.ApplyResources(cbPageNumsAlignment, "cbPageNumsAlignment");
            cbPageNumsAlignment.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPageNumsAlignment.FormattingEnabled = true;
            cbPageNumsAlignment.Items.AddRange(getItems(resources, "cbPageNumsAlignment", 3));
            cbPageNumsAlignment.Name = "cbPageNumsAlignment";
            // label7
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // cbSpectrum
            resources.ApplyResources(cbSpectrum, "cbSpectrum");
            cbSpectrum.Name = "cbSpectrum";
            cbSpectrum.UseVisualStyleBackColor = true;
            // cbDefectDis
            resources.ApplyResources(cbDefectDis, "cbDefectDis");
            cbDefectDis.Name = "cbDefectDis";
            cbDefectDis.UseVisualStyleBackColor = true;
            setupPictureBox(pictureBox5, resources, "pictureBox5");
            setupPictureBox(pictureBox2, resources, "pictureBox2");
            setupPictureBox(pictureBox3, resources, "pictureBox3");
            setupPictureBox(pictureBox4, resources, "pictureBox4");
            setupPictureBox(pictureBox1, resources, "pictureBox1");
            // cbBtmTime
            resources.ApplyResources(cbBtmTime, "cbBtmTime");
            cbBtmTime.Name = "cbBtmTime";
            cbBtmTime.UseVisualStyleBackColor = true;
            // FENLATORFrmSetProjectLayout
            AcceptButton = btnUpdate;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnExit;
            Controls.Add(cbBtmTime);
            Controls.Add(cbDefectDis);
            Controls.Add(cbSpectrum);
            Controls.Add(cbPageNumsAlignment);
            Controls.Add(label7);
            Controls.Add(buttonModify);
            Controls.Add(chkIntegrityDetail);
            Controls.Add(cbLineWidth);
            Controls.Add(label1);
            Controls.Add(cbShowBottom);
            Controls.Add(cbDoubleXaxis);
            Controls.Add(cbShowTop);
            Controls.Add(cbShowPile);
            Controls.Add(cbWaveLen);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox4);
            Controls.Add(gbFields);
            Controls.Add(txtField11);
            Controls.Add(txtField12);
            Controls.Add(txtField10);
            Controls.Add(lblStatus);
            Controls.Add(btnExit);
            Controls.Add(btnSaveAs);
            Controls.Add(btnDelete);
            Controls.Add(groupBox1);
            Controls.Add(label16);
            Controls.Add(label15);
            Controls.Add(pictureBox5);
            Controls.Add(cbFieldSize);
            Controls.Add(label11);
            Controls.Add(cbTitleSize);
            Controls.Add(label4);
            Controls.Add(label10);
            Controls.Add(txtTitleData);
            Controls.Add(label12);
            Controls.Add(label13);
            Controls.Add(pictureBox2);
            Controls.Add(cbFooterSize);
            Controls.Add(label6);
            Controls.Add(txtField01);
            Controls.Add(txtField14);
            Controls.Add(txtField13);
            Controls.Add(txtField15);
            Controls.Add(txtField05);
            Controls.Add(txtField04);
            Controls.Add(txtField03);
            Controls.Add(txtField02);
            Controls.Add(txtFooterData);
            Controls.Add(txtField00);
            Controls.Add(label8);
            Controls.Add(cbPrintFooter);
            Controls.Add(label9);
            Controls.Add(pictureBox3);
            Controls.Add(cbHeaderSize);
            Controls.Add(label5);
            Controls.Add(txtHeaderData);
            Controls.Add(label3);
            Controls.Add(lvLayoutList);
            Controls.Add(btnUpdate);
            Controls.Add(cbPrintHeader);
            Controls.Add(label2);
            Controls.Add(pictureBox4);
            Controls.Add(pictureBox1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FENLATORFrmSetProjectLayout";
            ShowIcon = false;
            ShowInTaskbar = false;
            Load += FENLATORFrmSetProjectLayout_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize) numMarginTop).EndInit();
            ((ISupportInitialize) numMarginBottom).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((ISupportInitialize) numMarginRight).EndInit();
            ((ISupportInitialize) numMarginLeft).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            gbFields.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ((ISupportInitialize) numVMargin).EndInit();
            ((ISupportInitialize) numHMargin).EndInit();
            ((ISupportInitialize) pictureBox5).EndInit();
            ((ISupportInitialize) pictureBox2).EndInit();
            ((ISupportInitialize) pictureBox3).EndInit();
            ((ISupportInitialize) pictureBox4).EndInit();
            ((ISupportInitialize) pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
