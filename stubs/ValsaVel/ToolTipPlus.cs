// Stand-in for ValsaVel.Controls.General.ToolTipPlus (ValsaVel control library), written for
// VividScreenshot: a tooltip headed by Title, in the given colours, over each control that has text.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValsaVel.Controls.General
{
    public class ToolTipPlus : Component
    {
        private ToolTip toolTip = new ToolTip();

        public Color BackColor
        {
            get { return toolTip.BackColor; }
            set { toolTip.BackColor = value; }
        }

        public Color ForeColor
        {
            get { return toolTip.ForeColor; }
            set { toolTip.ForeColor = value; }
        }

        public string Title
        {
            get { return toolTip.ToolTipTitle; }
            set { toolTip.ToolTipTitle = value; }
        }

        /// <summary>
        /// Shows the text over the control; null or empty text shows none.
        /// </summary>
        public void SetBalloonText(Control control, string text)
        {
            toolTip.SetToolTip(control, text);
        }
    }
}
