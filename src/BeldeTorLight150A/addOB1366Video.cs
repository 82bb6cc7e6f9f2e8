/*
 * Runs an operator window that tracks which of 1000 numbered buttons are marked and shows the
 * results on a separate display form placed on the primary or second screen. Clicking numbered
 * buttons on the tab pages stages marks in bTN. The decision button confirms them and derives two
 * things: the end of the unbroken run of confirmed numbers starting at 1, and up to eight
 * confirmed numbers after it. Settings come from a fixed-column ini file read once at load. Those
 * settings choose the display layout, screen, preset batch, thousands prefix, blink count and copy
 * folder. After changes, a one-shot timer captures the display screen to a JPEG while a muted
 * player loops the mp4 files beside the program.
 */
using AxWMPLib;
using BeldeTor100;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Media;
using System.Windows.Forms;
using WMPLib;

namespace BeldeTorLight150A
{
	public partial class addOB1366Video : Form
	{
		/// <summary>
		/// Per-number state, indexed by the button number: 0 is unmarked (AliceBlue), 2 is marked
		/// but not yet confirmed (Salmon), 1 is confirmed. Slot 1001 stays 0, so the run search in
		/// d_set_max always stops by 1000.
		/// </summary>
		private int[] bTN = new int[1002];

		/// <summary>
		/// Text currently pushed to the display: slot 0 is the run end, slots 1 to 8 are the
		/// following numbers, and "" leaves a slot blank.
		/// </summary>
		private string[] d_Display_c = new string[10];

		/// <summary>
		/// Config lines by 1-based line number; main_subline holds each line from column 11 on.
		/// With 28 slots the file can have at most 27 lines.
		/// </summary>
		private string[] main_line = new string[28];

		private string[] main_subline = new string[28];

		private string[] ST_number = new string[3];

		/// <summary>
		/// Values of d_Display_c taken just before they are recomputed; FlashPlace compares against
		/// them.
		/// </summary>
		private string[] BF_Display_c = new string[10];

		/// <summary>
		/// The nine display controls in slot order, filled by ControlNameSet once resolution is
		/// known.
		/// </summary>
		private Control[] ControlName = new Control[10];

		/// <summary>
		/// Screen count, read once when the form is constructed.
		/// </summary>
		private int iCount = Screen.AllScreens.Length;

		/// <summary>
		/// Both display layouts are created, but only the one selected by resolution is shown. Some
		/// flags (textBox81, textBox11, textBox12) are still written to both.
		/// </summary>
		private DSPboardG6 formDSP = new DSPboardG6();

		private DSPboardG7 formDSP1280 = new DSPboardG7();

		private SoundPlayer player = null;

		private IContainer components = null;

		public addOB1366Video()
		{
			InitializeComponent();
		}

		private void addOB1366Video_Load(object sender, EventArgs e)
		{
			// set_initial runs before the config is read, so nothing in it may depend on settings.
			set_initial();
			main_textRead();
			main_readdataSet();
			// With one screen the display forms keep their default position. Otherwise mot_Comb9
			// of 0 puts them at the second screen's top-left, and any other value puts them on the
			// primary screen.
			if (iCount == 1)
			{
			}
			else if (mot_Comb9 == 0)
			{
				Screen secScreen = Screen.AllScreens[1];
				formDSP.StartPosition = FormStartPosition.Manual;
				formDSP.Location = secScreen.Bounds.Location;
				formDSP1280.StartPosition = FormStartPosition.Manual;
				formDSP1280.Location = secScreen.Bounds.Location;
			}
			else
			{
				Screen priScreen = Screen.AllScreens[0];
				formDSP.StartPosition = FormStartPosition.Manual;
				formDSP.Location = priScreen.Bounds.Location;
				formDSP1280.StartPosition = FormStartPosition.Manual;
				formDSP1280.Location = priScreen.Bounds.Location;
			}
			// Must follow main_readdataSet, since resolution picks which form's controls are
			// collected.
			ControlNameSet();
			subDSP_suji();
			operat_moji();
			Batch_finished();
			subDSP_moji();
			formDSP.textBox81.Text = Form_Color;
			formDSP1280.textBox81.Text = Form_Color;
			textBox14.Visible = false;
			if (iCount == 1)
			{
				pictureBox3.SendToBack();
				axWindowsMediaPlayer1.BringToFront();
			}
			else
			{
				pictureBox4.SendToBack();
				axWindowsMediaPlayer1.BringToFront();
			}
			if (resolution == 0)
			{
				formDSP.Show();
			}
			else
			{
				formDSP1280.Show();
			}
			// When copying is enabled but the folder is missing, a warning is shown and the
			// program folder is used for this session only; the setting is not changed.
			if (!Directory.Exists(up_path) && mot_Comb10 == 1)
			{
				Button1001.Focus();
				MessageBox.Show("登録されているスマホ通知用の画像保存フォルダが存在しません。設定で正しいフォルダを登録するか「スマホ通知しない」を選択してください。今回は内部的に本ソフトのあるフォルダを指定してエラーを回避しますが、設定で変更するまで不具合は改善されません。");
				up_path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
			}
			// timer4 is one-shot: its tick stops it and captures, so the capture runs after this
			// handler returns.
			timer4.Start();
			// Layout is two characters then four single characters, each preceded by '+', then
			// "+Keep". For example "ab+1+2+0+1+Keep" puts "Keep" at index 11, which
			// button1005_Click reads back with Substring(11, 4).
			reStart_value = main_subline[1].Substring(0, 2) + "+" + main_subline[15].Substring(0, 1) + "+" + main_subline[16].Substring(0, 1) + "+" + main_subline[19].Substring(0, 1) + "+" + main_subline[21].Substring(0, 1) + "+Keep";
			VideoSet();
		}

