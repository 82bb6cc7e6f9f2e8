using System;
using System.IO;
using System.Windows.Forms;
using BeldeTor100;

namespace QuavoDex
{
    public partial class addTwOB : System.Windows.Forms.Form
	{
		private void Button3003_Click(object sender, System.EventArgs e)
		{
			//「待ち時間」ボタンクリック

			WaitingTimeBoard wForm = new  WaitingTimeBoard();
			wForm.strParam =Button3003.Text;
			// ShowDialog blocks until the dialog closes, so strParam holds the edited text when it
			// is read on the next line.
			wForm.ShowDialog(this);
			Button3003.Text = wForm.strParam;
			// A resolution of 0 targets formDSP. Any other value targets formDSP1280.
			if(resolution==0){
			formDSP.textBox9.Text = wForm.strParam;
			}
			else{
			formDSP1280.textBox9.Text = wForm.strParam;//2024
			}

			// The dialog is disposed only after strParam has been read.
			wForm.Dispose();

			// While the text is still the default "待ち時間", the English button is shown on top. Once
			// a custom message is set, the edited button is shown instead.
			if (Button3003.Text == "待ち時間") {
				button4003.BringToFront();
			} else {
				Button3003.BringToFront();
			}

			timer4.Start();
		}

		private void button4003_Click(object sender, System.EventArgs e)
		{
			//「待ち時間」ボタンクリック(英語表示)

			WaitingTimeBoard wForm = new  WaitingTimeBoard();
			wForm.strParam =Button3003.Text;
			wForm.ShowDialog(this);

			Button3003.Text = wForm.strParam;
			Button3003.BringToFront(); 
			if(resolution==0){
				formDSP.textBox9.Text = wForm.strParam;
			}
			else{
				formDSP1280.textBox9.Text = wForm.strParam;//2024
			}
			wForm.Dispose();

			if (Button3003.Text == "待ち時間") {
				button4003.BringToFront();
			} else {
				Button3003.BringToFront();
			}
			timer4.Start();
		}

		private void button3203_Click_1(object sender, System.EventArgs e)
		{
			//「待ち時間2」クリック

			WaitingTimeBoard wForm = new  WaitingTimeBoard();
			wForm.strParam =button3203.Text;
			wForm.ShowDialog(this);
			button3203.Text = wForm.strParam;
			if(resolution==0){
			formDSP.textBox29.Text = wForm.strParam;
			}
			else{
			formDSP1280.textBox29.Text = wForm.strParam;//2024
			}
			wForm.Dispose();

			if (button3203.Text == "待ち時間") {
				button4004.BringToFront();
			} else {
				button3203.BringToFront();
			}

			timer4.Start();
		}

		private void button4004_Click(object sender, System.EventArgs e)
		{
			//「待ち時間2」クリック(英語表記)

			WaitingTimeBoard wForm = new  WaitingTimeBoard();
			wForm.strParam =button3203.Text;
			wForm.ShowDialog(this);

			button3203.Text = wForm.strParam;
			button3203.BringToFront(); 
			if(resolution==0){
			formDSP.textBox29.Text = wForm.strParam;
			}
			else{
			 formDSP1280.textBox29.Text = wForm.strParam;//2024
			}
			wForm.Dispose();

			if (button3203.Text == "待ち時間") {
				button4004.BringToFront();
			} else {
				button3203.BringToFront();
			}
			timer4.Start();
		}

		private void Button3004_Click(object sender, System.EventArgs e)
		{

			ConfigBoard cForm = new  ConfigBoard();
			cForm.intComb3 = mot_Comb3;
			cForm.intComb4 = mot_Comb4;
			cForm.intComb7 = mot_Comb7;
			cForm.intComb8 = mot_Comb8;
			cForm.intComb10 = mot_Comb10;
			cForm.intComb12 = mot_Comb12;
			cForm.intNumBlink = NumBlink;
			cForm.intSortFlg = SortFlg;
			cForm.strPath = up_path;
			cForm.strRestart = reStart_value;

			cForm.ShowDialog(this);

			// The batch is re-run only when the value actually changed, so reopening the settings
			// without edits does not trigger it.
			if(mot_Comb3!=cForm.intComb3){
			mot_Comb3 = cForm.intComb3;
			Batch_finished_A(); //呼び出しバッチイベント
			}
			else{
			mot_Comb3 = cForm.intComb3;
			}

			if(mot_Comb4!=cForm.intComb4){
			mot_Comb4 = cForm.intComb4;
			Batch_finished_B(); //呼び出しバッチイベント
			}
			else{			
			mot_Comb4 = cForm.intComb4;
			}

			NumBlink = cForm.intNumBlink;
			SortFlg = cForm.intSortFlg;
			mot_Comb7 = cForm.intComb7;
			mot_Comb8 = cForm.intComb8;
			mot_Comb10 = cForm.intComb10;
			up_path = cForm.strPath;

			mot_Comb12 = cForm.intComb12;
			// The colour goes to both display forms regardless of resolution, so switching screens
			// keeps the same colour.
			Form_Color = mot_Comb12.ToString().Trim();//2024
			formDSP.textBox81.Text = Form_Color;
			formDSP1280.textBox81.Text = Form_Color;


			main_subline[8] = cForm.strCome1;
			main_subline[9] = cForm.strCome2;
			main_subline[11] = cForm.strCome4;
			main_subline[12] = cForm.strCome5;

			// Characters 11 to 14 of the restart value decide whether the app exits, so strRestart
			// must be at least 15 characters long or Substring throws.
			resultExit = cForm.strRestart.Substring(11, 4);

			cForm.Dispose();

			subDSP_moji();
			if(resolution==0){
			formDSP.webBrowser1.Refresh();
			}
			else{
			formDSP1280.webBrowser1.Refresh();
			}
			operat_moji();
			timer4.Start();

			// This check runs only after the settings are applied and both screens are refreshed,
			// so the exit keeps the new values.
			if (resultExit == "Exit") {
				this.Exit_process();
			}

			Button3004.Focus();
		}

		private void Button3005_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.DialogResult result =
				System.Windows.Forms.MessageBox.Show("終了しますか？",
				"確認",
				System.Windows.Forms.MessageBoxButtons.YesNo);

			if (result == System.Windows.Forms.DialogResult.Yes) {
				this.Exit_process();
			}
		}

		private void Exit_process()
		{
			//2021.1.31
			if (mot_Comb10 == 1 && iCount !=1) {//終了前に案内画面バックアップ
				string path1 = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
				string path2 = Path.Combine(path1,"direction_board.jpg");
				string path3 = Path.Combine(up_path, "番号案内.jpg");
				try {
				    // The third argument overwrites any existing copy. On failure the message is
				    // shown and the form still closes.
				    System.IO.File.Copy(path2,path3,true);
				} catch (System.Exception) {
					Button3001.Focus();
					MessageBox.Show("スマホで確認用の画像（番号案内.jpg）を保存できません。設定でOneDrive内のフォルダーを指定しているか、direction_board.jpgがBeldeTorPLUS260E2.exeと同じ場所にあるかを確認してください。また保存先への書き込み権限の可能性もあります。あわせて確認ください。");
				}
			}

			this.Close();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
