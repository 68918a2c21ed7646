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
            // パスは最初の引数として届く
            string myPath = args.Length == 0 ? "" : args[0];
            MessageBox.Show(myPath == "" ? "パスが渡されていません (no path)" : myPath, "weox");
        }
    }
}
