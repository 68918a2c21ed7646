/*
 * Shows runtime facts in an info dialog: the OS and CLR versions, the processor count, whether the
 * process is 64-bit, and the working set.
 */
using System;
using System.Windows.Forms;

namespace WMPhotoViwerLite
{
    //　パフォーマンス情報  (開いたときの実行環境の値)
    public class SystemInfo : Form
    {
        public SystemInfo()
        {
            this.Text = "パフォーマンス情報";
            // The values are read once, here, so the working set shown is the one at construction
            // and does not refresh while the dialog stays open.
            DialogLayout.BuildInfo(this, "OS バージョン:  " + Environment.OSVersion.ToString() + "\r\n" +
                                   "CLR バージョン:  " + Environment.Version.ToString() + "\r\n" +
                                   "プロセッサ数:  " + Environment.ProcessorCount.ToString() + "\r\n" +
                                   "64ビット プロセス:  " + Environment.Is64BitProcess.ToString() + "\r\n" +
                                   "ワーキングセット:  " + System.Diagnostics.Process.GetCurrentProcess().WorkingSet64.ToString() + " バイト");
        }
    }
}
