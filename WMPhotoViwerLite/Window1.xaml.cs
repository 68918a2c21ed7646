/*
 * Drives the main image-viewer window. An image path from the command line, the open dialog or a
 * file drop goes through DrawImageFile, which loads it into a BitmapImage, sizes image1 to its
 * pixel size, puts size, DPI and bit depth in the title, times the load and records the absolute
 * path in OpenFileName. Menu handlers then change image1 in place: zoom steps based on the stored
 * original size, opacity steps, and rotations, translations and matrices that each replace
 * RenderTransform, plus bitmap effects. Other handlers recolor the window, menu and context menu,
 * toggle window chrome and info panels, and open helper windows, some of which receive
 * OpenFileName.
 */
using System.Windows.Forms;
using System;
using System.Windows;
using System.IO;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Windows.Media;
using System.Diagnostics;

namespace WMPhotoViwerLite
{
    public partial class Window1 : Window
    {
        /// <summary>
        /// Pixel size of the last loaded bitmap; zoom steps in Syukusyou and Kakudai, and
        /// OriginView, are computed from these values, so they stay 0 until an image loads.
        /// </summary>
        int ImageOriginalHeight;
        int ImageOriginalWidth;
        /// <summary>
        /// Size of the last bitmap in device-independent units (1/96 inch), which differs from the
        /// pixel size whenever the file's DPI is not 96.
        /// </summary>
        double ImageDeviseIHeight;
        double ImageDeviseIWidth;
        /// <summary>
        /// Absolute path of the last image that loaded; it stays null until then, and several
        /// handlers check for null before using it.
        /// </summary>
        string OpenFileName;
        string CurrentDirect;      //実行ファイルのカレントディレクトリ

        /// <summary>
        /// Running totals in degrees for the two rotate commands; they only grow, and nothing in
        /// this class resets them.
        /// </summary>
        double BaseR45;
        double BaseR90;
        double GridBaseR45;

        /// <summary>
        /// The image's bitmap effect as it was at startup, kept so Effect0 can put it back after
        /// other effects.
        /// </summary>
        System.Windows.Media.Effects.BitmapEffect DefaultBitmapEffect;
        /// <summary>
        /// Context-menu background captured at startup, after OSAnalyz may already have replaced
        /// it; ThemeDefault restores this brush.
        /// </summary>
        System.Windows.Media.Brush DefaultContextMenuBrush;


        /// <summary>
        /// Six matrix values handed to MatrixForm as its starting values and replaced with the
        /// form's values when the user confirms; they are all zero until the first confirm.
        /// </summary>
        decimal[] decMX = new decimal[6]; //マトリックス変換行列



        //　メインウインドウ
        public Window1()
        { 
            // InitializeComponent must run first because every later step touches named elements.
            // OSAnalyz runs before myBootInit, so on an older system its gradient is the brush
            // that gets saved as the default. ArgvCheack also runs before myBootInit, which does
            // no harm because loading an image does not change BitmapEffect or any menu brush.
            InitializeComponent();
            OSAnalyz();                   // 使用環境チエック
            ArgvCheack();                 // 実行ファイル引数チエック
            myBootInit();                 // 初期化
        }


        private void ArgvCheack()
        {
            string[] argv = System.Environment.GetCommandLineArgs();
            // argv[0] is the program itself, so a length above 1 means a path was passed; only
            // that first argument is opened, and any others are ignored.
            if (1 < argv.Length)
            { 
                DrawImageFile( argv[1]) ;
            }
        }

