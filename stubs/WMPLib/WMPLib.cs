// Stands in for the Windows Media Player control: the two interfaces of WMPLib that the boards
// reach through AxWindowsMediaPlayer.settings and .Ctlcontrols, with only the members they call.

namespace WMPLib
{
    public interface IWMPSettings
    {
        bool autoStart { get; set; }
        bool mute { get; set; }
    }

    public interface IWMPControls
    {
        void play();
        void pause();
    }
}
