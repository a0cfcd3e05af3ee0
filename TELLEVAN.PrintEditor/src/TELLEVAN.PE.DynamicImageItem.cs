/*
 * Image item whose picture is set at fill time through IDynamicItem. Data that is not an Image
 * clears it, and the placeholder image is drawn instead.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
namespace TELLEVAN.PrintEditor
{
    internal class DynamicImageItem: BaseItem, IDynamicItem
    {
        private System.Drawing.Image setimg;
        public void SetData(object _data)
        {
            setimg = _data as Image;
        }
        public override void Draw(System.Drawing.Graphics g)
        {
            base.Draw(g);
            if (setimg != null)
            {
                // Drawn with RecPaint, as Canvas.Draw has already rotated the Graphics.
                g.DrawImage(setimg, RecPaint);
            }else{
                g.DrawImage(Properties.Resources.empimg, RecPaint);
            }
        }  
    }
}
