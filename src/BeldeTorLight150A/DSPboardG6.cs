using System;
using System.IO;
using System.Windows.Forms;
using AxWMPLib;

namespace BeldeTorLight150A
{
    /// <summary>
    /// The video boards' display board, 1366x768 (DSPboardG7 is the 1280x1024 one). The board
    /// sets the numbers, comments and waiting time; textBox81 carries the colour code, textBox11
    /// the pause flag and textBox12 the mute flag ("1" on, "0" off). Its own player plays every
    /// mp4Video file in turn, with sound.
    /// </summary>
    public partial class DSPboardG6 : Form
    {
        private string[] playList = new string[0];
        private int nowPlayNum;

        public DSPboardG6()
        {
            InitializeComponent();
        }

        private void DSPboardG6_Load(object sender, EventArgs e)
        {
            string mp4Folder = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "mp4Video");
            if (Directory.Exists(mp4Folder))
            {
                playList = Directory.GetFiles(mp4Folder, "*.mp4", SearchOption.AllDirectories);
            }
            PlayNext();
        }

        private void PlayNext()
        {
            if (playList.Length > 0)
            {
                axWindowsMediaPlayer2.URL = playList[nowPlayNum];
                nowPlayNum = (nowPlayNum + 1) % playList.Length;
            }
        }

        // 8: media ended, the next file; 10: ready, it plays unless paused.
        private void axWindowsMediaPlayer2_PlayStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (e.newState == 8)
            {
                PlayNext();
            }
            else if (e.newState == 10 && textBox11.Text != "1")
            {
                axWindowsMediaPlayer2.Ctlcontrols.play();
            }
        }

        private void textBox11_TextChanged(object sender, EventArgs e)
        {
            if (textBox11.Text == "1")
            {
                axWindowsMediaPlayer2.Ctlcontrols.pause();
            }
            else
            {
                axWindowsMediaPlayer2.Ctlcontrols.play();
            }
        }

        private void textBox12_TextChanged(object sender, EventArgs e)
        {
            axWindowsMediaPlayer2.settings.mute = textBox12.Text == "1";
        }

        private void textBox81_TextChanged(object sender, EventArgs e)
        {
            BeldeTor100.DisplayColors.Apply(this, textBox81.Text);
            button11.BackColor = BackColor;
        }
    }
}
