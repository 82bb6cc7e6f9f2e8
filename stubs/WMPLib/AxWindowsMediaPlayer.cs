// Stands in for the Windows Media Player control (AxWMPLib.AxWindowsMediaPlayer): it decodes
// nothing. URL makes a file current (state 10, ready); play() gives playing (3) and, after
// PlayTime, media ended (8); pause() (2) stops that clock until the next play(). Each state
// change is reported by PlayStateChange from the control's own timer, one a tick, never inside
// the call that caused it. It paints the current file's name and its state.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class AxWindowsMediaPlayer : Control, IWMPSettings, IWMPControls
    {
        public static readonly TimeSpan PlayTime = TimeSpan.FromSeconds(3);

        private const int Paused = 2, Playing = 3, MediaEnded = 8, Ready = 10;

        private readonly Timer clock = new Timer { Interval = 50 };
        private readonly Queue<int> reports = new Queue<int>();
        private string url = "";
        private int state;
        private TimeSpan left = PlayTime;
        private DateTime endsAt;
        private bool mute;

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public AxWindowsMediaPlayer()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            clock.Tick += Clock_Tick;
            SetState(0);
        }

        public string uiMode { get; set; }
        public bool stretchToFit { get; set; }
        public bool Ctlenabled { get; set; }
        public bool enableContextMenu { get; set; }
        public IWMPSettings settings { get { return this; } }
        public IWMPControls Ctlcontrols { get { return this; } }

        /// <summary>
        /// autoStart is only stored here. In Windows Media Player a true autoStart, which is its
        /// default, starts playback as soon as URL is set, while this stub stays at Ready until
        /// play() is called.
        /// </summary>
        bool IWMPSettings.autoStart { get; set; }

        bool IWMPSettings.mute
        {
            get { return mute; }
            // Muting here only adds a mark to the painted text; the real control silences its
            // sound.
            set { mute = value; SetState(state); }
        }

        public string URL
        {
            get { return url; }
            set
            {
                url = value ?? "";
                left = PlayTime;
                Change(Ready);
            }
        }

        void IWMPControls.play()
        {
            if (url.Length == 0 || state == Playing)
            {
                return;
            }
            if (state != Paused)
            {
                left = PlayTime;
            }
            endsAt = DateTime.Now + left;
            Change(Playing);
        }

        void IWMPControls.pause()
        {
            if (state == Playing)
            {
                left = endsAt - DateTime.Now;
                Change(Paused);
            }
        }

        private void Change(int newState)
        {
            SetState(newState);
            reports.Enqueue(newState);
            clock.Start();
        }

        // What the control paints: the file's name, its state and the mute flag.
        private void SetState(int newState)
        {
            state = newState;
            string name = state == Paused ? "Paused" : state == Playing ? "Playing" :
                state == MediaEnded ? "MediaEnded" : state == Ready ? "Ready" : "Undefined";
            Text = Path.GetFileName(url) + "  " + name + (mute ? "  (mute)" : "");
            Invalidate();
        }

        private void Clock_Tick(object sender, EventArgs e)
        {
            if (state == Playing && DateTime.Now >= endsAt)
            {
                Change(MediaEnded);
            }
            if (reports.Count > 0)
            {
                PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent(reports.Dequeue()));
            }
            else if (state != Playing)
            {
                clock.Stop();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                clock.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
