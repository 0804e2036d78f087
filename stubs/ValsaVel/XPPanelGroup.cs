// Stand-in for ValsaVel.Controls.General.XPPanelGroup (ValsaVel control library), written for
// VividScreenshot: a panel that paints its PanelGradient from top to bottom behind its controls.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValsaVel.Controls.General
{
    public class XPPanelGroup : Panel, ISupportInitialize
    {
        private GradientColor panelGradient;

        public XPPanelGroup()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public GradientColor PanelGradient
        {
            get { return panelGradient; }
            set { panelGradient = value; Invalidate(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (panelGradient == null || Width == 0 || Height == 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, panelGradient.StartColor, panelGradient.EndColor, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}
