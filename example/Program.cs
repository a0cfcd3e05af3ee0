using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELLEVAN.PrintEditor;

namespace Example
{
    /// <summary>
    /// A caller of the print library: the default coupon layout in a Paper, coupon printing and the barcode label dialog.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Paper paper = new Paper { Dock = DockStyle.Fill };
            paper.CanvasColtrol.Canvas.FromXmlString(Canvas.DefaultXml);

            Button btnCoupon = new Button { Text = "打印优惠券", Dock = DockStyle.Bottom, Height = 36 };
            btnCoupon.Click += (s, e) => new PrintPromotionCoupon().PrintCouponForTempLate(new CouponTemplate
            {
                PrintTemplate = Canvas.DefaultXml,
                QRCode = "CP202612140001",
                PromotionSchemeName = "双十二促销",
                BatchNumber = "B20261214",
                CouponName = "满100减20优惠券",
                SerialNumber = "0001",
                ValidDate = "2026-12-14 至 2026-12-31",
                PromotionContent = "满100元减20元",
                Goods = "全场通用",
                PrintTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                Summary = "每单限用一张"
            });

            Button btnLabel = new Button { Text = "条码打印", Dock = DockStyle.Bottom, Height = 36 };
            btnLabel.Click += (s, e) => new FrmPrintBarCode(new List<PrintGoods>
            {
                new PrintGoods { GoodsName = "毛绒小熊", GoodsNo = "6901234567892", GoodsPrice = "39.90", ExPrice1 = 120, ExPrice2 = 300 },
                new PrintGoods { GoodsName = "遥控赛车", GoodsNo = "6909876543210", GoodsPrice = "129.00", ExPrice2 = 900, MemCode = "YKSC" }
            }, new List<string> { "积分", "彩票", "代币", "金币", "娃娃" }).ShowDialog();

            Form form = new Form { Text = "TELLEVAN.PrintEditor 示例", Width = 320, Height = 480 };
            form.Controls.Add(paper);
            form.Controls.Add(btnCoupon);
            form.Controls.Add(btnLabel);
            Application.Run(form);
        }
    }
}