		private void VideoSet()
		{
			string applicationBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
			string path = Path.Combine(applicationBase, "mp4Video");
			// GetFiles throws DirectoryNotFoundException when the mp4Video folder is absent;
			// subfolders are searched too.
			playList = Directory.GetFiles(path, "*.mp4", SearchOption.AllDirectories);
			MP4_NUM = playList.Length;
			axWindowsMediaPlayer1.stretchToFit = true;
			axWindowsMediaPlayer1.uiMode = "None";
			axWindowsMediaPlayer1.settings.autoStart = false;
			axWindowsMediaPlayer1.Ctlenabled = false;
			axWindowsMediaPlayer1.enableContextMenu = false;
			// Only the chosen display form's player is configured; the local player is muted in
			// either branch.
			if (resolution == 0)
			{
				formDSP.axWindowsMediaPlayer2.stretchToFit = true;
				formDSP.axWindowsMediaPlayer2.uiMode = "None";
				formDSP.axWindowsMediaPlayer2.settings.autoStart = false;
				formDSP.axWindowsMediaPlayer2.Ctlenabled = false;
				formDSP.axWindowsMediaPlayer2.enableContextMenu = false;
				axWindowsMediaPlayer1.settings.mute = true;
			}
			else
			{
				formDSP1280.axWindowsMediaPlayer3.stretchToFit = true;
				formDSP1280.axWindowsMediaPlayer3.uiMode = "None";
				formDSP1280.axWindowsMediaPlayer3.settings.autoStart = false;
				formDSP1280.axWindowsMediaPlayer3.Ctlenabled = false;
				formDSP1280.axWindowsMediaPlayer3.enableContextMenu = false;
				axWindowsMediaPlayer1.settings.mute = true;
			}
			// textBox1011 carries the pause flag: "1" means paused, and every player handler
			// re-applies it.
			if (textBox1011.Text == "1")
			{
				axWindowsMediaPlayer1.Ctlcontrols.pause();
			}
			else
			{
				axWindowsMediaPlayer1.Ctlcontrols.play();
			}
			// Loads the current file and advances the index, so the next MediaEnded loads the
			// following one. With no files the URL is never set, and textBox9 is raised instead.
			if (MP4_NUM > 0)
			{
				axWindowsMediaPlayer1.settings.mute = true;
				axWindowsMediaPlayer1.URL = playList[nowPlayNum];
				playNumIncrement1();
			}
			else
			{
				textBox9.BringToFront();
			}
		}

		/// <summary>
		/// Uses the standard player states: 8 (MediaEnded) loads the next file so the list loops,
		/// and 10 (Ready) starts timer5 so play resumes on a later tick. Every other state
		/// re-applies the pause flag. Mute is reasserted each time.
		/// </summary>
		private void axWindowsMediaPlayer1_PlayStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
		{
			switch (e.newState)
			{
			case 8:
				axWindowsMediaPlayer1.settings.mute = true;
				if (textBox1011.Text == "1")
				{
					axWindowsMediaPlayer1.Ctlcontrols.pause();
				}
				else
				{
					axWindowsMediaPlayer1.Ctlcontrols.play();
				}
				axWindowsMediaPlayer1.URL = playList[nowPlayNum];
				playNumIncrement1();
				break;
			case 10:
				axWindowsMediaPlayer1.settings.mute = true;
				if (textBox1011.Text == "1")
				{
					axWindowsMediaPlayer1.Ctlcontrols.pause();
				}
				timer5.Start();
				break;
			default:
				axWindowsMediaPlayer1.settings.mute = true;
				if (textBox1011.Text == "1")
				{
					axWindowsMediaPlayer1.Ctlcontrols.pause();
				}
				else
				{
					axWindowsMediaPlayer1.Ctlcontrols.play();
				}
				break;
			}
		}

		/// <summary>
		/// Wraps around the playlist; with MP4_NUM 3 the index goes 0, 1, 2, 0.
		/// </summary>
		private void playNumIncrement1()
		{
			nowPlayNum++;
			if (nowPlayNum >= MP4_NUM)
			{
				nowPlayNum = 0;
			}
		}

