/*
 * A FlowLayoutPanel that turns on AutoScroll by default and can switch off the jump that WinForms
 * makes to bring a focused child into view. When AutoScrollControlIntoView is false,
 * ScrollToControl returns the current scroll position, so focusing a control leaves the view where
 * it is.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace SolmeLor
{
    [Designer(typeof(ScrollableControlDesigner))]
    [ToolboxItem(true)]
    public class CustomFlowLayoutPanel : FlowLayoutPanel
    {
        bool _AutoScrollControlIntoView = true;

        public CustomFlowLayoutPanel()
        {
            AutoScroll = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AutoScrollControlIntoView
        {
            get => _AutoScrollControlIntoView;
            set
            {
                _AutoScrollControlIntoView = value;
            }
        }


        protected override Point ScrollToControl(Control activeControl)
        {
            // The offsets are negated because WinForms scroll positions use negative coordinates.
            // For example, a VerticalScroll.Value of 120 gives Y = -120, which is the position the
            // panel already has, so nothing moves.
            if (AutoScrollControlIntoView)
                return base.ScrollToControl(activeControl);
            else
                return new Point(-HorizontalScroll.Value, -VerticalScroll.Value);
        }
    }

}
