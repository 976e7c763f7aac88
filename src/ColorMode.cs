/*
 * Reads the Windows colour settings once, at construction, and applies a matching palette to
 * WinForms control trees. Dark mode comes from the system background colour and high contrast from
 * the accessibility settings, and the accent colour is captured; later system changes are not
 * picked up. ApplyTheme walks a control and all its descendants in either the high-contrast or the
 * light/dark branch. In every mode, panels whose names start with panelChanged get the warning
 * colour.
 */
using Windows.UI.ViewManagement;

namespace SolmeLor
{
    public class ColorMode
    {
        private bool bDarkMode;
        private bool bHighContrast;
        private Color _accentColor;
        public Color accentColor
        {
            get => _accentColor;
        }
        /// <summary>
        /// High contrast takes precedence over dark mode: Highlight in high contrast, Coral on a
        /// dark background, Red on a light one.
        /// </summary>
        public Color warningColor
        {
            get
            {
                if (IsHighContrast()) return SystemColors.Highlight;

                if (IsDarkMode()) return Color.Coral;
                else return Color.Red;
            }
        }
        public ColorMode()
        {
            var settings = new UISettings();
            Windows.UI.Color bg = settings.GetColorValue(UIColorType.Background);
            // Only the red channel is tested: a black background (0,0,0) gives dark mode, and
            // white (255,255,255) gives light mode.
            bDarkMode = (bg.R < 128); // 背景が暗めならダーク

            var accessibilitySettings = new AccessibilitySettings();
            bHighContrast = accessibilitySettings.HighContrast;

            Windows.UI.Color a = settings.GetColorValue(UIColorType.Accent);
            // Converts the WinRT colour to a System.Drawing colour, keeping its alpha.
            _accentColor = Color.FromArgb(a.A, a.R, a.G, a.B);
        }

        public bool IsDarkMode()
        {
            return bDarkMode;
        }

        public bool IsHighContrast()
        {
            return bHighContrast;
        }

        public void ApplyTheme(Control parent)
        {
            // The modes are read from the shared Program.ColorMode instance, not from this
            // object's fields.
            bool isDarkMode = Program.ColorMode.IsDarkMode();
            if (Program.ColorMode.IsHighContrast())
            {
                ApplyHighContrastTheme(parent);
                return;
            }

            ApplyLightDarkTheme(parent, isDarkMode);
        }

        private void ApplyLightDarkTheme(Control parent, bool isDarkMode)
        {
            // 色を変更
            if (isDarkMode)
            {
                // In light mode nothing here sets BackColor, so controls keep their designer
                // colours except for the marker panels below.
                parent.BackColor = Color.FromArgb(30, 30, 30);
            }

            if ((parent is Panel) && parent.Name.StartsWith("panelChanged"))
            {
                // ダークモード対応版
                parent.BackColor = this.warningColor;
            }

            if (parent is Button btn)
            {
                if (isDarkMode)
                {
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.BackColor = Color.FromArgb(70, 70, 70);
                    btn.ForeColor = Color.White;
                    btn.FlatAppearance.BorderColor = Color.FromArgb(100, 100, 100);
                }
            }

            if (parent is Label lab)
            {
                if (isDarkMode)
                {
                    // In dark mode the label's own background was just set to (30,30,30), with a
                    // luminance of about 0.12, so its text becomes white.
                    var foreColor = Program.ColorMode.GetReadableTextColor(lab.BackColor);
                    lab.ForeColor = foreColor;
                }
            }

            if (parent is DataGridView dgv)
            {
                if (isDarkMode)
                {
                    var color = Program.ColorMode.GetReadableTextColor(dgv.DefaultCellStyle.SelectionBackColor);
                    dgv.DefaultCellStyle.SelectionForeColor = color;
                }
            }


            // Recursion is depth first and reaches every descendant, so nested containers are
            // themed too.
            foreach (Control child in parent.Controls)
            {
                //再起的に処理
                ApplyLightDarkTheme(child, isDarkMode);
            }
        }
        /// <summary>
        /// Each child is coloured by its parent's loop, and any child that has children of its own
        /// is then recursed into, which resets its background to Window. As a result, containers
        /// end with Window and leaf controls with Control.
        /// </summary>
        private void ApplyHighContrastTheme(Control parent)
        {
            // 背景
            // A changed-marker panel keeps the warning colour that its parent's loop gave it.
            if (!((parent is Panel) && parent.Name.StartsWith("panelChanged")))
                parent.BackColor = SystemColors.Window;

            foreach (Control child in parent.Controls)
            {
                child.BackColor = SystemColors.Control;
                child.ForeColor = SystemColors.WindowText;

                if (child is Button)
                {
                    child.BackColor = SystemColors.ButtonFace;
                    child.ForeColor = SystemColors.ControlText;
                    ((Button)child).FlatStyle = FlatStyle.Standard;
                }

                if ((child is Panel) && child.Name.StartsWith("panelChanged"))
                {
                    child.BackColor = this.warningColor;
                }

                if (child.Controls.Count > 0)
                {
                    ApplyHighContrastTheme(child);//再帰
                }
            }
        }
        public Color GetEditedColor()
        {
            return this.warningColor;
        }

        public Color GetReadableTextColor(Color bg)
        {
            // Uses the 0.299/0.587/0.114 luma weights. For example, (0,120,215) gives (70.44 +
            // 24.51) / 255 ≈ 0.37, so the text is white; a value of exactly 0.5 also gives white.
            double luminance = (0.299 * bg.R + 0.587 * bg.G + 0.114 * bg.B) / 255.0;
            return luminance > 0.5 ? Color.Black : Color.White;
        }

        private Rectangle GetTabArea(TabControl tc)
        {
            // Two pixels are added to the item size; e.g. top tabs 20 pixels high give a
            // full-width strip 22 pixels high at y = 0.
            int h = tc.ItemSize.Height + 2;
            int w = tc.ItemSize.Width + 2;
            return tc.Alignment switch
            {
                TabAlignment.Top => new Rectangle(0, 0, tc.Width, h),
                TabAlignment.Bottom => new Rectangle(0, tc.Height - h, tc.Width, h),
                TabAlignment.Left => new Rectangle(0, 0, w, tc.Height),
                TabAlignment.Right => new Rectangle(tc.Width - w, 0, w, tc.Height),
                _ => Rectangle.Empty
            };
        }
    }
}