		private void set_initial()
		{
			wavFileCheck();
			enter_blink_off();
			bTN[0] = 1;
			bTN[1001] = 0;
			// 2 marks startup; Batch_finished checks it to decide whether the enter blink starts.
			diff = 2;
			update_time = "更新時間";
			nowPlayNum = 0;
			textBox9.SendToBack();
			for (int i = 0; i <= 8; i++)
			{
				d_Display_c[i] = "";
			}
		}

		/// <summary>
		/// Looks up direct children by name; a name not found gives null, which FlashPlace would
		/// then dereference.
		/// </summary>
		private void ControlNameSet()
		{
			if (resolution == 0)
			{
				ControlName[0] = formDSP.Controls["button11"];
				ControlName[1] = formDSP.Controls["textBox1"];
				ControlName[2] = formDSP.Controls["textBox2"];
				ControlName[3] = formDSP.Controls["textBox3"];
				ControlName[4] = formDSP.Controls["textBox4"];
				ControlName[5] = formDSP.Controls["textBox5"];
				ControlName[6] = formDSP.Controls["textBox6"];
				ControlName[7] = formDSP.Controls["textBox7"];
				ControlName[8] = formDSP.Controls["textBox8"];
			}
			else
			{
				ControlName[0] = formDSP1280.Controls["button11"];
				ControlName[1] = formDSP1280.Controls["textBox1"];
				ControlName[2] = formDSP1280.Controls["textBox2"];
				ControlName[3] = formDSP1280.Controls["textBox3"];
				ControlName[4] = formDSP1280.Controls["textBox4"];
				ControlName[5] = formDSP1280.Controls["textBox5"];
				ControlName[6] = formDSP1280.Controls["textBox6"];
				ControlName[7] = formDSP1280.Controls["textBox7"];
				ControlName[8] = formDSP1280.Controls["textBox8"];
			}
		}

		/// <summary>
		/// The config file must exist, and every line must be at least 11 characters or Substring
		/// throws.
		/// </summary>
		private void main_textRead()
		{
			string applicationBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
			string path = Path.Combine(applicationBase, "configPLUS260.ini");
			int num = 1;
			using (StreamReader streamReader = new StreamReader(path))
			{
				while ((main_line[num] = streamReader.ReadLine()) != null)
				{
					main_subline[num] = main_line[num].Substring(11);
					num++;
				}
			}
		}

		private void main_readdataSet()
		{
			string[] sub_line = new string[5];
			string applicationBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
			sub_line[1] = main_subline[1];
			sub_line[2] = main_subline[2];
			sub_line[3] = main_subline[3];
			sub_line[4] = main_subline[4];
			Form_Color = main_subline[7].Substring(0, 1);
			ST_number[1] = main_subline[15].Substring(2);
			ST_number[2] = main_subline[15].Substring(0, 1);
			textBox11.Text = main_subline[8] + "　" + main_subline[9];
			textBox12.Text = main_subline[11] + "　" + main_subline[12];
			textBox13.Text = ST_number[1];
			if (ST_number[2] == "9")
			{
				button1000.Visible = false;
			}
			switch (sub_line[3])
			{
			case "文章１":
				textBox10.Text = main_subline[5];
				break;
			case "文章２":
				textBox10.Text = main_subline[6];
				break;
			case "文章３":
				textBox10.Text = main_subline[7].Substring(2);
				break;
			case "なし":
				textBox10.Text = "";
				break;
			}
			NumBlink = int.Parse(main_subline[14].Substring(0, 1));
			SortFlg = int.Parse(main_subline[20].Substring(0, 1));
			resolution = int.Parse(main_subline[19].Substring(0, 1));
			mot_Comb3 = int.Parse(main_subline[17].Substring(0, 1));
			mot_Comb4 = int.Parse(main_subline[18].Substring(0, 1));
			mot_Comb8 = int.Parse(main_subline[22].Substring(0, 1));
			mot_Comb9 = int.Parse(main_subline[21].Substring(0, 1));
			mot_Comb7 = int.Parse(main_subline[23].Substring(0, 2));
			mot_Comb12 = int.Parse(main_subline[7].Substring(0, 1));
			mot_Comb10 = int.Parse(main_subline[24].Substring(0, 1));
			up_path = main_subline[25].Substring(0);
			// A bare C drive root is replaced by the program folder.
			if (up_path == "c:\\" || up_path == "C:\\")
			{
				up_path = applicationBase;
			}
		}

		/// <summary>
		/// Copies only when chime00.wav is absent, so an existing chime is kept; File.Copy throws
		/// if sample.wav is missing.
		/// </summary>
		private void wavFileCheck()
		{
			string applicationBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
			string sfile = Path.Combine(applicationBase, "sample.wav");
			string dfile = Path.Combine(applicationBase, "chime00.wav");
			if (!File.Exists(dfile))
			{
				File.Copy(sfile, dfile, overwrite: true);
			}
		}

