/*
 * A square QR code element of the print layout. Setting Width sets both base sizes, and Height
 * always reads back Width, so the item stays square. Drawing encodes Data with ZXing at the
 * current size, or shows a stock placeholder image when Data is empty. ToXml and FromXml store
 * Data as the node text and PresantNum in an "r" attribute.
 */
using System.Xml;
using System.Drawing;
using ZXing;
using TELLEVAN.PrintEditor.Properties;
using System.Drawing.Imaging;

namespace TELLEVAN.PrintEditor
{
    public class QRCodeItem : BaseItem
    {
        private string data = "";
        public QRCodeItem()
        {
            Width = 63;
            Height = 63;
        }
        public string Data
        {
            get { return data; }
            set { data = value; }
        }
        /// <summary>
        /// The setter ignores its value, so only Width changes the size. The constructor's Height
        /// assignment therefore has no effect.
        /// </summary>
        public override int Height
        {
            get
            {
                return Width;
            }
            set
            {

            }
        }
        public override int Width
        {
            get
            {
                return base.Width;
            }
            set
            {
                base.Width = value;
                base.Height = value;
            }
        }

        public int PresantNum
        { get { return Presant; } set { Presant = value; } }

        public override void Draw(Graphics g)
        {
            base.Draw(g);
            if (string.IsNullOrEmpty(Data))
            {
                g.DrawImage(Resources.qrbig, RecPaint);
                return;
            }
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.QR_CODE;
            writer.Options.Margin = 0;
            writer.Options.Width = Width;
            writer.Options.Height = Height;
            // The bitmap is Width by Height pixels with no quiet zone. It is then scaled into
            // RecPaint and released.
            Bitmap bmp = writer.Write(Data);
            g.DrawImage(bmp, RecPaint);
            bmp.Dispose();
        }

        public override XmlNode ToXml(XmlDocument doc)
        {
            XmlNode node = base.ToXml(doc);
            XmlAttribute pre = doc.CreateAttribute("r");
            pre.Value = PresantNum.ToString();
            node.Attributes.Append(pre);
            node.InnerText = Data;
            return node;
        }

        public override void FromXml(XmlNode node)
        {
            base.FromXml(node);
            Data = node.InnerText;
            // Nodes without "r" leave Presant unchanged. A non-integer value throws from
            // int.Parse.
            if (node.Attributes["r"] != null)
            {
                Presant = int.Parse(node.Attributes["r"].Value);
            }
        }

    }
}
