/*
 * Ends the session. If the notification flag mot_Comb10 is 1 and the screen count is not 1,
 * direction_board.jpg from the program folder is copied over 番号案内.jpg in up_path before the form
 * closes. Disposal also releases the designer's component container.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace BeldeTorLight150A
{
    public partial class OB1366Video : Form
    {
        private void Exit_process()
        {
            if ((mot_Comb10 == 1) && !(iCount == 1))
            {
                string strBaseDir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                string strSrcImg = Path.Combine(strBaseDir, "direction_board.jpg");
                string strDstImg = Path.Combine(up_path, "番号案内.jpg");
                try
                {
                    // The last argument allows overwriting the screen capture saved earlier under
                    // the same name.
                    File.Copy(strSrcImg, strDstImg, true);
                }
                catch (Exception)
                {
                    Button1001.Focus();
                    MessageBox.Show("スマホで確認用の画像（番号案内.jpg）を保存できません。設定でOneDrive内のフォルダーを指定しているか、direction_board.jpgがBeldeTorPLUS260E2.exeと同じ場所にあるかを確認してください。また保存先への書き込み権限の可能性もあります。あわせて確認ください。");
                }
            }
            // Close runs whether or not the copy succeeded.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