		/// <summary>
		/// The button text must parse to a number within bTN. Unmarked becomes staged (Salmon, 2);
		/// staged or confirmed becomes unmarked. Any click sets diff to 1 and starts the enter
		/// blink.
		/// </summary>
		private void Buttons_Click(object sender, EventArgs e)
		{
			string text = ((Button)sender).Text;
			int num = int.Parse(text);
			switch (bTN[num])
			{
			case 0:
				((Control)sender).BackColor = Color.Salmon;
				bTN[num] = 2;
				break;
			case 1:
				((Control)sender).BackColor = Color.AliceBlue;
				bTN[num] = 0;
				break;
			case 2:
				((Control)sender).BackColor = Color.AliceBlue;
				bTN[num] = 0;
				break;
			}
			enter_blink_on();
			diff = 1;
		}

		/// <summary>
		/// Only direct children of the tab pages are checked. Comparing to "Salmon" works because
		/// Color.Salmon is a known color whose Name is "Salmon".
		/// </summary>
		private void decision_btn_Flag()
		{
			foreach (TabPage tabPage in TabControl1.TabPages)
			{
				foreach (Control control in tabPage.Controls)
				{
					Color backColor = control.BackColor;
					string name = backColor.Name;
					if (control is Button && name == "Salmon")
					{
						control.BackColor = Color.SpringGreen;
					}
				}
			}
			for (int i = 1; i <= 1000; i++)
			{
				if (bTN[i] == 2)
				{
					bTN[i] = 1;
				}
			}
		}

		/// <summary>
		/// Scanning downward leaves Break_num one below the smallest unmarked index. For example,
		/// with 1 to 5 confirmed and 6 unmarked, Break_num is 5; with comb1 of 2, slot 0 shows
		/// "2005".
		/// </summary>
		private void d_set_max()
		{
			BF_Display_c[0] = d_Display_c[0];
			Break_num = 1001;
			for (int i = 1001; i >= 1; i--)
			{
				if (bTN[i] == 0)
				{
					Break_num = i - 1;
				}
			}
			comb1 = int.Parse(ST_number[2]);
			int numwithFlag = Break_num;
			numwithFlag += comb1 * 1000;
			d_Display_c[0] = numwithFlag.ToString().Trim();
			int ketaMod1000 = Break_num % 1000;
			int kuriagaru = Break_num / 1000;
			// True only when Break_num is 0, meaning number 1 is unmarked; slot 0 is then blank.
			if (ketaMod1000 == 0 && kuriagaru < 1)
			{
				d_Display_c[0] = "";
			}
		}

		/// <summary>
		/// Collects up to nine confirmed numbers above Break_num in ascending order; unfilled slots
		/// 1 to 8 keep 10001 as blank. For example, with Break_num 5 and 8, 10, 12 confirmed, the
		/// slots hold 8, 10, 12 and five 10001s, shown as "2008", "2010", "2012" and blanks.
		/// </summary>
		private void d_set_wait()
		{
			int[] number_c = new int[10];
			for (int i = 1; i <= 8; i++)
			{
				number_c[i] = 10001;
				BF_Display_c[i] = d_Display_c[i];
			}
			number_c[0] = 0;
			int d_set = Break_num + 1;
			int ran = 1;
			while (d_set <= 1000 && ran < 10)
			{
				if (bTN[d_set] == 1)
				{
					number_c[ran] = d_set;
				}
				if (bTN[d_set] == 1)
				{
					ran++;
				}
				d_set++;
			}
			// Taken from the ninth found number and shown only when nine were found, since slots 1
			// to 8 display just eight.
			overNum = number_c[9] + comb1 * 1000;
			str_overNum = overNum.ToString();
			if (number_c[9] == 0)
			{
				number_c[9] = 10001;
			}
			// Slot 0 stays 0 and sorts first, the found numbers are already ascending, and the
			// 10001 blanks move to the end.
			Array.Sort(number_c);
			if (number_c[9] != 10001)
			{
				textBox14.Text = str_overNum + " 番から表示されません";
				textBox14.Visible = true;
			}
			else
			{
				textBox14.Visible = false;
			}
			for (int j = 1; j < 9; j++)
			{
				d_set = number_c[j];
				d_set += comb1 * 1000;
				d_Display_c[j] = d_set.ToString().Trim();
				if (number_c[j] == 10001)
				{
					d_Display_c[j] = "";
				}
			}
			subDSP_suji();
		}

		private void subDSP_moji()
		{
			if (resolution == 0)
			{
				formDSP.label1.Text = main_subline[8];
				formDSP.label2.Text = main_subline[9];
				formDSP.label3.Text = main_subline[10];
				formDSP.label4.Text = main_subline[11];
				formDSP.label5.Text = main_subline[12];
				formDSP.label6.Text = main_subline[13];
				formDSP.Show();
			}
			else
			{
				formDSP1280.label1.Text = main_subline[8];
				formDSP1280.label2.Text = main_subline[9];
				formDSP1280.label3.Text = main_subline[10];
				formDSP1280.label4.Text = main_subline[11];
				formDSP1280.label5.Text = main_subline[12];
				formDSP1280.label6.Text = main_subline[13];
				formDSP1280.Show();
			}
		}

