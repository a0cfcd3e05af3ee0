/*
 * Item that draws one image stretched to its rectangle and stores it in its XML element as Base64
 * PNG text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Drawing.Imaging;

namespace TELLEVAN.PrintEditor
{
   
    public class ImageItem : BaseItem
    {
        private Image _Img;
      ~ImageItem()
      {
          _Img.Dispose();
      }
        /// <summary>
        /// Starts with the placeholder image and uses its pixel size as the item size.
        /// </summary>
        public ImageItem()
        {
           
            _Img = Properties.Resources.empimg;
            this.Width = _Img.Width;
            this.Height = _Img.Height;
        }
        public virtual Image Img
        {
            set
            {
                 _Img = value; 
            }
            get 
            {
                return _Img;
            }
        }
        public override void Draw(System.Drawing.Graphics g)
        {
            base.Draw(g);
            g.DrawImage(Img,RecPaint);
        }


        /// <summary>
        /// After the base attributes, decodes the element's text as Base64, turning spaces into '+'
        /// first; any failure keeps the current image. The stream is left open because an image
        /// made by Image.FromStream needs its stream while it is in use.
        /// </summary>
        public override void FromXml(XmlNode node)
        {
            base.FromXml(node);
            try
            {
                MemoryStream stream = new MemoryStream(Convert.FromBase64String(node.InnerText.Replace(' ', '+')));
                Img = Image.FromStream(stream);
            }
            catch { }

           
        }


       

        public override XmlNode ToXml(XmlDocument doc)
        {
            XmlNode n = base.ToXml(doc);
            using (MemoryStream st = new MemoryStream())
            {
                // Stored as PNG, which keeps every colour, inside a CDATA section; FromXml reads it back as Base64.
                Img.Save(st, ImageFormat.Png);
                XmlCDataSection cdata = doc.CreateCDataSection(Convert.ToBase64String(st.ToArray()));
                n.AppendChild(cdata);
            }
            return n;
        }
    }
}
