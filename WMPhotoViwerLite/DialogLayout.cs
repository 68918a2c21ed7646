/*
 * Builds the shared frame and buttons for the program's fixed-size Windows Forms dialogs. SetFrame
 * sizes and locks the window, AddButton adds a button that closes it, and BuildInfo combines both
 * with a text label to make a message box with one OK button.
 */
using System;
using System.Windows.Forms;

namespace WMPhotoViwerLite
{
    //　Windows Forms ダイアログの共通レイアウト
    static class DialogLayout
    {
        // 大きさ固定のダイアログ
        public static void SetFrame(Form myForm, int myWidth, int myHeight)
        {
            // The ClientSize set below excludes the border and title bar, so the given width and
            // height are the usable area.
            myForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            myForm.MaximizeBox = false;
            myForm.MinimizeBox = false;
            myForm.StartPosition = FormStartPosition.CenterScreen;
            myForm.ClientSize = new System.Drawing.Size(myWidth, myHeight);
        }

        // 押すとダイアログを閉じるボタン
        public static Button AddButton(Form myForm, string myText, DialogResult myResult, int myX, int myY)
        {
            Button myButton = new Button();
            myButton.Text = myText;
            // A DialogResult other than None makes a click close a modal form with that result.
            myButton.DialogResult = myResult;
            myButton.SetBounds(myX, myY, 80, 25);
            myForm.Controls.Add(myButton);
            return myButton;
        }

        // 情報ダイアログ  (テキストと OK ボタン)
        public static void BuildInfo(Form myForm, string myText)
        {
            SetFrame(myForm, 400, 170);

            Label myLabel = new Label();
            myLabel.Text = myText;
            myLabel.SetBounds(15, 15, 370, 105);
            myForm.Controls.Add(myLabel);

            myForm.AcceptButton = AddButton(myForm, "OK", DialogResult.OK, 305, 130);
            // One button fills both roles, so Enter and Esc each close the dialog with OK.
            myForm.CancelButton = myForm.AcceptButton;
        }
    }
}