		/// <summary>
		/// Also writes update_time and moves focus to label7.
		/// </summary>
		private void subDSP_suji()
		{
			if (resolution == 0)
			{
				formDSP.button11.Text = d_Display_c[0];
				formDSP.textBox1.Text = d_Display_c[1];
				formDSP.textBox2.Text = d_Display_c[2];
				formDSP.textBox3.Text = d_Display_c[3];
				formDSP.textBox4.Text = d_Display_c[4];
				formDSP.textBox5.Text = d_Display_c[5];
				formDSP.textBox6.Text = d_Display_c[6];
				formDSP.textBox7.Text = d_Display_c[7];
				formDSP.textBox8.Text = d_Display_c[8];
				formDSP.textBox77.Text = update_time;
				formDSP.label7.Focus();
				formDSP.Show();
			}
			else
			{
				formDSP1280.button11.Text = d_Display_c[0];
				formDSP1280.textBox1.Text = d_Display_c[1];
				formDSP1280.textBox2.Text = d_Display_c[2];
				formDSP1280.textBox3.Text = d_Display_c[3];
				formDSP1280.textBox4.Text = d_Display_c[4];
				formDSP1280.textBox5.Text = d_Display_c[5];
				formDSP1280.textBox6.Text = d_Display_c[6];
				formDSP1280.textBox7.Text = d_Display_c[7];
				formDSP1280.textBox8.Text = d_Display_c[8];
				formDSP1280.textBox77.Text = update_time;
				formDSP1280.label7.Focus();
				formDSP1280.Show();
			}
		}

		private void operat_moji()
		{
			button2000.Text = d_Display_c[0];
			button2001.Text = d_Display_c[1];
			button2002.Text = d_Display_c[2];
			button2003.Text = d_Display_c[3];
			button2004.Text = d_Display_c[4];
			button2005.Text = d_Display_c[5];
			button2006.Text = d_Display_c[6];
			button2007.Text = d_Display_c[7];
			button2008.Text = d_Display_c[8];
		}

		/// <summary>
		/// Clears every mark, then presets a batch. With mot_Comb3 of 2, numbers 1 to 200 become
		/// confirmed and tab pages up to "tabPage2" turn Salmon, skipping buttons labelled "決定".
		/// </summary>
		private void Batch_finished()
		{
			int back_num = mot_Comb3 * 100;
			for (int i = 1; i <= 1000; i++)
			{
				bTN[i] = 0;
			}
			foreach (TabPage tabPage in TabControl1.TabPages)
			{
				foreach (Control control in tabPage.Controls)
				{
					if (control is Button)
					{
						control.BackColor = Color.AliceBlue;
					}
				}
			}
			string tabNumStr = "tabPage" + mot_Comb3.ToString();
			// Pages are colored in order until the one named "tabPage"+mot_Comb3. If no page has
			// that name, every page is colored; a value of 0 colors none.
			foreach (TabPage tabPage in TabControl1.TabPages)
			{
				if (mot_Comb3 == 0)
				{
					break;
				}
				foreach (Control control in tabPage.Controls)
				{
					if (control is Button && control.Text != "決定")
					{
						control.BackColor = Color.Salmon;
					}
				}
				if (tabPage.Name == tabNumStr)
				{
					break;
				}
			}
			// Preset numbers go straight to 1 although their buttons show Salmon; the next
			// decision turns those buttons green.
			for (int j = 1; j <= back_num; j++)
			{
				bTN[j] = 1;
			}
			for (int k = 0; k <= 8; k++)
			{
				d_Display_c[k] = "";
			}
			// The enter blink stays off only at startup with no preset. Any other reset starts it
			// and sets diff to 1, so the next decision sounds and flashes.
			if (mot_Comb3 == 0 && diff == 2)
			{
				enter_blink_off();
				diff = 0;
			}
			else
			{
				enter_blink_on();
				diff = 1;
			}
		}

		private void PlaySound()
		{
			string applicationBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
			string soundLocation = Path.Combine(applicationBase, "chime00.wav");
			// A new SoundPlayer is created per call; Play returns immediately while the sound
			// plays.
			player = new SoundPlayer(soundLocation);
			player.Play();
		}

		/// <summary>
		/// Resets the colors too, so stopping the blink never leaves the buttons highlighted.
		/// </summary>
		private void enter_blink_off()
		{
			blin = 0;
			timer1.Enabled = false;
			label0.Visible = false;
			Button1001.BackColor = Color.AliceBlue;
			button1002.BackColor = Color.AliceBlue;
			button1007.BackColor = Color.AliceBlue;
			button1008.BackColor = Color.AliceBlue;
			button1009.BackColor = Color.AliceBlue;
			button1010.BackColor = Color.AliceBlue;
			button1011.BackColor = Color.AliceBlue;
			button1012.BackColor = Color.AliceBlue;
			button1013.BackColor = Color.AliceBlue;
			button1014.BackColor = Color.AliceBlue;
		}

