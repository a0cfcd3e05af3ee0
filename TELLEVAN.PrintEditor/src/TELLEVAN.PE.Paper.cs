/*
 * Panel that holds a CanvasControl filling its whole area and exposes it through CanvasColtrol.
 * The light grey background is set once the panel's control is created.
 */
using System.Windows.Forms;
using System.Drawing;
using TELLEVAN.PrintEditor;

namespace TELLEVAN.PrintEditor
{
    public class Paper : Panel
    {
        private CanvasControl can;
        public Paper()
        {
            can = new CanvasControl();
            can.Dock = DockStyle.Fill;
            this.Controls.Add(can);
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.BackColor = Color.FromArgb(240, 240, 240);
        }
        public CanvasControl CanvasColtrol
        {
            set
            {
                can = value;
            }
            get
            {
                return can;
            }
        }
    }
}
