/*
 * When the form exits, copies the image next to the executable into up_path under a fixed name,
 * but only if mot_Comb10 is 1 and iCount is not 1. A failed copy shows a warning and then closes
 * anyway.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BeldeTorLight150A
{
    /// <summary>
    /// direction_board.jpg（部屋番号案内）を、実行ファイルと同じフォルダにある本体から、
    /// OneDrive内「番号案内.jpg」として上書きコピーする処理。
    /// </summary>
    public partial class addOB1366Video : Form
    {
        private void Exit_process()
        {
            // 1 回目の表示では保存しない。
            if (mot_Comb10 == 1 && iCount != 1)
            {
                string appFolder = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                string sourceImage = Path.Combine(appFolder, "direction_board.jpg");
                string targetImage = Path.Combine(up_path, "番号案内.jpg");
                try
                {
                    // Passing true overwrites an existing target file. Any exception, such as a
                    // missing source, a bad up_path or denied write access, lands in the catch.
                    File.Copy(sourceImage, targetImage, true);
                }
                catch (Exception)
                {
                    Button1001.Focus();
                    MessageBox.Show("スマホで確認用の画像（番号案内.jpg）を保存できません。設定でOneDrive内のフォルダーを指定しているか、direction_board.jpgがBeldeTorPLUS260E2.exeと同じ場所にあるかを確認してください。また保存先への書き込み権限の可能性もあります。あわせて確認ください。");
                }
            }
            // This runs whether the copy succeeded, failed or was skipped.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components can be null when the form holds no designer components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
