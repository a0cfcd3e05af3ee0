/*
 * Prints plain text, parameterised text, goods price labels and ticket lines with barcodes through
 * System.Drawing.Printing. Each public method stores its input in instance fields, attaches one
 * PrintPage handler and calls Print. The handler then reads those fields while Print runs, so the
 * fields must be set before the call. Barcode images for every layout come from DrawCode. Several
 * handlers fall back to doc_PrintPage when their input list is missing or empty.
 */
using ByteSoft.ByteLite.Zxing.Encode;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace TELLEVAN.PrintEditor
{
    public class TicketPrinter : IPrint
    {
        /// <summary>
        /// Extra key/value lines printed under the goods number. It starts empty and is replaced by
        /// the three-argument PrintGift.
        /// </summary>
        Dictionary<string, string> _dicPrintProperties = new Dictionary<string, string>();
        private string _Content;
        private PrintGoods _Goods;
        /// <summary>
        /// Label size whose Height is the vertical budget the gift layouts split between name,
        /// barcode and text lines.
        /// </summary>
        private Size _printsize;

        /// <summary>
        /// Ticket lines in print order. Entries from codeindex onward are the barcode pieces
        /// appended by PrintTicketTemp.
        /// </summary>
        private List<string> _PrintCodeBeforString;

        private List<string> _LastPrintString;

        private string _Code;

        /// <summary>
        /// First index in _PrintCodeBeforString drawn as a barcode instead of text; -1 means no
        /// entry is drawn as a barcode.
        /// </summary>
        private int codeindex = -1;

        public void PrintString(string content)
        {
            // The handler is attached and _Content set before Print, because doc_PrintPage reads
            // _Content while Print runs.
            using (PrintDocument doc = new PrintDocument())
            {
                doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);

                _Content = content;

                doc.Print();
            }
        }


        /// <summary>
        /// Holds a list only while a PrintStringHasParam call is printing, and is null otherwise,
        /// which sends doc_PrintPageParam to the plain-text fallback.
        /// </summary>
        private List<PrintParam> CurPrintParamList { get; set; }
        public void PrintStringHasParam(PrintParam param)
        {
            using (PrintDocument doc = new PrintDocument())
            {
                CurPrintParamList = new List<PrintParam> { param };
                doc.PrintPage += new PrintPageEventHandler(doc_PrintPageParam);

                doc.Print();
                // Reset after printing so a later page event does not reuse this list.
                CurPrintParamList = null;
            }
        }

        public void PrintStringHasParam(List<PrintParam> paramList)
        {
            using (PrintDocument doc = new PrintDocument())
            {
                CurPrintParamList = paramList;
                doc.PrintPage += new PrintPageEventHandler(doc_PrintPageParam);

                doc.Print();
                CurPrintParamList = null;
            }

        }

        /// <summary>
        /// Draws a 1×1 bitmap centred at y 5 and then _Content at x 2, y 11 (5 plus the image
        /// height 1 plus 5). It clears both _Content and CurPrintParamList afterwards.
        /// </summary>
        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            CurPrintParamList = null;
            Graphics grp = e.Graphics;

            Image img = new Bitmap(1, 1);

            Point p = new Point((e.PageBounds.Width - img.Width) / 2, 5);
            grp.DrawImage(img, (e.PageBounds.Width - img.Width) / 2, 5, img.Width, img.Height);


            Font fnt = new Font("宋体", 10, FontStyle.Regular);
            Brush brh = Brushes.Black;
            PointF pf = new PointF(2, p.Y + img.Height + 5);

            grp.DrawString(_Content, fnt, brh, pf);
            fnt.Dispose();
            img.Dispose();

            _Content = null;
        }
        /// <summary>
        /// Stacks each parameter's text in its own font. For example, a measured height of 14.6
        /// truncates to 14 and the next line starts 16 units lower.
        /// </summary>
        private void doc_PrintPageParam(object sender, PrintPageEventArgs e)
        {
            if (CurPrintParamList == null)
            {
                doc_PrintPage(sender, e);
                return;
            }
            Graphics grp = e.Graphics;

            Brush brh = Brushes.Black;
            float currentY = 5;

            foreach (PrintParam param in CurPrintParamList)
            {
                PointF pf = new PointF(2, currentY);
                SizeF sz = grp.MeasureString(param.Content, param.PrintFont);
                grp.DrawString(param.Content, param.PrintFont, brh, pf);
                currentY += (int)sz.Height + 2;
            }
        }

        /// <summary>
        /// 打印标价签
        /// </summary>
        /// <param name="goods"></param>
        public void PrintGift(PrintGoods goods, Size printSize)
        {
            using (PrintDocument doc = new PrintDocument())
            {

                // Zero margins let the label layout use the whole page from its top-left corner.
                doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

                doc.PrintPage += new PrintPageEventHandler(doc_PrintGiftPageJALLERO);

                _Goods = goods;
                _printsize = printSize;
                doc.Print();
            }
        }

        public void PrintGift(PrintGoods goods, Size printSize, Dictionary<string, string> dicPrintProperties)
        {
            using (PrintDocument doc = new PrintDocument())
            {

                doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

                doc.PrintPage += new PrintPageEventHandler(doc_PrintGiftPageByProperties);

                _Goods = goods;
                _printsize = printSize;
                _dicPrintProperties = dicPrintProperties;
                doc.Print();
            }
        }

        private void doc_PrintGiftPageByProperties(object sender, PrintPageEventArgs e)
        {
            // With no goods set, the page is left empty.
            if (_Goods == null)
            {
                return;
            }
            Graphics grp = e.Graphics;
            int h = _printsize.Height;
            float currenty = 5f;

            Font fnt = new Font("宋体", 9);
            var namesize = grp.MeasureString(_Goods.GoodsName, fnt);
            var fonth = namesize.Height;

            // Space left for the barcode after the property lines (each fonth − 2), the name and
            // number lines, and the top offset. For example, h 100, 3 properties and fonth 12 give
            // 100 − 30 − 24 − 5 = 41.
            var barheight = h - (_dicPrintProperties?.Count ?? 0) * (fonth - 2) - fonth * 2 - currenty;


            grp.DrawString(_Goods.GoodsName, fnt, Brushes.Black, new PointF(8, currenty));
            currenty += fonth;

            // DrawCode takes the height as a byte, so it is kept within 0 to 255 units.
            DrawCode(grp, _Goods.GoodsNo, currenty, 0, (byte)Math.Max(0, Math.Min(255, barheight - 2)));

            currenty += barheight;

            grp.DrawString(_Goods.GoodsNo, fnt, Brushes.Black, new PointF(8, currenty));
            if (_dicPrintProperties != null && _dicPrintProperties.Count > 0)
            {
                // Each property line starts fonth − 2 below the previous one, printed as
                // "key:value".
                foreach (var pkv in _dicPrintProperties)
                {
                    currenty += fonth - 2;
                    grp.DrawString(string.Format("{0}:{1}", pkv.Key, pkv.Value), fnt, Brushes.Black,
                    new PointF(8, currenty));
                }
            }
            fnt.Dispose();
        }

        /// <summary>
        /// Lays out two identical labels side by side, at x 8 and x 156, each with the name, a
        /// barcode, the optional goods number and a price line. Name and price sizes are fixed; the
        /// barcode height adapts.
        /// </summary>
        private void doc_PrintGiftPageJALLERO(object sender, PrintPageEventArgs e)
        {
            if (_Goods == null)
            {
                return;
            }
            Graphics grp = e.Graphics;
            int h = _printsize.Height;
            float currenty = 8f;


            Font fnt = new Font("宋体", 6f);
            //名称行 和 价格行大小不变 条码 和是否显示品号 自适应
            bool showbarcode = true;
            grp.DrawString(_Goods.GoodsName, fnt, Brushes.Black,
               new PointF(8, currenty));
            grp.DrawString(_Goods.GoodsName, fnt, Brushes.Black,
               new PointF(156, currenty));

            var namesize = grp.MeasureString(_Goods.GoodsName, fnt).Height;
            var pricesize = grp.MeasureString(_Goods.GoodsPrice, fnt).Height;
            Font noFont = new Font("宋体", 8);
            var barcodetxtsize = grp.MeasureString(_Goods.GoodsNo, noFont).Height;
            noFont.Dispose();
            // When the name, price and number text leave under 10 units, the number line is
            // dropped. For example, h 20 with heights 8, 8 and 12 gives −8, so the number line is
            // hidden.
            if (h - namesize - pricesize - barcodetxtsize < 10)
            {
                showbarcode = false;
                barcodetxtsize = 0;
            }
            // Checked again with the number height now 0. In the example, 20 − 16 = 4 is still
            // under 10, so the price height is also treated as 0.
            if (h - namesize - pricesize - barcodetxtsize < 10)
            {
                pricesize = 0;
            }

            //剩余空间留给条码高度
            int barheight = (int)(h - namesize - barcodetxtsize);
            // Below 10 units nothing more is drawn and _Goods stays set; above 100 the barcode
            // height is capped.
            if (barheight < 10)
            {
                fnt.Dispose();
                return;
            }
            if (barheight > 100)
            {
                barheight = 100;
            }

            currenty += namesize;

            DrawJALLEROCodeAndExPrice(grp, fnt, barheight, (int)pricesize, (int)currenty, showbarcode, (int)barcodetxtsize);
            fnt.Dispose();
            // Cleared only on this full path, so a later page cannot reprint the goods.
            _Goods = null;
        }

        private void DrawJALLEROCodeAndExPrice(Graphics grp, Font nameFont, int barheight, int moneyheight, int curry, bool showbarcode, int barcodetxtheight)
        {
            float itemheight = grp.MeasureString(_Goods.ExPrice1.ToString(), nameFont).Height;
            // Takes the price heights out of the budget and adds 10. For example, 60 − 8 − 8 + 10
            // = 54, and DrawCode then receives 52.
            barheight = (int)(barheight - moneyheight - itemheight) + 10;
            #region 条码和品番

            //条码
            DrawCode(grp, _Goods.GoodsNo, curry, 0, (byte)(barheight - 2));
            // The second copy at x 148 lines up with the text column at x 156.
            DrawCode(grp, _Goods.GoodsNo, curry, 148, (byte)(barheight - 2));

            curry = curry + barheight;

            if (showbarcode)
            {
                //品番
                Font noFont = new Font("黑体", 8, FontStyle.Bold);
                grp.DrawString(_Goods.GoodsNo, noFont, Brushes.Black,
                new PointF(8, curry));

                grp.DrawString(_Goods.GoodsNo, noFont, Brushes.Black,
                   new PointF(156, curry));
                noFont.Dispose();
            }
            #endregion

            // The price line shows ExPrice2 after a label, and adds the MemCode after a second
            // label only when MemCode has visible characters.
            string capstring = "";
            if (string.IsNullOrWhiteSpace(_Goods.MemCode))
            {
                capstring = string.Format("彩票:{0}", _Goods.ExPrice2);
            }
            else
            {
                capstring = string.Format("彩票:{0} 助记码:{1}", _Goods.ExPrice2, _Goods.MemCode);
            }
            // barcodetxtheight is 0 when the number line is hidden, so the price line then sits
            // directly under the barcode.
            curry = curry + barcodetxtheight;
            grp.DrawString(capstring, nameFont, Brushes.Black,
                   new PointF(8, curry));
            grp.DrawString(capstring, nameFont, Brushes.Black,
               new PointF(156, curry));
        }

        /// <summary>
        /// Builds a barcode image for code at the given byte height with its data text turned off.
        /// It optionally rotates or flips the image, draws it at (xpos, ypos) and disposes it.
        /// </summary>
        private void DrawCode(Graphics grp, string code, float ypos, float xpos, byte height, RotateFlipType? pFlip = null)
        {
            Code128Auto c128 = new Code128Auto(code);
            c128.BarCellWidth = 1;
            c128.HorizontalMulriple = 10;
            c128.VerticalMulriple = 1;
            c128.ShowBlank = true;
            c128.BarHeight = height;
            c128.DataDisplay = false;
            c128.TextAlignment = StringAlignment.Center;
            c128.FontSize = 12;
            c128.FontFamily = new FontFamily("宋体");
            Image b = c128.GetBarCodeImage();

            if (pFlip.HasValue)
            {
                b.RotateFlip(pFlip.Value);
            }

            grp.DrawImage(b, xpos, ypos);
            b.Dispose();
        }

        /// <summary>
        /// Splits pCode into pAvg pieces of Length / pAvg characters, with the last piece taking
        /// the rest. For example, 10 characters and pAvg 3 give pieces of 3, 3 and 4.
        /// </summary>
        private List<string> AvgStringToList(string pCode, int pAvg)
        {
            List<string> sList = new List<string>();
            // Empty code or negative pAvg yields one empty entry; pAvg 0 or a code shorter than
            // pAvg yields the whole code as one entry.
            if (string.IsNullOrEmpty(pCode) || pAvg < 0)
            {
                sList.Add("");
                return sList;
            }

            if (pAvg == 0)
            {
                sList.Add(pCode);
                return sList;
            }

            if (pCode.Length < pAvg || pCode.Length / pAvg <= 0)
            {
                sList.Add(pCode);
                return sList;
            }
            // The slices are taken from _Code, which PrintTicketTemp sets to pCode before calling.
            int length = pCode.Length / pAvg;
            int startindex = 0;
            for (int i = 0; i < pAvg; i++)
            {
                startindex = i * length;
                if (i + 1 == pAvg)
                {
                    sList.Add(_Code.Substring(startindex));
                }
                else
                {
                    sList.Add(_Code.Substring(startindex, length));
                }
            }
            return sList;
        }

        /// <summary>
        /// Appends the code pieces to the caller's own list when one is given, because that list is
        /// stored and extended in place. Nothing is printed when pCode is null or empty.
        /// </summary>
        public void PrintTicketTemp(List<string> pPrintStringList, string pCode, int pAvg = 1, List<string> pLastPrint = null)
        {
            _PrintCodeBeforString = pPrintStringList;
            _Code = pCode;
            _LastPrintString = pLastPrint;
            if (_PrintCodeBeforString == null)
            {
                _PrintCodeBeforString = new List<string>();
            }
            if (!string.IsNullOrEmpty(_Code))
            {
                List<string> sList = AvgStringToList(pCode, pAvg);
                // Records where the code pieces begin, which is the list's end, before they are
                // appended there.
                codeindex = _PrintCodeBeforString.Count;
                _PrintCodeBeforString.InsertRange(_PrintCodeBeforString.Count, sList);
            }
            else
            {
                return;
            }

            using (PrintDocument doc = new PrintDocument())
            {
                doc.PrintPage += new PrintPageEventHandler(doc_PrintListString);

                doc.Print();
            }
        }

        /// <summary>
        /// Prints each entry at x 2 in a 9-point font, drawing entries from codeindex onward as
        /// barcodes one text-line high minus 2. The optional _LastPrintString lines follow as plain
        /// text.
        /// </summary>
        private void doc_PrintListString(object sender, PrintPageEventArgs e)
        {
            if (_PrintCodeBeforString == null || _PrintCodeBeforString.Count == 0)
            {
                doc_PrintPage(sender, e);
                return;
            }
            Graphics grp = e.Graphics;

            Brush brh = Brushes.Black;
            float currentY = 5;
            Font fnt = new Font("宋体", 9);
            int index = 0;

            foreach (string param in _PrintCodeBeforString)
            {
                PointF pf = new PointF(2, currentY);
                SizeF sz = grp.MeasureString(param, fnt);
                if (!string.IsNullOrEmpty(_Code) && codeindex > -1 && codeindex <= index)
                {
                    var barheight = sz.Height - 2;
                    DrawCode(grp, param, currentY, 1, (byte)barheight);
                }
                else
                {
                    grp.DrawString(param, fnt, brh, pf);
                }

                // The step is the truncated text height plus 2 for both barcodes and text, so rows
                // keep even spacing.
                currentY += (int)sz.Height + 2;
                index++;
            }

            if (_LastPrintString != null)
            {
                foreach (string param in _LastPrintString)
                {
                    PointF pf = new PointF(2, currentY);
                    SizeF sz = grp.MeasureString(param, fnt);
                    grp.DrawString(param, fnt, brh, pf);

                    currentY += (int)sz.Height + 2;
                    index++;
                }
            }
            fnt.Dispose();
        }
    }

}
