/*
 * Implements a printable static text item whose content, font name, size and style round-trip
 * through XML inner text and attributes. Draw builds a font from those properties and splits the
 * content into rows that fit Width. It then resizes Height to the rows and paints each row one
 * LineHeight step below the previous one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Bitmap = System.Drawing.Bitmap;
using Image = System.Drawing.Image;
using System.Xml;
using System.Windows.Forms;

namespace TELLEVAN.PrintEditor
{
    public class TextItem : BaseItem
    {
        private string _Content = "静态文本";
        [System.ComponentModel.Browsable(false)]
        public virtual string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
        private string _FontName = "宋体";
        [System.ComponentModel.TypeConverter(typeof(FontNameEditConvertor))]
        public virtual string FontName
        {
            get { return _FontName; }
            set { _FontName = value; }
        }
        private int _Size = 10;
        public virtual int Size
        {
            get { return _Size; }
            set { _Size = value; }
        }
        private string _Style = "Regular";
        [System.ComponentModel.TypeConverter(typeof(FontStyleEditConvertor))]
        public virtual string Style
        {
            get { return _Style; }
            set { _Style = value; }
        }

        public override void FromXml(System.Xml.XmlNode node)
        {
            base.FromXml(node);
            try
            {
                // A missing attribute or an unparsable size silently stops the remaining reads,
                // leaving earlier values set and later ones at their defaults.
                _Content = node.InnerText;
                FontName = node.Attributes["f"].Value;
                Style = node.Attributes["s"].Value;
                Size = int.Parse(node.Attributes["si"].Value);
            }
            catch
            { }
        }

        public override XmlNode ToXml(System.Xml.XmlDocument doc)
        {
            var node = base.ToXml(doc);
            var fName = doc.CreateAttribute("f");
            var sStyle = doc.CreateAttribute("s");
            var sSize = doc.CreateAttribute("si");
            fName.Value = this.FontName;
            sStyle.Value = this.Style;
            sSize.Value = this.Size.ToString();
            node.InnerText = this.Content;
            node.Attributes.Append(fName);
            node.Attributes.Append(sStyle);
            node.Attributes.Append(sSize);
            return node;
        }

        private int _LineHeight = 16;
        [System.ComponentModel.DefaultValue(16)]
        /// <summary>
        /// 文本行高
        /// </summary>
        public int LineHeight
        {
            get { return _LineHeight; }
            set { _LineHeight = value; }
        }
        /// <summary>
        /// 按宽度换行卢才可以打印出更多行
        /// </summary>
        private List<string> GetStringRows(Graphics graphic, Font font, string text, int width)
        {
            // Scans one character at a time: a "\r\n" pair ends a row and is dropped, and once the
            // text from startPos grows wider than width, the row ends before the current
            // character. Example "ab\r\ncd": at index 2 "ab" is added and startPos becomes 4, then
            // index 5 adds "cd". Empty text returns no rows.
            int startPos = 0;
            int tLen = 0;
            int maxLen = text.Length;
            List<string> lstStr = new List<string>();
            for (int index = 0; index < maxLen; index++)
            {
                tLen = index;               
                // Tested first, so the last character closes the final row; text ending in "\r\n"
                // is consumed by the pair branch, leaving no trailing empty row.
                if (index == maxLen - 1)
                {
                    lstStr.Add(text.Substring(startPos));
                }
                else if(tLen+1<text.Length&&text.Substring(tLen,2)=="\r\n")
                {
                    lstStr.Add(text.Substring(startPos, tLen - startPos));
                    // Steps over the '\n', so the loop's increment lands after the pair, where the
                    // next row starts.
                    tLen = index =index+1;
                    startPos = tLen +1;
                }
                else if (graphic.MeasureString(text.Substring(startPos, tLen - startPos + 1), font).Width > width)
                {
                    lstStr.Add(text.Substring(startPos, tLen - startPos));
                    // The overflowing character starts the next row and is measured again from
                    // there.
                    startPos = tLen;
                }
            }
            return lstStr;
        }

        public override void Draw(Graphics g)
        {
            base.Draw(g);
            // Style must name a FontStyle member such as Regular or Bold, or Enum.Parse throws.
            Font ft = new Font(FontName, Size, (FontStyle)Enum.Parse(typeof(FontStyle), Style));
            Brush bh = new SolidBrush(Color.Black);
            var lstStr = GetStringRows(g,ft,Content,Width);
            // Height is rows times LineHeight, e.g. 3 × 16 = 48; if the font measures taller than
            // LineHeight, the last row uses the font height instead, e.g. 2 × 16 + 20 = 52.
            Height = lstStr.Count * LineHeight;
            var fSize = g.MeasureString("测试文字", ft);
            if (LineHeight < fSize.Height)
            {
                Height = (lstStr.Count - 1) * LineHeight + (int)fSize.Height;
            }
            for (int index = 0; index < lstStr.Count; index++)
            {
                g.DrawString(lstStr[index], ft, bh, X, Y + index * LineHeight);
            }
            ft.Dispose();
            bh.Dispose();
        }
    }
}
