using System;
using System.Windows.Forms;

namespace WMPhotoViwerLite
{
    //　情報ダイアログの共通レイアウト  (テキストと OK ボタン)
    static class InfoDialog
    {
        public static void Build(Form myForm, string myText)
        {
            myForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            myForm.MaximizeBox = false;
            myForm.MinimizeBox = false;
            myForm.StartPosition = FormStartPosition.CenterScreen;
            myForm.ClientSize = new System.Drawing.Size(400, 170);

            Label myLabel = new Label();
            myLabel.Text = myText;
            myLabel.SetBounds(15, 15, 370, 105);
            myForm.Controls.Add(myLabel);

            Button myOKButton = new Button();
            myOKButton.Text = "OK";
            myOKButton.DialogResult = DialogResult.OK;
            myOKButton.SetBounds(305, 130, 80, 25);
            myForm.Controls.Add(myOKButton);
            myForm.AcceptButton = myOKButton;
            myForm.CancelButton = myOKButton;
        }
    }
}