		private void enter_blink_on()
		{
			blin = 1;
			timer1.Enabled = true;
		}

		/// <summary>
		/// Turns slot 0 black only if its value changed. Slots 1 to 8 turn black, then back to
		/// white if their value appeared anywhere among the previous eight, so only new numbers
		/// flash.
		/// </summary>
		private void FlashPlace()
		{
			if (d_Display_c[0] != BF_Display_c[0])
			{
				ControlName[0].ForeColor = Color.Black;
			}
			for (int i = 1; i <= 8; i++)
			{
				ControlName[i].ForeColor = Color.Black;
			}
			for (int i = 1; i <= 8; i++)
			{
				for (int j = 1; j <= 8; j++)
				{
					if (d_Display_c[i] == BF_Display_c[j])
					{
						ControlName[i].ForeColor = Color.White;
					}
				}
			}
		}

		/// <summary>
		/// A timestamp (month/day hours:minutes plus a suffix) is shown only when copying is
		/// enabled; otherwise a fixed placeholder is used.
		/// </summary>
		private void koushinTIME()
		{
			if (mot_Comb10 == 1)
			{
				DateTime now = DateTime.Now;
				update_time = now.ToString("MM/dd HH:mm") + " に更新";
			}
			else
			{
				update_time = "更新時間";
			}
		}

		/// <summary>
		/// Captures the screen the display forms were placed on; with one screen nothing is
		/// captured.
		/// </summary>
		private void CaptureSelect()
		{
			if (iCount != 1)
			{
				if (mot_Comb9 == 0)
				{
					Secondary_Num_Capture();
				}
				else
				{
					Primary_Num_Capture();
				}
			}
		}

