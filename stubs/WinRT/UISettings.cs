// Stand-in for the WinRT colour settings (Windows.UI, Windows.UI.ViewManagement), which exist only on
// Windows: only the members the program calls, answering from what the running toolkit reports.
using System.Drawing;
using System.Windows.Forms;

namespace Windows.UI
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        internal static Color From(System.Drawing.Color c) => new Color { A = c.A, R = c.R, G = c.G, B = c.B };
    }
}

namespace Windows.UI.ViewManagement
{
    public enum UIColorType { Background = 0, Foreground = 1, Accent = 5 }

    public class UISettings
    {
        public Windows.UI.Color GetColorValue(UIColorType desiredColor) => Windows.UI.Color.From(desiredColor switch
        {
            UIColorType.Accent => SystemColors.Highlight,
            UIColorType.Foreground => SystemColors.WindowText,
            _ => SystemColors.Window,
        });
    }

    public class AccessibilitySettings
    {
        public bool HighContrast => SystemInformation.HighContrast;
    }
}
