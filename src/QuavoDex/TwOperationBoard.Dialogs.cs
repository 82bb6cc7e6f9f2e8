/*
 * Event handlers for the operation board's buttons, each opening a modal dialog. Values are copied
 * into the dialog before it opens, read back after it closes, and pushed to whichever display form
 * the resolution field selects: formDSP when it is 0, formDSP1280 otherwise. The waiting-time
 * handlers work in button pairs and decide which button of the pair sits on top. The settings
 * handler writes the chosen options back to fields, triggers batch completion when either of two
 * options changes, and redraws the displays. Exit_process may copy an image into the configured
 * folder before closing the form.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;
using QuavoDex;
using QuavoDexM102B;

namespace QuavoDex
{
    public partial class TwOperationBoard : Form
    {
        /// <summary>
        /// Opens the waiting-time dialog seeded with Button3003's caption. The result becomes the
        /// new caption and is mirrored into textBox9 on the active display form.
        /// </summary>
        private void Button3003_Click(object sender, EventArgs e)
        {
            BeldeTor100.WaitingTimeBoard WaitTimeBoardDialog = new BeldeTor100.WaitingTimeBoard();
            WaitTimeBoardDialog.strParam = Button3003.Text;
            WaitTimeBoardDialog.ShowDialog(this);
            Button3003.Text = WaitTimeBoardDialog.strParam;
            // Only the display form matching the current resolution is updated; the other keeps
            // its old text.
            if (resolution == 0) {
                formDSP.textBox9.Text = WaitTimeBoardDialog.strParam;
            } else {
                formDSP1280.textBox9.Text = WaitTimeBoardDialog.strParam;
            }
            WaitTimeBoardDialog.Dispose();
            // When the caption equals the literal default text, button4003 is raised over
            // Button3003. Any other value puts Button3003 on top, so the visible button reflects
            // whether a time has been set.
            if (Button3003.Text == "待ち時間") {
                button4003.BringToFront();
            } else {
                Button3003.BringToFront();
            }
            // timer4 is restarted after every dialog, whatever value came back.
            timer4.Start();
        }
        /// <summary>
        /// Same flow as Button3003_Click, reached through the paired button. The early BringToFront
        /// is overridden by the caption check further down.
        /// </summary>
        private void button4003_Click(object sender, EventArgs e)
        {
            BeldeTor100.WaitingTimeBoard WaitTimeBoardDialog = new BeldeTor100.WaitingTimeBoard();
            WaitTimeBoardDialog.strParam = Button3003.Text;
            WaitTimeBoardDialog.ShowDialog(this);
            Button3003.Text = WaitTimeBoardDialog.strParam;
            Button3003.BringToFront();
            if (resolution == 0) {
                formDSP.textBox9.Text = WaitTimeBoardDialog.strParam;
            } else {
                formDSP1280.textBox9.Text = WaitTimeBoardDialog.strParam;
            }
            WaitTimeBoardDialog.Dispose();
            if (Button3003.Text == "待ち時間") {
                button4003.BringToFront();
            } else {
                Button3003.BringToFront();
            }
            timer4.Start();
        }

        /// <summary>
        /// Second waiting-time slot: button3203 holds the value, button4004 is its pair, and
        /// textBox29 is the mirrored display field.
        /// </summary>
        private void button3203_Click_1(object sender, EventArgs e)
        {
            BeldeTor100.WaitingTimeBoard WaitTimeBoardDialog = new BeldeTor100.WaitingTimeBoard();
            WaitTimeBoardDialog.strParam = button3203.Text;
            WaitTimeBoardDialog.ShowDialog(this);
            button3203.Text = WaitTimeBoardDialog.strParam;
            if (resolution == 0) {
                formDSP.textBox29.Text = WaitTimeBoardDialog.strParam;
            } else {
                formDSP1280.textBox29.Text = WaitTimeBoardDialog.strParam;
            }
            WaitTimeBoardDialog.Dispose();
            if (button3203.Text == "待ち時間") {
                button4004.BringToFront();
            } else {
                button3203.BringToFront();
            }
            timer4.Start();
        }
        /// <summary>
        /// Paired entry point for the second slot, with the same steps as button3203_Click_1.
        /// </summary>
        private void button4004_Click(object sender, EventArgs e)
        {
            BeldeTor100.WaitingTimeBoard WaitTimeBoardDialog = new BeldeTor100.WaitingTimeBoard();
            WaitTimeBoardDialog.strParam = button3203.Text;
            WaitTimeBoardDialog.ShowDialog(this);
            button3203.Text = WaitTimeBoardDialog.strParam;
            button3203.BringToFront();
            if (resolution == 0) {
                formDSP.textBox29.Text = WaitTimeBoardDialog.strParam;
            } else {
                formDSP1280.textBox29.Text = WaitTimeBoardDialog.strParam;
            }
            WaitTimeBoardDialog.Dispose();
            if (button3203.Text == "待ち時間") {
                button4004.BringToFront();
            } else {
                button3203.BringToFront();
            }
            timer4.Start();
        }

        private void Button3004_Click(object sender, EventArgs e)
        {
            // The settings dialog is seeded with every current option, the upload path and the
            // restart value.
            BeldeTor100.ConfigBoard Config = new BeldeTor100.ConfigBoard();
            Config.intComb3 = mot_Comb3;
            Config.intComb4 = mot_Comb4;
            Config.intComb7 = mot_Comb7;
            Config.intComb8 = mot_Comb8;
            Config.intComb10 = mot_Comb10;
            Config.intComb12 = mot_Comb12;
            Config.intNumBlink = NumBlink;
            Config.intSortFlg = SortFlg;
            Config.strPath = up_path;
            Config.strRestart = reStart_value;

            // Values are read back after the dialog closes, and how it was closed is not checked.
            Config.ShowDialog(this);
            // Batch_finished_A runs only when intComb3 actually changed. Reopening the dialog and
            // keeping the same value does not trigger it.
            if (mot_Comb3 != Config.intComb3) {
                mot_Comb3 = Config.intComb3;Batch_finished_A();
            } else {
                mot_Comb3 = Config.intComb3;
            }
            if (mot_Comb4 != Config.intComb4) {
                mot_Comb4 = Config.intComb4;Batch_finished_B();
            } else {
                mot_Comb4 = Config.intComb4;
            }
            NumBlink = Config.intNumBlink;
            SortFlg = Config.intSortFlg;
            mot_Comb7 = Config.intComb7;
            mot_Comb8 = Config.intComb8;
            mot_Comb10 = Config.intComb10;
            up_path = Config.strPath;
            mot_Comb12 = Config.intComb12;
            Form_Color = mot_Comb12.ToString().Trim();
            // Unlike the other mirrored fields, the colour text is written to both display forms
            // regardless of resolution.
            formDSP.textBox81.Text = Form_Color;
            formDSP1280.textBox81.Text = Form_Color;
            // Takes the four characters at index 11 to 14. Substring throws if strRestart is
            // shorter than 15 characters.
            resultExit = Config.strRestart.Substring(11, 4);
            // Only indices 8, 9, 11 and 12 of main_subline are replaced. Index 10 keeps its
            // previous value.
            main_subline[8] = Config.strCome1;
            main_subline[9] = Config.strCome2;
            main_subline[11] = Config.strCome4;
            main_subline[12] = Config.strCome5;
            Config.Dispose();

            // The display text is rebuilt first, and then only the active form's browser is
            // refreshed so it shows the new content.
            subDSP_moji();if (resolution == 0) {
                formDSP.webBrowser1.Refresh();
            } else {
                formDSP1280.webBrowser1.Refresh();
            }
            operat_moji();

            timer4.Start();
            // When the extracted marker is exactly "Exit", the application shuts down through the
            // same path as the exit button.
            if (resultExit == "Exit") {
                Exit_process();
            }
            Button3004.Focus();
        }

        private void Button3005_Click(object sender, EventArgs e)
        {
            // Closing happens only on Yes. No leaves the form open.
            DialogResult result = MessageBox.Show("終了しますか？", "確認", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes) {
                Exit_process();
            }
        }

        /// <summary>
        /// The image copy runs only when mot_Comb10 is 1 and iCount is not 1. The form closes in
        /// every case.
        /// </summary>
        private void Exit_process()
        {
            //------[20250124：フォルダーへの OnDive案内図生成[4]]
            if ((mot_Comb10 == 1) && (iCount != 1)) {
                // The source image is looked up in the application's base directory, not the
                // working directory.
                string exeDir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                string src = Path.Combine(exeDir, "direction_board.jpg");
                string dst = Path.Combine(up_path, "番号案内.jpg");
                try
                {
                    // An existing file at the destination is overwritten.
                    File.Copy(src, dst, true); // true=上書き
                }
                catch (Exception)
                {
                    // A copy failure only shows a message. Execution then continues to Close, so
                    // the form still exits.
                    Button3001.Focus();
                    MessageBox.Show("スマホで確認用の画像（番号案内.jpg）を保存できません。設定でOneDrive内のフォルダーを指定しているか、direction_board.jpgがBeldeTorPLUS260E2.exeと同じ場所にあるかを確認してください。また保存先への書き込み権限の可能性もあります。あわせて確認ください。");
                }
            }
            //------:to20250124
            this.Close();
        }
        //メモリのクリーンアップ処理を行う。
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, not from a finalizer, and only
            // when it was created.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