		private void Secondary_Num_Capture()
		{
			Screen secScreen = Screen.AllScreens[1];
			int x = secScreen.Bounds.X;
			int y = secScreen.Bounds.Y;
			int width = secScreen.Bounds.Width;
			int height = secScreen.Bounds.Height;
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					graphics.CopyFromScreen(new Point(x, y), new Point(0, 0), bitmap.Size);
					graphics.Dispose();
					string applicationBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
					string FileName1 = Path.Combine(applicationBase, "imgPS.jpg");
					string FileName2 = Path.Combine(up_path, "番号案内.jpg");
					// The local copy is always written and shown in pictureBox3. A failed write to
					// up_path only shows a message, but a failed local save is not caught.
					bitmap.Save(FileName1, ImageFormat.Jpeg);
					pictureBox3.ImageLocation = FileName1;
					if (mot_Comb10 == 1)
					{
						try
						{
							bitmap.Save(FileName2, ImageFormat.Jpeg);
						}
						catch (Exception)
						{
							Button1001.Focus();
							MessageBox.Show("キャプチャーした画像を保存できません。設定でOneDrive内のフォルダーを指定してください。また、保存先への書き込み権限の可能性もあります。あわせて確認ください。");
						}
					}
				}
			}
		}

		private void Primary_Num_Capture()
		{
			Screen priScreen = Screen.AllScreens[0];
			int x = priScreen.Bounds.X;
			int y = priScreen.Bounds.Y;
			int width = priScreen.Bounds.Width;
			int height = priScreen.Bounds.Height;
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					graphics.CopyFromScreen(new Point(x, y), new Point(0, 0), bitmap.Size);
					graphics.Dispose();
					string applicationBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
					string FileName1 = Path.Combine(applicationBase, "imgPS.jpg");
					string FileName2 = Path.Combine(up_path, "番号案内.jpg");
					bitmap.Save(FileName1, ImageFormat.Jpeg);
					pictureBox3.ImageLocation = FileName1;
					if (mot_Comb10 == 1)
					{
						try
						{
							bitmap.Save(FileName2, ImageFormat.Jpeg);
						}
						catch (Exception)
						{
							Button1001.Focus();
							MessageBox.Show("キャプチャーした画像を保存できません。設定でOneDrive内のフォルダーを指定してください。また、保存先への書き込み権限の可能性もあります。あわせて確認ください。");
						}
					}
				}
			}
		}

		/// <summary>
		/// Alternates on each tick between the shown HotPink state and the hidden AliceBlue state
		/// of the enter buttons.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			switch (blin)
			{
			case 0:
				label0.Visible = false;
				Button1001.BackColor = Color.AliceBlue;
				button1002.BackColor = Color.AliceBlue;
				button1007.BackColor = Color.AliceBlue;
				button1008.BackColor = Color.AliceBlue;
				button1009.BackColor = Color.AliceBlue;
				button1010.BackColor = Color.AliceBlue;
				button1011.BackColor = Color.AliceBlue;
				button1012.BackColor = Color.AliceBlue;
				button1013.BackColor = Color.AliceBlue;
				button1014.BackColor = Color.AliceBlue;
				blin = 1;
				break;
			case 1:
				label0.Visible = true;
				Button1001.BackColor = Color.HotPink;
				button1002.BackColor = Color.HotPink;
				button1007.BackColor = Color.HotPink;
				button1008.BackColor = Color.HotPink;
				button1009.BackColor = Color.HotPink;
				button1010.BackColor = Color.HotPink;
				button1011.BackColor = Color.HotPink;
				button1012.BackColor = Color.HotPink;
				button1013.BackColor = Color.HotPink;
				button1014.BackColor = Color.HotPink;
				blin = 0;
				break;
			}
		}

		/// <summary>
		/// Odd counts flash, even counts restore yellow and white. With NumBlink 3 the counter
		/// starts at 6: ticks 5, 3 and 1 flash, and tick 0 restores the colors and stops the timer.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
		{
			if (BLKcounter % 2 != 0)
			{
				FlashPlace();
			}
			else if (resolution == 0)
			{
				formDSP.button11.ForeColor = Color.Yellow;
				formDSP.textBox1.ForeColor = Color.White;
				formDSP.textBox2.ForeColor = Color.White;
				formDSP.textBox3.ForeColor = Color.White;
				formDSP.textBox4.ForeColor = Color.White;
				formDSP.textBox5.ForeColor = Color.White;
				formDSP.textBox6.ForeColor = Color.White;
				formDSP.textBox7.ForeColor = Color.White;
				formDSP.textBox8.ForeColor = Color.White;
			}
			else
			{
				formDSP1280.button11.ForeColor = Color.Yellow;
				formDSP1280.textBox1.ForeColor = Color.White;
				formDSP1280.textBox2.ForeColor = Color.White;
				formDSP1280.textBox3.ForeColor = Color.White;
				formDSP1280.textBox4.ForeColor = Color.White;
				formDSP1280.textBox5.ForeColor = Color.White;
				formDSP1280.textBox6.ForeColor = Color.White;
				formDSP1280.textBox7.ForeColor = Color.White;
				formDSP1280.textBox8.ForeColor = Color.White;
			}
			if (BLKcounter == 0)
			{
				timer2.Enabled = false;
			}
			else
			{
				BLKcounter--;
			}
		}

		private void timer4_Tick(object sender, EventArgs e)
		{
			timer4.Stop();
			CaptureSelect();
		}

		/// <summary>
		/// Starts play one tick after the Ready state.
		/// </summary>
		private void timer5_Tick(object sender, EventArgs e)
		{
			timer5.Stop();
			axWindowsMediaPlayer1.Ctlcontrols.play();
		}

		private void textBox1011_TextChanged(object sender, EventArgs e)
		{
			if (textBox1011.Text == "1")
			{
				axWindowsMediaPlayer1.Ctlcontrols.pause();
			}
			else
			{
				axWindowsMediaPlayer1.Ctlcontrols.play();
			}
		}

		/// <summary>
		/// Sets the pause flag and mirrors it to both display forms' textBox11; button1031 clears
		/// it.
		/// </summary>
		private void button1030_Click(object sender, EventArgs e)
		{
			textBox1011.Text = "1";
			formDSP.textBox11.Text = "1";
			formDSP1280.textBox11.Text = "1";
			button1030.BackColor = Color.LightPink;
		}

		private void button1031_Click(object sender, EventArgs e)
		{
			textBox1011.Text = "0";
			formDSP.textBox11.Text = "0";
			formDSP1280.textBox11.Text = "0";
			button1030.BackColor = Color.WhiteSmoke;
		}

		/// <summary>
		/// The local player stays muted in both handlers; only the display forms' textBox12 flag
		/// and the button color change.
		/// </summary>
		private void button1032_Click(object sender, EventArgs e)
		{
			axWindowsMediaPlayer1.settings.mute = true;
			formDSP.textBox12.Text = "1";
			formDSP1280.textBox12.Text = "1";
			button1032.BackColor = Color.LightGreen;
		}

		private void button1033_Click(object sender, EventArgs e)
		{
			axWindowsMediaPlayer1.settings.mute = true;
			formDSP.textBox12.Text = "0";
			formDSP1280.textBox12.Text = "0";
			button1032.BackColor = Color.WhiteSmoke;
		}

		/// <summary>
		/// Staged marks are confirmed first so they count, and d_set_max must run before
		/// d_set_wait, which uses its Break_num and comb1.
		/// </summary>
		private void Button1001_Click(object sender, EventArgs e)
		{
			decision_btn_Flag();
			enter_blink_off();
			koushinTIME();
			d_set_max();
			d_set_wait();
			operat_moji();
			// Sound, flashing and capture happen only when a mark changed since the last decision.
			if (diff == 1)
			{
				timer4.Start();
				PlaySound();
				timer2.Enabled = true;
				BLKcounter = NumBlink * 2;
			}
			diff = 0;
		}

		private void button1003_Click(object sender, EventArgs e)
		{
			// The dialog edits the waiting-time text, which is mirrored to the active display's
			// textBox9.
			WaitingTimeBoard waitingTimeBoard = new WaitingTimeBoard();
			waitingTimeBoard.strParam = button1003.Text;
			waitingTimeBoard.ShowDialog(this);
			button1003.Text = waitingTimeBoard.strParam;
			if (resolution == 0)
			{
				formDSP.textBox9.Text = waitingTimeBoard.strParam;
			}
			else
			{
				formDSP1280.textBox9.Text = waitingTimeBoard.strParam;
			}
			waitingTimeBoard.Dispose();
			// The z-order between button1003 and button1023 depends on whether the text is still
			// the default "待ち時間".
			if (button1003.Text == "待ち時間")
			{
				button1003.SendToBack();
			}
			else
			{
				button1023.SendToBack();
			}
			timer4.Start();
		}

		/// <summary>
		/// Same as button1003_Click, with an extra SendToBack before the text check.
		/// </summary>
		private void button1023_Click(object sender, EventArgs e)
		{
			WaitingTimeBoard waitingTimeBoard = new WaitingTimeBoard();
			waitingTimeBoard.strParam = button1003.Text;
			waitingTimeBoard.ShowDialog(this);
			button1003.Text = waitingTimeBoard.strParam;
			button1023.SendToBack();
			if (resolution == 0)
			{
				formDSP.textBox9.Text = waitingTimeBoard.strParam;
			}
			else
			{
				formDSP1280.textBox9.Text = waitingTimeBoard.strParam;
			}
			waitingTimeBoard.Dispose();
			if (button1003.Text == "待ち時間")
			{
				button1003.SendToBack();
			}
			else
			{
				button1023.SendToBack();
			}
			timer4.Start();
		}

		private void button1004_Click(object sender, EventArgs e)
		{
			PlaySound();
		}

		/// <summary>
		/// Hands the current settings to ConfigBoard and copies the edited values back into fields
		/// and main_subline, so the display labels refresh.
		/// </summary>
		private void button1005_Click(object sender, EventArgs e)
		{
			ConfigBoard configBoard = new ConfigBoard();
			configBoard.intComb3 = mot_Comb3;
			configBoard.intComb4 = mot_Comb4;
			configBoard.intNumBlink = NumBlink;
			configBoard.intSortFlg = SortFlg;
			configBoard.intComb7 = mot_Comb7;
			configBoard.intComb8 = mot_Comb8;
			configBoard.intComb10 = mot_Comb10;
			configBoard.strPath = up_path;
			configBoard.strRestart = reStart_value;
			configBoard.intComb12 = mot_Comb12;
			configBoard.ShowDialog(this);
			string str = configBoard.strCome1 + "　" + configBoard.strCome2;
			string str1 = configBoard.strCome4 + "　" + configBoard.strCome5;
			textBox10.Text = configBoard.strCome0;
			textBox11.Text = str;
			textBox12.Text = str1;
			// Marks are reset only when the preset batch changed; otherwise they are kept.
			if (mot_Comb3 != configBoard.intComb3)
			{
				mot_Comb3 = configBoard.intComb3;
				Batch_finished();
			}
			else
			{
				mot_Comb3 = configBoard.intComb3;
			}
			mot_Comb4 = configBoard.intComb4;
			NumBlink = configBoard.intNumBlink;
			SortFlg = configBoard.intSortFlg;
			mot_Comb7 = configBoard.intComb7;
			mot_Comb8 = configBoard.intComb8;
			mot_Comb10 = configBoard.intComb10;
			up_path = configBoard.strPath;
			mot_Comb12 = configBoard.intComb12;
			Form_Color = mot_Comb12.ToString().Trim();
			formDSP.textBox81.Text = Form_Color;
			formDSP1280.textBox81.Text = Form_Color;
			main_subline[8] = configBoard.strCome1;
			main_subline[9] = configBoard.strCome2;
			main_subline[10] = configBoard.strCome3;
			main_subline[11] = configBoard.strCome4;
			main_subline[12] = configBoard.strCome5;
			main_subline[13] = configBoard.strCome6;
			// strRestart must have at least 15 characters; "Exit" in the slot after index 11 ends
			// the program once the dialog is closed and disposed.
			resultExit = configBoard.strRestart.Substring(11, 4);
			configBoard.Dispose();
			subDSP_moji();
			operat_moji();
			timer4.Start();
			if (resultExit == "Exit")
			{
				Exit_process();
			}
		}

		private void button1006_Click(object sender, EventArgs e)
		{
			// Asks for confirmation before running Exit_process.
			DialogResult dialogResult = MessageBox.Show("終了しますか？", "確認", MessageBoxButtons.YesNo);
			if (dialogResult == DialogResult.Yes)
			{
				Exit_process();
			}
		}
	}
}
