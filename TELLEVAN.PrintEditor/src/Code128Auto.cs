using System.Drawing;
using System.Linq;
using TELLEVAN.PrintEditor;
using ZXing.OneD;

namespace ByteSoft.ByteLite.Zxing.Encode
{
    /// <summary>
    /// Code 128 条码，字符集（A/B/C）由 ZXing 的 Code128Writer 自动选择，本类按模块绘制条和空白
    /// </summary>
    public class Code128Auto : IBarCode
    {
        private readonly bool[] modules;

        public Code128Auto(string code)
        {
            RawData = code;
            modules = new Code128Writer().encode(code);
        }

        public string RawData { get; private set; }

        public string EncodedData
        {
            get { return new string(modules.Select(a => a ? '1' : '0').ToArray()); }
        }

        public string BarCodeType
        {
            get { return "Code128"; }
        }

        /// <summary>
        /// 一个模块的宽度（像素）
        /// </summary>
        public int BarCellWidth { get; set; }

        /// <summary>
        /// 是否留空白边，左右 HorizontalMulriple 个模块，上下 VerticalMulriple 个模块
        /// </summary>
        public bool ShowBlank { get; set; }
        public int HorizontalMulriple { get; set; }
        public int VerticalMulriple { get; set; }

        /// <summary>
        /// 条的高度（像素）
        /// </summary>
        public int BarHeight { get; set; }

        /// <summary>
        /// 是否在条下方显示数据
        /// </summary>
        public bool DataDisplay { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public float FontSize { get; set; }
        public FontFamily FontFamily { get; set; }

        public Image GetBarCodeImage()
        {
            int marginX = ShowBlank ? HorizontalMulriple * BarCellWidth : 0;
            int marginY = ShowBlank ? VerticalMulriple * BarCellWidth : 0;
            Font font = DataDisplay ? new Font(FontFamily, FontSize) : null;
            int textHeight = font == null ? 0 : font.Height;
            int width = modules.Length * BarCellWidth + marginX * 2;
            Bitmap bmp = new Bitmap(width, BarHeight + textHeight + marginY * 2);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                for (int i = 0; i < modules.Length; i++)
                {
                    if (modules[i])
                    {
                        g.FillRectangle(Brushes.Black, marginX + i * BarCellWidth, marginY, BarCellWidth, BarHeight);
                    }
                }
                if (font != null)
                {
                    StringFormat format = new StringFormat { Alignment = TextAlignment };
                    g.DrawString(RawData, font, Brushes.Black, new RectangleF(0, marginY + BarHeight, width, textHeight), format);
                    font.Dispose();
                }
            }
            return bmp;
        }
    }
}
