using System.Windows.Forms;
using System.Security.Cryptography;

namespace RentaRo
{
    //下载文件状态
    public enum DownloadFileState
    { 
        /// <summary>
        /// ERROR is the only negative value, so a check for a value below zero matches exactly the
        /// failure state.
        /// </summary>
        ERROR = -1,		//下载出错
	    START = 0,		//开始下载
	    DOWNLOADING = 1,//正在下载
	    END = 2,		//完成下载
    }
}
