/*
 * Opens each dialog modally, presses one of its buttons as soon as it appears, then checks the
 * values or text it leaves behind.
 */
using System;
using System.Windows.Forms;
using Xunit;

// Windows Forms の画面は1つずつ開く
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WMPhotoViwerLite.Tests
{
    public class DialogTests
    {
        // Window1 と同じく ShowDialog で開き、表示されたらボタンを押す
        static void ShowAndPress(Form myForm, Func<Form, IButtonControl> myButton)
        {
            // Pressing a button that has a DialogResult closes the form, which lets the blocking
            // ShowDialog below return.
            myForm.Shown += (sender, args) => myButton(myForm).PerformClick();
            myForm.ShowDialog();
        }

        /// <summary>
        /// Joins the Text of a control and all its descendants, depth first and one per line, so
        /// assertions find label text wherever it sits.
        /// </summary>
        static string AllText(Control myControl)
        {
            string myText = myControl.Text + "\n";
            foreach (Control myChild in myControl.Controls)
            {
                myText += AllText(myChild);
            }
            return myText;
        }

        [Fact]
        public void MatrixFormReturnsTheValuesAfterOK()
        {
            decimal[] decMX = { 0.82m, -0.3m, 1.03m, -0.87m, 120.5m, -40m };
            MatrixForm myMform = new MatrixForm();
            myMform.DecimalValue = decMX;
            ShowAndPress(myMform, f => f.AcceptButton);

            Assert.True(myMform.OK);
            // Values inside the NumericUpDown range come back unchanged, and the double getters
            // match the same numbers through nearest-double conversion.
            Assert.Equal(decMX, myMform.DecimalValue);
            Assert.Equal(new double[] { 0.82, -0.3, 1.03, -0.87, 120.5, -40 },
                         new double[] { myMform.M11, myMform.M12, myMform.M21, myMform.M22, myMform.OffsetX, myMform.OffsetY });
        }

        [Fact]
        public void MatrixFormIsNotOKAfterCancel()
        {
            MatrixForm myMform = new MatrixForm();
            myMform.DecimalValue = new decimal[6];
            // The Cancel button never runs the OK handler, so OK stays false.
            ShowAndPress(myMform, f => f.CancelButton);

            Assert.False(myMform.OK);
        }

        [Fact]
        public void VersionFormShowsTheAssemblyVersion()
        {
            VersionForm myVF = new VersionForm();
            ShowAndPress(myVF, f => f.AcceptButton);

            string myText = AllText(myVF);
            Assert.Contains("HD Photo Viewer", myText);
            Assert.Contains(typeof(VersionForm).Assembly.GetName().Version.ToString(), myText);
        }

        [Fact]
        public void SystemInfoShowsTheProcessorCount()
        {
            SystemInfo mSI = new SystemInfo();
            ShowAndPress(mSI, f => f.AcceptButton);

            // The trailing line break makes the number match in full, so a count of 4 cannot pass
            // against text showing 48.
            Assert.Contains("プロセッサ数:  " + Environment.ProcessorCount + "\r\n", AllText(mSI));
        }
    }
}
