/*
 * Shows the chosen image on both faces of a 3D plane and turns the plane with a slider.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace WMPhotoViwerLite
{
    //　3D Pic Toys  (表示中の画像を3D平面に貼って回す)
    public partial class Pic3DToy : Window
    {
        public Pic3DToy(string fileName)
        {
            InitializeComponent();

            // Window1 と同じく絶対パスから読み込む
            BitmapImage myBitMap = new BitmapImage();
            myBitMap.BeginInit();
            // new Uri needs an absolute path; a relative one throws UriFormatException.
            myBitMap.UriSource = new Uri(fileName);
            myBitMap.EndInit();

            ImageBrush myIB = new ImageBrush(myBitMap);
            this.myFrontMaterial.Brush = myIB;
            // Putting one brush on both sides keeps the picture visible when the plane faces away.
            this.myBackMaterial.Brush = myIB;
        }

        /// <summary>
        /// The slider value is used unchanged as the angle, so the slider's range sets how far the
        /// plane turns.
        /// </summary>
        private void SliderAngleChanged(object sender, RoutedPropertyChangedEventArgs<double> rea)   // 縦軸まわりの回転
        {
            this.myRotation.Angle = rea.NewValue;
        }
    }
}