        private void OSAnalyz()    
        {
            System.OperatingSystem os = System.Environment.OSVersion;
            // Major version 6 is Windows Vista, so this branch runs only on older systems. It
            // gives the context menu a half-transparent gradient and turns off its drop shadow.
            if (6 > os.Version.Major)
            {
                System.Windows.Media.LinearGradientBrush myLGBrush = new System.Windows.Media.LinearGradientBrush();
                myLGBrush.StartPoint = new System.Windows.Point(0.5, 0);
                myLGBrush.EndPoint = new System.Windows.Point(0.5, 1);

                myLGBrush.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(100, 143, 213, 246), 0.0));
                myLGBrush.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(100, 77, 153, 139), 1.0));
               
                CMenuImage.Background = myLGBrush;
                CMenuImage.HasDropShadow = false;
            }
        }

        private void myBootInit()
        {
            // Both values are read once here, after construction, and become the targets that
            // Effect0 and ThemeDefault restore.
            DefaultBitmapEffect = image1.BitmapEffect;
            DefaultContextMenuBrush = CMenuImage.Background;
            PaintMainMenuDefault();
        }


        private void PaintMainMenuDefault()     // メインメニュー背景(Flat)
        { 
            System.Windows.Media.LinearGradientBrush myLGBrush = new System.Windows.Media.LinearGradientBrush();
            myLGBrush.StartPoint = new System.Windows.Point(0.5, 0);
            myLGBrush.EndPoint = new System.Windows.Point(0.5, 1);
            myLGBrush.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(120, 21, 218, 237), 0.0));
            myLGBrush.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(150, 249, 250, 253), 1.0));
            this.MENU.Background = myLGBrush;
        }

        private void OpenFile(object sender, EventArgs args)     // File Open
        { 
            Microsoft.Win32.OpenFileDialog myOpenFileDialog = new Microsoft.Win32.OpenFileDialog();
            // The first entry combines all image patterns, including .TIF and .HDP, which its
            // label does not show. With "All files", any file can be chosen, and a file that is
            // not an image then ends up in DrawImageFile's error message.
            myOpenFileDialog.Filter = "Image Files(*.BMP;*.JPEG;*.GIF;*.TIFF;*.PNG;*.WDP)|*.BMP;*.JPG;*.JPEG;*.GIF;*.TIFF;*.TIF;*.PNG;*.WDP;*.HDP" +
                                       "|HD Photo(.wdp .hdp)|*.HDP;*.WDP" +
                                       "|PNG|*.PNG|BMP|*.BMP" +
                                       "|TIFF|*.TIF;*.TIFF|JPEG|*.JPG;*.JPEG|GIF|*.GIF|All files (*.*)|*.*" ;
         
            myOpenFileDialog.ShowDialog();
            // The dialog's return value is not used. An empty FileName is what marks a cancel, so
            // only an actual choice reaches DrawImageFile.
            if (myOpenFileDialog.FileName != "")    //アプリ終了>画像未選択> != nullなし
            { 
                DrawImageFile(myOpenFileDialog.FileName);
            }
        }

        private void DrawImageFile(string filename)      // FileName Open Rutin , source IO. File path
        {            
            // The title is reset before loading, so if the load fails the window keeps the bare
            // title even though the previous image stays on screen.
            Title = "HD Photo Viewer";

            System.Windows.Media.Imaging.BitmapImage myBitMap;
            myBitMap = new System.Windows.Media.Imaging.BitmapImage();
            Stopwatch readSec = new System.Diagnostics.Stopwatch();
            readSec.Start();               //  ファイル読み込みストッップウォッチ

            myBitMap.BeginInit();
                try
                { 
                    // Uri needs an absolute path, so a relative command-line or dropped path is
                    // resolved against the working directory first. Any exception from path
                    // resolution, the Uri or decoding in EndInit is caught below, and the method
                    // then returns with image1, the size fields and OpenFileName left as they
                    // were.
                    filename = System.IO.Path.GetFullPath(filename);    // 相対パスは絶対パスに
                    myBitMap.UriSource = new Uri(filename);
                    myBitMap.EndInit();
                }
                catch
                {
                    System.Windows.MessageBox.Show("ファイルオープンエラー", "エラー", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    readSec.Stop();
                    return;
                }

            // The image starts at one element unit per pixel, whatever the file's DPI.
            image1.Width = myBitMap.PixelWidth;
            image1.Height = myBitMap.PixelHeight;

            ImageOriginalWidth = myBitMap.PixelWidth;
            ImageOriginalHeight = myBitMap.PixelHeight;
            // BitmapImage.Width and Height are in device-independent units: a 960-pixel-wide image
            // stored at 192 DPI is 960 × 96 / 192 = 480 units wide, while a 96 DPI file gives the
            // same number as its pixel width.
            ImageDeviseIHeight = myBitMap.Height;
            ImageDeviseIWidth = myBitMap.Width;


            int myDpiX, myDpiY;
            long myReadSec;

            Title += " - " +
                     System.IO.Path.GetFileName(filename) +
                     "  (" + myBitMap.PixelWidth.ToString() + "x" + myBitMap.PixelHeight.ToString() + ")";

            // Convert.ToInt32 rounds to the nearest integer, with ties going to the even number,
            // so a DPI of 72.5 shows as 72.
            myDpiX = System.Convert.ToInt32(myBitMap.DpiX);
            myDpiY = System.Convert.ToInt32(myBitMap.DpiY);
            Title += "   (DPI " + myDpiX.ToString() + "x" + myDpiY.ToString() + ") ";   
            Title += " bpp" + myBitMap.Format.BitsPerPixel.ToString()+ "bit  ";

            image1.Opacity = 1.0;
            // Only the displayed transform is reset. BaseR45 and BaseR90 keep their totals, so the
            // next rotate command continues from the earlier angle.
            image1.RenderTransform = new RotateTransform(0);   
            image1.Source = myBitMap;

            // The measured time covers decoding plus the size, title and source updates above, not
            // just reading the file.
            readSec.Stop();
            myReadSec = readSec.ElapsedMilliseconds;

            this.tBReadFileSec.Text = "ファイル読み込み時間 " + myReadSec.ToString() + "ミリ秒";

            // The tooltip shows the device-independent size, not the pixel size that appears in
            // the title.
            this.CMIDI.ToolTip = myBitMap.Width.ToString() + " x " + myBitMap.Height.ToString();

            // The info panel is refreshed here only while it is shown; ViewFileInfo refreshes it
            // when the panel is turned on later.
            if (this.MenuFileInfo.IsChecked)
            {
                this.GetGridSetFileInfo(filename);
            }
            // The path is stored only after a successful load, so the helper windows always
            // receive a file that has opened before.
            this.OpenFileName = filename;
        }




        private void GetGridSetFileInfo(string filename)
        {
            // A null name happens when the info panel is turned on before any image loads; the
            // three text blocks then keep their old contents.
            if (filename == null) return;
            System.IO.FileInfo FI = new System.IO.FileInfo(filename);
            this.tBlockSize.Text = "ファイルサイズ  ";
            this.tBlockSize.Text = this.tBlockSize.Text + FI.Length.ToString() + "  バイト" ;
            DateTime p1 = FI.CreationTime;

            this.tBlockSakusei.Text = "作成日時　　";
            // Each date part is appended with its Japanese unit and no zero padding, so a minute
            // value of 7 appears as "7分", not "07分". The same pattern follows for the write and
            // access times.
            this.tBlockSakusei.Text = this.tBlockSakusei.Text + p1.Year + "年";
            this.tBlockSakusei.Text = this.tBlockSakusei.Text + p1.Month +"月";
            this.tBlockSakusei.Text = this.tBlockSakusei.Text + p1.Day + "日";

            this.tBlockSakusei.Text = this.tBlockSakusei.Text + p1.Hour + "時";
            this.tBlockSakusei.Text = this.tBlockSakusei.Text + p1.Minute + "分";
            this.tBlockSakusei.Text = this.tBlockSakusei.Text + p1.Second + "秒";
            this.tBlockSakusei.Text = this.tBlockSakusei.Text + p1.Millisecond + "ミリ秒";

            p1 = FI.LastWriteTime;

            this.tBlockKousin.Text = "更新日時　　";
            this.tBlockKousin.Text = this.tBlockKousin.Text + p1.Year + "年";
            this.tBlockKousin.Text = this.tBlockKousin.Text + p1.Month + "月";
            this.tBlockKousin.Text = this.tBlockKousin.Text + p1.Day + "日";
            this.tBlockKousin.Text = this.tBlockKousin.Text + p1.Hour + "時";
            this.tBlockKousin.Text = this.tBlockKousin.Text + p1.Minute + "分";
            this.tBlockKousin.Text = this.tBlockKousin.Text + p1.Second + "秒";
            this.tBlockKousin.Text = this.tBlockKousin.Text + p1.Millisecond + "ミリ秒";

            p1 = FI.LastAccessTime;

            this.tBlockAccess.Text = "アクセス日時　　";
            this.tBlockAccess.Text = this.tBlockAccess.Text + p1.Year + "年";
            this.tBlockAccess.Text = this.tBlockAccess.Text + p1.Month + "月";
            this.tBlockAccess.Text = this.tBlockAccess.Text + p1.Day + "日";
            this.tBlockAccess.Text = this.tBlockAccess.Text + p1.Hour + "時";
            this.tBlockAccess.Text = this.tBlockAccess.Text + p1.Minute + "分";
            this.tBlockAccess.Text = this.tBlockAccess.Text + p1.Second + "秒";
            this.tBlockAccess.Text = this.tBlockAccess.Text + p1.Millisecond + "ミリ秒";
            return;
        }



        private void BackWhite(object sender, EventArgs args)    //背景色White
        {
            this.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 255, 255));
        }

        private void BackBlack(object sender, EventArgs args)    //背景色Black
        {
            this.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 0, 0));
        }
        private void BackRed(object sender, EventArgs args)    //背景色Red
        {
            this.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 0, 0));
        }

        private void BackGreen(object sender, EventArgs args)    //背景色Green
        {
            this.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 255, 0));
        }
        private void BackBlue(object sender, EventArgs args)    //背景色Blue
        {
            this.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 0, 255));
        }


        private void BackScRGB_1(object sender, EventArgs args)    //背景色 ScRGB
            {
            // FromScRgb takes linear channel values from 0 to 1 with alpha first; alpha 1.0 makes
            // this color fully opaque.
            this.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromScRgb(1.0f , 0.1111f , 0.333333f , 0.999999f ) );
        }

        private void BackScRGB_2(object sender, EventArgs args)    //背景色 ScRGB
        {
            // Alpha here is about 0.96, so this background is slightly see-through, unlike the
            // other presets.
            this.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromScRgb(0.955555f, 0.95555f, 0.15555f, 0.15555f));
        }  

        private void BackScRGB_3(object sender, EventArgs args)    //背景色 ScRGB
        { 
            this.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromScRgb(1.0f , 0.11111111f , 0.9111111f , 0.11111111f ) );  // Color.FromScRgb(float scA, float scR, float scG, float scB);
        }

        private void ShowVersion(object sender, EventArgs args)    // Version表示
        {
            VersionForm myVF = new VersionForm();
            myVF.ShowDialog();
        }               
 
        private void CloseApp(object sender,EventArgs args)    // アプリ終了
        {
            this.Close();	
        }

        private void OriginView(object sender, EventArgs args)    // 元大きさ表示
        {
            // Brings back the pixel size saved by DrawImageFile; any rotation or matrix stays in
            // place, since only Width and Height change.
            image1.Width  = ImageOriginalWidth;
            image1.Height = ImageOriginalHeight ;
        }

        private void OverView(object sender, EventArgs args)    // 拡大表示
        {
            // Fits the image to the window size minus 20 units each way, without keeping the
            // aspect ratio.
            image1.Width = this.Width -20;
            image1.Height = this.Height - 20;
        }

        private void Syukusyou(object sender, EventArgs args)    // 画像縮小処理
        {
            // 制約条件    25 % --> 250%
            if ((ImageOriginalWidth  * 0.25 < image1.Width) && (ImageOriginalHeight * 0.25 < image1.Height) )
            { 
                // Each step removes a quarter of the original size, and a step is only allowed
                // while the image is still larger than 25 %. For a 400-pixel width this gives 400
                // → 300 → 200 → 100, and at 100 the check 100 < 100 fails, so the size stops
                // there.
                image1.Width  = image1.Width  - ImageOriginalWidth * 0.25;
                image1.Height = image1.Height - ImageOriginalHeight * 0.25;
            }
        }

        private void Kakudai(object sender, EventArgs args)    //  画像拡大処理
        {
            // 制約条件    25 % --> 250%
            if ((ImageOriginalWidth * 2.5 > image1.Width) && (ImageOriginalHeight * 2.5 > image1.Height) )
            { 
                // Each step adds half of the original size while the image is still below 250 %.
                // For a 400-pixel width this gives 400 → 600 → 800 → 1000, and then 1000 > 1000
                // fails, so the size stops at 250 %.
                image1.Width  = image1.Width  + ImageOriginalWidth * 0.50;
                image1.Height = image1.Height + ImageOriginalHeight * 0.50;
            }
        }

        private void DIView(object sender, EventArgs args)    // DeviseIndependent
        {
            // Shows the image at its device-independent size, which matches what WPF would draw
            // for the file's own DPI.
            image1.Width  = ImageDeviseIWidth;
            image1.Height = ImageDeviseIHeight;
        }


        private void FullScreen(object sender, EventArgs args)    // 画面いっぱい表示  
        {
            // mFullSc has already changed state when this runs, so a checked item means the user
            // just asked for full screen.
            if (mFullSc.IsChecked)
            {
                // The window is restored first and maximized again after the border is removed, so
                // that maximizing happens with the borderless style already in place.
                if (this.WindowState == WindowState.Maximized)
                {
                    // ウィンドウを通常サイズに戻す
                    this.WindowState = WindowState.Normal;
                }
                // ウィンドウのフチを消す
                this.WindowStyle = WindowStyle.None;

                // ウィンドウの大きさを最大（画面全体）にする
                this.WindowState = WindowState.Maximized;
                // CTOF is kept in the opposite state to mFullSc: cleared in full screen, set again
                // when the window returns to normal.
                this.CTOF.IsChecked = false;
            }
            else
            { 
                // Leaving full screen always goes back to a normal, bordered window, even if the
                // window was maximized before full screen.
                this.WindowState = WindowState.Normal;
                this.WindowStyle = WindowStyle.SingleBorderWindow;              
                this.CTOF.IsChecked = true;
            }
        }

        private void AlphaPlus(object sender, EventArgs args)    // 透明化+
        {
            // Opacity moves in steps of 0.1, and a step is only taken while the value is below
            // 1.0. AlphaMinus below does the same downward, so about ten presses take the image
            // from fully opaque to fully transparent.
            if (image1.Opacity <1.0) 
            image1.Opacity = image1.Opacity + 0.1;
        }

        private void AlphaMinus(object sender, EventArgs args)    // 透明化-
        {
            if (image1.Opacity >0.0)
            image1.Opacity = image1.Opacity - 0.1;
        }

        private void ImageRotate45(object sender, EventArgs args)    // 45度づつ回転
        {
            // The angle is a running total, and the rotation turns around the center of the
            // current display size. The two rotate commands keep separate totals and each replaces
            // the whole transform, so pressing 45 twice and then 90 once shows 90°, not 180°.
            BaseR45 = BaseR45 + 45;
            RotateTransform myRT = new RotateTransform( BaseR45 );
            myRT.CenterX = image1.Width / 2.0;
            myRT.CenterY = image1.Height / 2.0;
            image1.RenderTransform = myRT;
        }
        private void ImageRotate90(object sender, EventArgs args)    //90度づつ回転
        {
            BaseR90 = BaseR90 + 90;
            RotateTransform myRT = new RotateTransform( BaseR90 );
            myRT.CenterX = image1.Width / 2.0;
            myRT.CenterY = image1.Height / 2.0;
            image1.RenderTransform = myRT;
        }

        private void Render0(object sender, EventArgs args)   // 回転状態初期化
        {
            // This clears any rotation, translation or matrix on the image but leaves BaseR45 and
            // BaseR90 unchanged.
            RotateTransform myRT = new RotateTransform(0);
            image1.RenderTransform = myRT;
        }

        private void TTrans(object sender, EventArgs args)    // 移動
        {
            // Shifts the image by a fraction of a unit and replaces any rotation or matrix that
            // was set.
            TranslateTransform myTT = new TranslateTransform(0.1f, 0.7f);
            image1.RenderTransform = myTT;
        }

        private void ImageMatrixT(object sender, EventArgs args)    // 行列による
        {
            // The form opens with the last confirmed values (all zero the first time). The
            // transform changes only if the user confirms.
            MatrixForm myMform = new MatrixForm();
            // 最初に現在の設定値を表示
            myMform.DecimalValue =  decMX ;
            myMform.ShowDialog();
            
            // The six values follow MatrixTransform's argument order m11, m12, m21, m22, offsetX,
            // offsetY.
            if (myMform.OK)
            {
                image1.RenderTransform = new MatrixTransform(myMform.M11, myMform.M12, myMform.M21, myMform.M22,
                                                             myMform.OffsetX, myMform.OffsetY);
                decMX = myMform.DecimalValue;
            }
        }

        
        private void MatrixT1(object sender, RoutedEventArgs rea)   //行列1
        {
            // The four preset matrices below each replace the whole image transform and do not
            // combine with earlier rotations or matrices.
            image1.RenderTransform = new MatrixTransform(0.3, 0.9 , 0.9 ,0.4, 0.5, 0.5);
        }

        private void MatrixT2(object sender, RoutedEventArgs rea)   //行列2
        {
            image1.RenderTransform = new MatrixTransform(0.2, -0.2 , 0.3 , 0.7, 0.1 , 0.0);
        }

        private void MatrixT3(object sender, RoutedEventArgs rea)   //行列3
        {
            image1.RenderTransform = new MatrixTransform(0.6, -0.3, 0.1 , 0.1, 0.9 , 0.5 );
        }   
   
        private void MatrixT4(object sender, RoutedEventArgs rea)   //行列4
        {
            image1.RenderTransform = new MatrixTransform(0.82, 1.03, 0.79, 0.87, 0, 0);
        }

        private void RootGridRender0(object sender, EventArgs args)   // 回転状態初期化
        {
            // Resets only the root grid's transform; image1 keeps its own transform.
            RotateTransform myRT = new RotateTransform(0);
            RootGrid.RenderTransform = myRT;
        }

        private void RootGridRoutate45A(object sender, RoutedEventArgs e)
        {
            // The angle is set, not added, so repeated use keeps the grid at 45°. With no center
            // given, it turns around the grid's top-left corner.
            GridBaseR45 = 45;
            RotateTransform myRT = new RotateTransform(GridBaseR45);
            RootGrid.RenderTransform = myRT;
        }

        private void WEOXBoot(object sender, RoutedEventArgs e)    //HDP Ver Of FolderClone
        {
            // The helper program is looked up in the folder of the running executable, not in the
            // process's working directory.
            System.Diagnostics.Process p = System.Diagnostics.Process.GetCurrentProcess();
            CurrentDirect = p.MainModule.FileName; CurrentDirect = System.IO.Path.GetDirectoryName(CurrentDirect) + "\\";
            // The path already ends in a backslash, so it gets a doubled separator, which Windows
            // path parsing tolerates. If no image has been opened, OpenFileName is null and the
            // program starts with no argument.
            // 空白を含むパスも一つの引数になるよう引用符で囲む
            System.Diagnostics.Process.Start( CurrentDirect +  "\\weox.exe", OpenFileName == null ? null : "\"" + OpenFileName + "\"");
        }

        private void HDPVBoot(object sender, RoutedEventArgs e)    // HDP Viewer(別のインスタンス)
        { 
            // The new viewer window runs its own constructor, so it also reads the command line
            // and loads argv[1] before loading the current file, if one is open.
            Window1 myV1 = new Window1();
            myV1.Show();
            if (OpenFileName != null) myV1.DrawImageFile(OpenFileName);
        }

        private void Effect0(object sender, RoutedEventArgs r )    // EffectなしRevert to Origianal
        {
            // Restores the effect captured at startup instead of clearing it.
            image1.BitmapEffect = DefaultBitmapEffect;
        }

        private void Effect1(object sender, RoutedEventArgs r )
        {
            // Each effect handler replaces the previous effect, so only one of emboss, glow or
            // blur is active at a time.
            System.Windows.Media.Effects.EmbossBitmapEffect BE = new System.Windows.Media.Effects.EmbossBitmapEffect();
            BE.LightAngle = 320.0;
            BE.Relief  =0.8;
            image1.BitmapEffect = BE;
        }

        private void Effect2(object sender, RoutedEventArgs r )
        {
            System.Windows.Media.Effects.OuterGlowBitmapEffect BE = new System.Windows.Media.Effects.OuterGlowBitmapEffect();
            BE.GlowSize = 30;
            // A default Color has every channel at zero; setting the four linear channels gives
            // opaque pure blue for the glow.
            System.Windows.Media.Color myC = new System.Windows.Media.Color();
            myC.ScA = 1.0f;
            myC.ScR = 0.0f;
            myC.ScG = 0.0f;
            myC.ScB = 1.0f;

            BE.GlowColor = myC;
            BE.Noise = 1.0;
            BE.Opacity =0.4;
            image1.BitmapEffect = BE;
        }

        private void Effect3(object sender, RoutedEventArgs r )
        { 
            System.Windows.Media.Effects.BlurBitmapEffect BE = new System.Windows.Media.Effects.BlurBitmapEffect();
            // A box kernel with radius 10 gives an even blur that extends 10 units around each
            // point.
            BE.Radius = 10;
            BE.KernelType=System.Windows.Media.Effects.KernelType.Box;
            image1.BitmapEffect = BE;
        }


        private void MainMenuONOFF(object sender, RoutedEventArgs r)    // MAIN Menu ONOFF
        {
            // Only Hidden counts as hidden here; any other state is switched to Hidden. The
            // 26-unit top margin keeps the scroll area below the visible menu and is removed when
            // the menu is hidden.
            if (Visibility.Hidden == this.MENU.Visibility)
            {
                this.MENU.Visibility = Visibility.Visible;
                this.scrollViewer1.Margin = new Thickness(0, 26, 0, 0);
            }
            else
            {
                this.MENU.Visibility = Visibility.Hidden;
                this.scrollViewer1.Margin = new Thickness(0, 0, 0, 0);
            }
        }

        private void TitleBarONOFF(object sender, RoutedEventArgs r)
        {
            // Any style other than SingleBorderWindow, including the one set by full screen,
            // switches back to a bordered window.
            if (WindowStyle.SingleBorderWindow == this.WindowStyle)
            { 
                this.WindowStyle = WindowStyle.None;
            }
            else
            { 
                this.WindowStyle = WindowStyle.SingleBorderWindow;
            }
        }


        private void RenderCaps(object sender, RoutedEventArgs r)    // WPF Real Media Effect FX
        {
              // The rendering tier is kept in the upper 16 bits of RenderCapability.Tier, so the
              // shift turns it into 0, 1 or 2.
              int MyiRenderCaps = System.Windows.Media.RenderCapability.Tier >> 16;

                switch (MyiRenderCaps)
                { 
                    case 0:
                          System.Windows.MessageBox.Show("RenderCapability.Tier = " + MyiRenderCaps.ToString() + "\r\nハードウェア　アクセラレーターが使えません。" ,
                               "レンダーパフォーマンス 低", System.Windows.MessageBoxButton.OK   , System.Windows.MessageBoxImage.Asterisk );
                        break;

                    case 1:
                          System.Windows.MessageBox.Show("RenderCapability.Tier = " + MyiRenderCaps.ToString() + "\r\nWPFの機能はフルに使えません。DX9未満のビデオ性能です。" ,
                               "レンダーパフォーマンス 中", System.Windows.MessageBoxButton.OK   , System.Windows.MessageBoxImage.Asterisk );
                        break;

                    case 2:
                          System.Windows.MessageBox.Show("RenderCapability.Tier = " + MyiRenderCaps.ToString() + "\r\nWPFの機能を十分に使えます。" ,
                               "レンダーパフォーマンス 高", System.Windows.MessageBoxButton.OK   , System.Windows.MessageBoxImage.Asterisk );
                        break;
                
                    // Any other tier value shows no message.
                    default :
                        break;
                } 
 
        }    // End of RenderCaps



        private void ThemeDefault(object sender, RoutedEventArgs r)
        {
            // The three theme handlers work as a radio group: each checks its own item and clears
            // the other two, whatever state the click left them in.
            if (!this.Theme1.IsChecked)
            {
                this.Theme1.IsChecked = true;
            }
            //other
            if (this.Theme2.IsChecked)
            {
                this.Theme2.IsChecked = false;
            }
            if (this.Theme3.IsChecked)
            {
                this.Theme3.IsChecked = false;
            }


            // Restores the context-menu brush captured at startup and repaints the main menu with
            // the default gradient.
            this.CMenuImage.Background = this.DefaultContextMenuBrush;
            PaintMainMenuDefault();
        }

       
        private void Theme2007(object sender, RoutedEventArgs r)
        {
            // Opaque dark gradient for the context menu and a light gradient for the main menu.
            if (this.Theme1.IsChecked)
            {
                this.Theme1.IsChecked = false;
            }
            if (!this.Theme2.IsChecked)
            {
                this.Theme2.IsChecked = true;
            }
            if (this.Theme3.IsChecked)
            {
                this.Theme3.IsChecked = false;
            }


            System.Windows.Media.LinearGradientBrush myLGBrush2007 = new System.Windows.Media.LinearGradientBrush();
            myLGBrush2007.StartPoint = new System.Windows.Point(0.5, 0);
            myLGBrush2007.EndPoint = new System.Windows.Point(0.5, 1);
            myLGBrush2007.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(255, 58, 58, 57), 0.0));
            myLGBrush2007.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(255, 89, 97, 123), 1.0));
            this.CMenuImage.Background = myLGBrush2007;

            System.Windows.Media.LinearGradientBrush myLGBrushMenu = new System.Windows.Media.LinearGradientBrush();
            myLGBrushMenu.StartPoint = new System.Windows.Point(0.5, 0);
            myLGBrushMenu.EndPoint = new System.Windows.Point(0.5, 1);
            myLGBrushMenu.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(255, 229, 235, 235), 0.0));
            myLGBrushMenu.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(255, 220, 240, 240), 1.0));
            this.MENU.Background = myLGBrushMenu;

        }




        private void ThemeUltimate(object sender, RoutedEventArgs r)
        {
            if (this.Theme1.IsChecked)
            {
                this.Theme1.IsChecked = false;
            }

            if (this.Theme2.IsChecked)
            {
                this.Theme2.IsChecked = false;
            }

            if (!this.Theme3.IsChecked)
            {
                this.Theme3.IsChecked = true;
            }


            // Radial red-to-orange gradients; the context-menu one is half-transparent, the menu
            // one almost opaque, with different gradient origins.
            System.Windows.Media.RadialGradientBrush myUltimate = new System.Windows.Media.RadialGradientBrush();
            myUltimate.GradientOrigin = new System.Windows.Point(0.75, 0.25);
            myUltimate.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(150, 255, 7, 7), 0.0));
            myUltimate.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(100, 73, 0, 0), 0.5));
            myUltimate.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(100, 247, 120, 43), 1.0));
            CMenuImage.Background = myUltimate;

            System.Windows.Media.RadialGradientBrush myMenuUtimate = new System.Windows.Media.RadialGradientBrush();
            myMenuUtimate.GradientOrigin = new System.Windows.Point(0.0, 0.5);
            myMenuUtimate.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(250, 255, 7, 7), 0.0));
            myMenuUtimate.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(200, 73, 0, 0), 0.5));
            myMenuUtimate.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromArgb(200, 247, 120, 43), 1.0));
            MENU.Background = myMenuUtimate;


        }


        private void ViewFileInfo(object sender, RoutedEventArgs r)    // View44
        {
            // Turning the panel on re-reads the stored file, so its times match the file at this
            // moment and not at load time.
            if (this.MenuFileInfo.IsChecked)
            {
                this.GetGridSetFileInfo(this.OpenFileName);
                this.GridFileInfo.Visibility = Visibility.Visible;
            }
            else
            {
                this.GridFileInfo.Visibility = Visibility.Hidden;
            }
        }




        private void ViewFileReadSec(object sender, RoutedEventArgs r)    // View44
        {
            if (this.MenuFileReadSec.IsChecked)
            {
                this.GridReadFileSec.Visibility = Visibility.Visible;
            }
            else
            {
                this.GridReadFileSec.Visibility = Visibility.Hidden;
            }
        }

        private void RootGridDrop(object sender, System.Windows.DragEventArgs dea)
        {
            System.String[] astrDroppedList;
            // Data that is not a file list gives null through the cast and is ignored. Of several
            // dropped files, only the first is opened.
            astrDroppedList = dea.Data.GetData(System.Windows.DataFormats.FileDrop) as System.String[];
            if (astrDroppedList == null || astrDroppedList.Length == 0) return;
            DrawImageFile(astrDroppedList[0]);
        }

        private void SaveXAML(object sender, RoutedEventArgs rea)   // Save XAML
        {
            Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog();

        }

        private void OpenXAML(object sender, RoutedEventArgs rea)   // Open XAML
        {
        }
 
        private void ShowFontToys(object sender, RoutedEventArgs rea)   // Font 遊びAープリント
        {
            FontToy myF = new FontToy();
            myF.Show();
        }

        private void Show3DPicToys(object sender, RoutedEventArgs rea)   // 3DPicToys
        {
            // This 3D window needs a loaded image, so it stops with a warning while OpenFileName
            // is null; Show3DDemo2B uses the same check.
            if (this.OpenFileName == null)
            {
                System.Windows.MessageBox.Show("先にHD Photo Viewerで画像を開いてください。", "WARNIG No File Open", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                return;
            }
            Pic3DToy my3Dp = new Pic3DToy(this.OpenFileName);
            my3Dp.Show();
        }


        private void ShowSystemInfo(object sender, RoutedEventArgs rea)   // パフォーマンス情報
        {
            SystemInfo mSI = new SystemInfo();
            mSI.ShowDialog();
        }

        private void Show3DDemo2A(object sender, RoutedEventArgs rea)   //  3D Demo2
        { 
            // Opened with no arguments, so it does not depend on a loaded image.
            PictureBurst my3DD2A = new PictureBurst();
            my3DD2A.Show();
        }
 
        private void Show3DDemo2B(object sender, RoutedEventArgs rea)   //  3D Demo2
        {        
             if (this.OpenFileName == null)
            { 
                System.Windows.MessageBox.Show("先にHD Photo Viewerで画像を開いてください。", "WARNIG No File Open", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                return;
            }
            
            
            PictureBurst my3DD2B = new PictureBurst( this.OpenFileName );
            my3DD2B.Show();
        }

        private void Show3DDemo2C(object sender, RoutedEventArgs rea)   //  3D Demo2
        {
            

            // ファイルダイアログを表示する.
            FolderBrowserDialog diag = new FolderBrowserDialog();
            diag.ShowDialog();
            
            // An empty SelectedPath means no folder was chosen, and nothing happens.
            if (diag.SelectedPath != "" )
            { 
                
                DirectoryInfo mydirInf = new DirectoryInfo(diag.SelectedPath);
                FileInfo[] myFiles = mydirInf.GetFiles();

                // MyStock2Actual counts every image file found. The array holds the first 48 of
                // them, and the list holds all of them, for random picking when there are more
                // than 48.
                int MyStock2Actual = 0;
                string[] stk2DShowQue = new string[48];
                string stkExt = null;  // ファイルの拡張子

                System.Collections.Generic.List<string> stk2DShowQueL = new System.Collections.Generic.List<string>();
                
                // いくつのファイルが選択されたか見る
                foreach (FileInfo myFile in myFiles)
                {
                    stkExt   = Path.GetExtension(myFile.FullName);
                    // Extensions are compared as exact strings, so only all-capital or
                    // all-lowercase spellings count; a name ending in ".Jpg" or ".hdp" is skipped.
                    if ((stkExt == ".BMP" | stkExt == ".JPG" | stkExt == ".JPEG" | stkExt == ".GIF" |                                       
                         stkExt == ".TIFF" | stkExt == ".TIF" | stkExt == ".PNG" | stkExt == ".WDP" |
                         stkExt == ".bmp" | stkExt == ".jpg" | stkExt == ".jpeg" | stkExt == ".gif" | 
                         stkExt == ".tiff" | stkExt == ".tif" | stkExt == ".png" | stkExt == ".wdp")    )
                    { 
                        if (MyStock2Actual < 48)
                        {
                            stk2DShowQue[MyStock2Actual] = myFile.FullName;
                            stk2DShowQueL.Add( myFile.FullName);
                        }
                        else
                        { 
                            stk2DShowQueL.Add( myFile.FullName);
                        }
                        MyStock2Actual++;
                    }
                }

                int msi;
                int msr;
                int msd;
                // The window always gets exactly 48 paths. Fewer images are padded with the last
                // one found: with 3 images, slots 0–2 hold them and slots 3–47 repeat the third.
                // Exactly 48 are passed as they are.
                if (MyStock2Actual < 48)
                {
                    if (MyStock2Actual == 0)
                    {
                        System.Windows.MessageBox.Show("フォルダ内に画像が見つかりません。", "ERR File Folder", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                        return;
                    }
                    else
                    {
                        for (msi = MyStock2Actual; msi < 48; msi++)
                        {
                            stk2DShowQue[msi] = stk2DShowQue[MyStock2Actual - 1];
                        }                        
                    }
                }
                else if (MyStock2Actual > 48)
                {
                    msd = 0;
                    // With more than 48 images, each slot gets an independent random pick from the
                    // whole list, so some files can repeat and others can be left out. The seed is
                    // the current tick count cut to an int.
                    System.Random myRandom = new Random((int)DateTime.Now.Ticks);
                    msd = myRandom.Next(stk2DShowQueL.Count);
                    for (msr = 0; msr < 48; msr++)
                    {
                        msd = myRandom.Next(stk2DShowQueL.Count);
                        stk2DShowQue[msr] = stk2DShowQueL[msd];
                    }
                }
 
	            // The 48-entry array is handed to the 3D window, which is shown without waiting.
	            PictureBurst my3DD2B = new PictureBurst( stk2DShowQue );
	            my3DD2B.Show(); 
               
                
                
            }
        }    // End of  Show3DDemo2C

       
    }  // End of Main Window
}  // End of WMPV
