/*
 * Hosts a UserControl1 in an 800 by 600 window. Each public constructor calls the matching
 * UserControl1 constructor and passes the built control to the private constructor, which sets the
 * title, size and content.
 */
using System;
using System.Windows;

namespace WMPhotoViwerLite
{
    //　Picture Burst  (3DPicCon30 の UserControl1 を表示するウインドウ)
    public class PictureBurst : Window
    {
        public PictureBurst()                    // 画像なし
            : this(new _3DPicCon30.UserControl1())
        {
        }

        public PictureBurst(string OneFileName)  // 全パネルに同じ画像
            : this(new _3DPicCon30.UserControl1(OneFileName))
        {
        }

        public PictureBurst(string[] FileNames)  // パネルごとに1枚 (48個)
            : this(new _3DPicCon30.UserControl1(FileNames))
        {
        }

        private PictureBurst(_3DPicCon30.UserControl1 myPic3D)
        {
            this.Title = "Picture Burst";
            this.Width = 800;
            this.Height = 600;
            this.Content = myPic3D;
        }
    }
}
