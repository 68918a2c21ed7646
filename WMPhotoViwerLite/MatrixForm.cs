/*
 * Collects six decimal numbers for a matrix transform in a modal dialog. The constructor builds a
 * label and a NumericUpDown for each entry and keeps the fields in a fixed order. DecimalValue
 * reads or writes all six at once, the M11 to OffsetY getters return single entries as double, and
 * OK records whether the OK button was pressed.
 */
using System;
using System.Windows.Forms;

namespace WMPhotoViwerLite
{
    //　行列変換の入力ダイアログ  (M11, M12, M21, M22, OffsetX, OffsetY)
    public class MatrixForm : Form
    {
        /// <summary>
        /// Indexes 0 to 5 follow the order of myNames, and both DecimalValue and the single getters
        /// rely on that order.
        /// </summary>
        NumericUpDown[] myFields = new NumericUpDown[6];

        public MatrixForm()
        {
            string[] myNames = { "M11", "M12", "M21", "M22", "OffsetX", "OffsetY" };
            this.Text = "行列入力";
            DialogLayout.SetFrame(this, 250, 230);

            for (int i = 0; i < 6; i++)
            {
                Label myLabel = new Label();
                myLabel.Text = myNames[i];
                // Rows are 30 pixels apart, so the last row (i = 5) starts at y 165 and leaves the
                // buttons at y 195 clear.
                myLabel.SetBounds(12, 15 + i * 30, 70, 20);
                this.Controls.Add(myLabel);

                // 負の値と小数点以下2桁 (オフセットはピクセル)
                NumericUpDown myField = new NumericUpDown();
                myField.Name = myNames[i];
                myField.DecimalPlaces = 2;
                myField.Increment = 0.1m;
                // NumericUpDown rejects values outside this range when they are set in code, so
                // DecimalValue throws on them.
                myField.Minimum = -10000;
                myField.Maximum = 10000;
                myField.SetBounds(90, 12 + i * 30, 145, 20);
                this.Controls.Add(myField);
                this.myFields[i] = myField;
            }

            Button myOKButton = DialogLayout.AddButton(this, "OK", DialogResult.OK, 70, 195);
            myOKButton.Click += new EventHandler(OKClick);
            this.AcceptButton = myOKButton;
            this.CancelButton = DialogLayout.AddButton(this, "キャンセル", DialogResult.Cancel, 155, 195);
        }

        private void OKClick(object sender, EventArgs args)
        {
            // Cancel, Esc and the close box never reach this handler, and nothing resets the flag
            // if the same form is shown again.
            this.OK = true;
        }

        // OKボタンで閉じたときだけ true
        public bool OK { get; private set; }

        // 6つの入力値  (M11, M12, M21, M22, OffsetX, OffsetY の順)
        public decimal[] DecimalValue
        {
            get
            {
                decimal[] myValues = new decimal[6];
                for (int i = 0; i < 6; i++)
                {
                    myValues[i] = this.myFields[i].Value;
                }
                return myValues;
            }
            // Expects at least six entries; a shorter array throws partway through, after some
            // fields have already been set.
            set
            {
                for (int i = 0; i < 6; i++)
                {
                    this.myFields[i].Value = value[i];
                }
            }
        }

        /// <summary>
        /// The decimal to double conversion picks the nearest double, so 0.82m gives 0.82.
        /// </summary>
        public double M11 { get { return (double)this.myFields[0].Value; } }
        public double M12 { get { return (double)this.myFields[1].Value; } }
        public double M21 { get { return (double)this.myFields[2].Value; } }
        public double M22 { get { return (double)this.myFields[3].Value; } }
        public double OffsetX { get { return (double)this.myFields[4].Value; } }
        public double OffsetY { get { return (double)this.myFields[5].Value; } }
    }
}
