/*
 * Shows up to 15 channel thumbnails from the analysis log, each with a checkbox, and returns the
 * user's choice of which channels go into the average. The constructor stores the log and then
 * fills the panel list. Clicking a panel flips its checkbox. OK turns the enabled panels'
 * checkboxes into WaveCalAvgList and refuses to close unless at least one is checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RentaRo
{
    public partial class ELTEVEXFrmCalAvgWave : Form
    {
        public ELTEVEXFrmCalAvgWave(VeldaDex.PIT.CPITAnalyseLog analyseLog)
        {
            // Must run before initPanelList, which reads the pnlWave fields this call creates.
            InitializeComponent();

            _analyseLog = analyseLog;

            initPanelList();
        }

        private void panel_Click(object sender, EventArgs e)
        {
            // Relies on each wave panel holding its checkbox as its first child control.
            CheckBox aCheckBox = (sender as Panel).Controls[0] as CheckBox;
            aCheckBox.Checked = !aCheckBox.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Holds one entry per enabled panel, in panel order: 1 if checked, 0 if not. Disabled
            // panels add nothing, so entry k refers to channel k+1 of the log.
            WaveCalAvgList = new List<int>();
            for (int i = 0; i < _panelList.Count; i++)
            {
                if (_panelList[i].Enabled == true)
                {
                    if ((_panelList[i].Controls[0] as CheckBox).Checked == true)
                    {
                        WaveCalAvgList.Add(1);
                    }
                    else
                    {
                        WaveCalAvgList.Add(0);
                    }
                }
            }
            // With nothing checked, the message is shown and the dialog stays open.
            if (!WaveCalAvgList.Contains(1))
            {
                MessageBox.Show(Properties.Resources.String41);
                return;
            }
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void initPanelList()
        {
            _panelList = new List<Panel>();

            for (int i = 1; i <= 15; i++)
            {
                string name = "pnlWave" + i;
                // Finds pnlWave1 to pnlWave15 by field name, so list position i is pnlWave(i+1).
                Panel p = (Panel)GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase).GetValue(this);
                _panelList.Add(p);
            }

            if (_analyseLog != null)
            {
                for (int i = 0; i < _panelList.Count; i++)
                {
                    // Channel 0 of the log is never shown; panel i displays channel i+1. For
                    // example, with 4 channels, panels 0 to 2 show channels 1 to 3 and are
                    // labelled 1/3, 2/3 and 3/3.
                    if (i + 1 < _analyseLog.ChanelList.Count)
                    {
                        _panelList[i].Enabled = true;
                        _panelList[i].BackgroundImage = new Bitmap(_analyseLog.ExportBitmap(_analyseLog.ChanelList[i + 1], _panelList[i].Width, _panelList[i].Height, 0, false, false, false));
                        if (_analyseLog.ChanelList[i + 1].CalAvgOrNot == 1)
                        {
                            CheckBox ckb = _panelList[i].Controls[0] as CheckBox;
                            ckb.Text = string.Format("{0}/{1}", i + 1, _analyseLog.ChanelList.Count - 1);
                            ckb.Checked = true;
                        }
                        else
                        {
                            CheckBox ckb = _panelList[i].Controls[0] as CheckBox;
                            ckb.Text = string.Format("{0}/{1}", i + 1, _analyseLog.ChanelList.Count - 1);
                            ckb.Checked = false;
                        }
                    }
                    else
                    {
                        // Unused panels are disabled and their checkbox hidden, so btnOK_Click
                        // skips them.
                        _panelList[i].Enabled = false;
                        _panelList[i].Controls[0].Visible = false;
                    }
                }
            }
        }

        private List<Panel> _panelList;

        public List<int> WaveCalAvgList;
    }
}
