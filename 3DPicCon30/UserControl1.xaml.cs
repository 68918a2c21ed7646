/*
 * Fills the image sources named IB1 to IB50 on a control defined in XAML with pictures chosen when
 * the control is built. The constructor that is called picks the mode passed to Boot. The
 * parameterless one leaves every source as the markup sets it. The single-path one loads one
 * bitmap and shares it across all 48 sources. The array one loads one bitmap per path and assigns
 * them in order. Each constructor calls InitializeComponent first because Boot writes to the
 * fields that call creates. Boot runs only from the constructors, so later changes to IBsource
 * change nothing on screen.
 */
namespace _3DPicCon30 {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;
using System.Windows.Media.Imaging;
//- - - - - - - - - - - - - - - - - - - - - - - - - - -	
/// <summary>
/// 3DPicCon30
/// </summary>
public partial class UserControl1 : UserControl {
	/// <summary>UserMode(default)</summary>
	public UserControl1() {
		InitializeComponent();
		// Boot(0) returns at once, so every image stays whatever the markup defines.
		Boot(0);
	}
	/// <summary>ObserveFile</summary>
	public UserControl1(String DOneFilename) {
		InitializeComponent();
		// The path has to be stored before Boot(1), which reads OneFileName. It must be an
		// absolute URI or an absolute file path, because new Uri throws UriFormatException on a
		// relative string and ArgumentNullException on null.
		this.OneFileName = DOneFilename;
		Boot(1);
	}
	/// ObserveSet
	public UserControl1(String[] OneFilenames) {
		InitializeComponent();
		// The array is kept by reference. Boot(2) reads entries 0 through 47, so it needs at least
		// 48 elements or indexing throws IndexOutOfRangeException, and a null array throws
		// NullReferenceException. Entries past index 47 are ignored.
		this.IBsource = OneFilenames;
		Boot(2);
	}
	//
	public String[] IBsource;
	/// <summary>
	/// Path for the single-file mode. The other two constructors leave it unset.
	/// </summary>
	String OneFileName;
	#region => Events Boot
	/// <summary>
	/// Mode 0 does nothing and mode 1 shares one bitmap. Any other value takes the per-path branch.
	/// The constructors only pass 0, 1 and 2.
	/// </summary>
	private void Boot(int AnimeType) {
		if (AnimeType == 0) { return; }
		if (AnimeType == 1) {
            // UriSource has to be assigned between BeginInit and EndInit. After EndInit the
            // bitmap's properties can no longer be changed.
            BitmapImage ibo = new BitmapImage();
            ibo.BeginInit();
			ibo.UriSource = new Uri(OneFileName);
            ibo.EndInit();
			
			// The same BitmapImage instance goes to all 48 sources, so the file is loaded into one
			// bitmap rather than one per source. The numbering runs 1 to 9, 11 to 43 and 45 to 50,
			// so a source with any other number is not set here.
			IB1.ImageSource = ibo;
			IB2.ImageSource = ibo;
			IB3.ImageSource = ibo;
			IB4.ImageSource = ibo;
			IB5.ImageSource = ibo;
			IB6.ImageSource = ibo;
			IB7.ImageSource = ibo;
			IB8.ImageSource = ibo;
			IB9.ImageSource = ibo;
			IB11.ImageSource = ibo;
			IB12.ImageSource = ibo;
			IB13.ImageSource = ibo;
			IB14.ImageSource = ibo;
			IB15.ImageSource = ibo;
			IB16.ImageSource = ibo;
			IB17.ImageSource = ibo;
			IB18.ImageSource = ibo;
			IB19.ImageSource = ibo;
			IB20.ImageSource = ibo;
			IB21.ImageSource = ibo;
			IB22.ImageSource = ibo;
			IB23.ImageSource = ibo;
			IB24.ImageSource = ibo;
			IB25.ImageSource = ibo;
			IB26.ImageSource = ibo;
			IB27.ImageSource = ibo;
			IB28.ImageSource = ibo;
			IB29.ImageSource = ibo;
			IB30.ImageSource = ibo;
			IB31.ImageSource = ibo;
			IB32.ImageSource = ibo;
			IB33.ImageSource = ibo;
			IB34.ImageSource = ibo;
			IB35.ImageSource = ibo;
			IB36.ImageSource = ibo;
			IB37.ImageSource = ibo;
			IB38.ImageSource = ibo;
			IB39.ImageSource = ibo;
			IB40.ImageSource = ibo;
			IB41.ImageSource = ibo;
			IB42.ImageSource = ibo;
			IB43.ImageSource = ibo;
			IB45.ImageSource = ibo;
			IB46.ImageSource = ibo;
			IB47.ImageSource = ibo;
			IB48.ImageSource = ibo;
			IB49.ImageSource = ibo;
			IB50.ImageSource = ibo;
		}
		else{
			// One bitmap per source. Each is initialised and assigned below in the same order as
			// it is declared here.
			BitmapImage ibo1 = new BitmapImage();
	BitmapImage ibo2 = new BitmapImage();
	BitmapImage ibo3 = new BitmapImage();
	BitmapImage ibo4 = new BitmapImage();
	BitmapImage ibo5 = new BitmapImage();
	BitmapImage ibo6 = new BitmapImage();
	BitmapImage ibo7 = new BitmapImage();
	BitmapImage ibo8 = new BitmapImage();
	BitmapImage ibo9 = new BitmapImage();
	BitmapImage ibo11 = new BitmapImage();
	BitmapImage ibo12 = new BitmapImage();
	BitmapImage ibo13 = new BitmapImage();
	BitmapImage ibo14 = new BitmapImage();
	BitmapImage ibo15 = new BitmapImage();
	BitmapImage ibo16 = new BitmapImage();
	BitmapImage ibo17 = new BitmapImage();
	BitmapImage ibo18 = new BitmapImage();
	BitmapImage ibo19 = new BitmapImage();
	BitmapImage ibo20 = new BitmapImage();
	BitmapImage ibo21 = new BitmapImage();
	BitmapImage ibo22 = new BitmapImage();
	BitmapImage ibo23 = new BitmapImage();
	BitmapImage ibo24 = new BitmapImage();
	BitmapImage ibo25 = new BitmapImage();
	BitmapImage ibo26 = new BitmapImage();
	BitmapImage ibo27 = new BitmapImage();
	BitmapImage ibo28 = new BitmapImage();
	BitmapImage ibo29 = new BitmapImage();
	BitmapImage ibo30 = new BitmapImage();
	BitmapImage ibo31 = new BitmapImage();
	BitmapImage ibo32 = new BitmapImage();
	BitmapImage ibo33 = new BitmapImage();
	BitmapImage ibo34 = new BitmapImage();
	BitmapImage ibo35 = new BitmapImage();
	BitmapImage ibo36 = new BitmapImage();
	BitmapImage ibo37 = new BitmapImage();
	BitmapImage ibo38 = new BitmapImage();
	BitmapImage ibo39 = new BitmapImage();
	BitmapImage ibo40 = new BitmapImage();
	BitmapImage ibo41 = new BitmapImage();
	BitmapImage ibo42 = new BitmapImage();
	BitmapImage ibo43 = new BitmapImage();
	BitmapImage ibo45 = new BitmapImage();
	BitmapImage ibo46 = new BitmapImage();
	BitmapImage ibo47 = new BitmapImage();
	BitmapImage ibo48 = new BitmapImage();
	BitmapImage ibo49 = new BitmapImage();
	BitmapImage ibo50 = new BitmapImage();
		// Array index and IB number drift apart after each gap. IBsource[0] to IBsource[8] go to
		// IB1 to IB9. From IB11 to IB43 the index is the number minus 2. From IB45 to IB50 the
		// index is the number minus 3, ending with IBsource[47] on IB50. A malformed or relative
		// path makes new Uri throw at that step, which leaves earlier sources already set and
		// later ones untouched.
		ibo1.BeginInit();
		ibo1.UriSource = new Uri(IBsource[0]);
        ibo1.EndInit();
		
		IB1.ImageSource = ibo1;	
		ibo2.BeginInit();
		ibo2.UriSource = new Uri(IBsource[1]);
        ibo2.EndInit();
		
		IB2.ImageSource = ibo2;	
		ibo3.BeginInit();
		ibo3.UriSource = new Uri(IBsource[2]);
        ibo3.EndInit();
		
		IB3.ImageSource = ibo3;	
		ibo4.BeginInit();
		ibo4.UriSource = new Uri(IBsource[3]);
        ibo4.EndInit();
		
		IB4.ImageSource = ibo4;	
		ibo5.BeginInit();
		ibo5.UriSource = new Uri(IBsource[4]);
        ibo5.EndInit();
		
		IB5.ImageSource = ibo5;	
		ibo6.BeginInit();
		ibo6.UriSource = new Uri(IBsource[5]);
        ibo6.EndInit();
		
		IB6.ImageSource = ibo6;	
		ibo7.BeginInit();
		ibo7.UriSource = new Uri(IBsource[6]);
        ibo7.EndInit();
		
		IB7.ImageSource = ibo7;	
		ibo8.BeginInit();
		ibo8.UriSource = new Uri(IBsource[7]);
        ibo8.EndInit();
		
		IB8.ImageSource = ibo8;	
		ibo9.BeginInit();
		ibo9.UriSource = new Uri(IBsource[8]);
        ibo9.EndInit();
		
		IB9.ImageSource = ibo9;	
		ibo11.BeginInit();
		// This is the first index after the gap at 10, so IBsource[9] lands on IB11 (11 - 2 = 9).
		ibo11.UriSource = new Uri(IBsource[9]);
        ibo11.EndInit();
		
		IB11.ImageSource = ibo11;	
		ibo12.BeginInit();
		ibo12.UriSource = new Uri(IBsource[10]);
        ibo12.EndInit();
		
		IB12.ImageSource = ibo12;	
		ibo13.BeginInit();
		ibo13.UriSource = new Uri(IBsource[11]);
        ibo13.EndInit();
		
		IB13.ImageSource = ibo13;	
		ibo14.BeginInit();
		ibo14.UriSource = new Uri(IBsource[12]);
        ibo14.EndInit();
		
		IB14.ImageSource = ibo14;	
		ibo15.BeginInit();
		ibo15.UriSource = new Uri(IBsource[13]);
        ibo15.EndInit();
		
		IB15.ImageSource = ibo15;	
		ibo16.BeginInit();
		ibo16.UriSource = new Uri(IBsource[14]);
        ibo16.EndInit();
		
		IB16.ImageSource = ibo16;	
		ibo17.BeginInit();
		ibo17.UriSource = new Uri(IBsource[15]);
        ibo17.EndInit();
		
		IB17.ImageSource = ibo17;	
		ibo18.BeginInit();
		ibo18.UriSource = new Uri(IBsource[16]);
        ibo18.EndInit();
		
		IB18.ImageSource = ibo18;	
		ibo19.BeginInit();
		ibo19.UriSource = new Uri(IBsource[17]);
        ibo19.EndInit();
		
		IB19.ImageSource = ibo19;	
		ibo20.BeginInit();
		ibo20.UriSource = new Uri(IBsource[18]);
        ibo20.EndInit();
		
		IB20.ImageSource = ibo20;	
		ibo21.BeginInit();
		ibo21.UriSource = new Uri(IBsource[19]);
        ibo21.EndInit();
		
		IB21.ImageSource = ibo21;	
		ibo22.BeginInit();
		ibo22.UriSource = new Uri(IBsource[20]);
        ibo22.EndInit();
		
		IB22.ImageSource = ibo22;	
		ibo23.BeginInit();
		ibo23.UriSource = new Uri(IBsource[21]);
        ibo23.EndInit();
		
		IB23.ImageSource = ibo23;	
		ibo24.BeginInit();
		ibo24.UriSource = new Uri(IBsource[22]);
        ibo24.EndInit();
		
		IB24.ImageSource = ibo24;	
		ibo25.BeginInit();
		ibo25.UriSource = new Uri(IBsource[23]);
        ibo25.EndInit();
		
		IB25.ImageSource = ibo25;	
		ibo26.BeginInit();
		ibo26.UriSource = new Uri(IBsource[24]);
        ibo26.EndInit();
		
		IB26.ImageSource = ibo26;	
		ibo27.BeginInit();
		ibo27.UriSource = new Uri(IBsource[25]);
        ibo27.EndInit();
		
		IB27.ImageSource = ibo27;	
		ibo28.BeginInit();
		ibo28.UriSource = new Uri(IBsource[26]);
        ibo28.EndInit();
		
		IB28.ImageSource = ibo28;	
		ibo29.BeginInit();
		ibo29.UriSource = new Uri(IBsource[27]);
        ibo29.EndInit();
		
		IB29.ImageSource = ibo29;	
		ibo30.BeginInit();
		ibo30.UriSource = new Uri(IBsource[28]);
        ibo30.EndInit();
		
		IB30.ImageSource = ibo30;	
		ibo31.BeginInit();
		ibo31.UriSource = new Uri(IBsource[29]);
        ibo31.EndInit();
		
		IB31.ImageSource = ibo31;	
		ibo32.BeginInit();
		ibo32.UriSource = new Uri(IBsource[30]);
        ibo32.EndInit();
		
		IB32.ImageSource = ibo32;	
		ibo33.BeginInit();
		ibo33.UriSource = new Uri(IBsource[31]);
        ibo33.EndInit();
		
		IB33.ImageSource = ibo33;	
		ibo34.BeginInit();
		ibo34.UriSource = new Uri(IBsource[32]);
        ibo34.EndInit();
		
		IB34.ImageSource = ibo34;	
		ibo35.BeginInit();
		ibo35.UriSource = new Uri(IBsource[33]);
        ibo35.EndInit();
		
		IB35.ImageSource = ibo35;	
		ibo36.BeginInit();
		ibo36.UriSource = new Uri(IBsource[34]);
        ibo36.EndInit();
		
		IB36.ImageSource = ibo36;	
		ibo37.BeginInit();
		ibo37.UriSource = new Uri(IBsource[35]);
        ibo37.EndInit();
		
		IB37.ImageSource = ibo37;	
		ibo38.BeginInit();
		ibo38.UriSource = new Uri(IBsource[36]);
        ibo38.EndInit();
		
		IB38.ImageSource = ibo38;	
		ibo39.BeginInit();
		ibo39.UriSource = new Uri(IBsource[37]);
        ibo39.EndInit();
		
		IB39.ImageSource = ibo39;	
		ibo40.BeginInit();
		ibo40.UriSource = new Uri(IBsource[38]);
        ibo40.EndInit();
		
		IB40.ImageSource = ibo40;	
		ibo41.BeginInit();
		ibo41.UriSource = new Uri(IBsource[39]);
        ibo41.EndInit();
		
		IB41.ImageSource = ibo41;	
		ibo42.BeginInit();
		ibo42.UriSource = new Uri(IBsource[40]);
        ibo42.EndInit();
		
		IB42.ImageSource = ibo42;	
		ibo43.BeginInit();
		ibo43.UriSource = new Uri(IBsource[41]);
        ibo43.EndInit();
		
		IB43.ImageSource = ibo43;	
		ibo45.BeginInit();
		// This is the second gap, where 44 is skipped, so IBsource[42] goes to IB45 (45 - 3 = 42).
		ibo45.UriSource = new Uri(IBsource[42]);
        ibo45.EndInit();
		
		IB45.ImageSource = ibo45;	
		ibo46.BeginInit();
		ibo46.UriSource = new Uri(IBsource[43]);
        ibo46.EndInit();
		
		IB46.ImageSource = ibo46;	
		ibo47.BeginInit();
		ibo47.UriSource = new Uri(IBsource[44]);
        ibo47.EndInit();
		
		IB47.ImageSource = ibo47;	
		ibo48.BeginInit();
		ibo48.UriSource = new Uri(IBsource[45]);
        ibo48.EndInit();
		
		IB48.ImageSource = ibo48;	
		ibo49.BeginInit();
		ibo49.UriSource = new Uri(IBsource[46]);
        ibo49.EndInit();
		
		IB49.ImageSource = ibo49;	
		ibo50.BeginInit();
		// This is the last index read. IBsource must hold at least 48 entries for this line to
		// succeed.
		ibo50.UriSource = new Uri(IBsource[47]);
        ibo50.EndInit();
		
		IB50.ImageSource = ibo50;	
		}
	}
	#endregion
}
//- - - - - - - - - - - - - - - - - - - - - - - - - - -	

}
