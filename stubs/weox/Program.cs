// Stand-in for weox.exe, an outside program that is not part of this project.
// The viewer's WEOXBoot starts it with the open file's path; this stand-in only shows that path.
using System;
using System.Windows.Forms;

namespace weox
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // WEOXBoot は引数を引用符で囲まないので、空白を含むパスは分かれて届く
            string myPath = string.Join(" ", args);
            MessageBox.Show(myPath == "" ? "パスが渡されていません (no path)" : myPath, "weox");
        }
    }
}
