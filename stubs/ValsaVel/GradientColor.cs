// Stand-in for ValsaVel.Controls.General.GradientColor (ValsaVel control library), written for
// VividScreenshot: the pair of colours an XPPanelGroup paints behind its controls.
using System;
using System.Drawing;

namespace ValsaVel.Controls.General
{
    [Serializable]
    public class GradientColor
    {
        private Color startColor;
        private Color endColor;

        public GradientColor(Color startColor, Color endColor)
        {
            this.startColor = startColor;
            this.endColor = endColor;
        }

        public Color StartColor
        {
            get { return startColor; }
        }

        public Color EndColor
        {
            get { return endColor; }
        }
    }
}
