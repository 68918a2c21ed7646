/*
 * Shows the product name and the version number stored in the assembly that contains VersionForm.
 */
using System;
using System.Windows.Forms;

namespace WMPhotoViwerLite
{
    //　バージョン情報
    public class VersionForm : Form
    {
        public VersionForm()
        {
            this.Text = "バージョン情報";
            DialogLayout.BuildInfo(this, "HD Photo Viewer\r\n" +
                                   "Version " + typeof(VersionForm).Assembly.GetName().Version.ToString());
        }
    }
}
