/*
 * Adds a private delegate type to the form, taking one int and returning nothing.
 */
using System.Windows.Forms;

namespace RentaRo
{
    public partial class ELTEVEXMain : Form
    {
        #region 委托事件
        private delegate void ChangePBDg(int per);

        #endregion
    }
}
