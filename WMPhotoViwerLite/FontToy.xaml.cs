/*
 * Window whose layout is defined in XAML; the code only loads that markup.
 */
using System;
using System.Windows;

namespace WMPhotoViwerLite
{
    //　Font Toys  (サンプル文字列をフォントと大きさを選んで表示)
    public partial class FontToy : Window
    {
        public FontToy()
        {
            InitializeComponent();
        }
    }
}
