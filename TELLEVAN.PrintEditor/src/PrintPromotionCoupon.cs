/*
 * Prints a single promotion coupon. A Canvas is loaded from the coupon's XML layout, given a
 * lookup that maps template item names to coupon fields, filled from the coupon, and then drawn on
 * the printer page. The Canvas is kept in a field because the print call and the page-event
 * handler share it. PrintCouponForTempLate must build it before the page event reads it.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TELLEVAN.PrintEditor
{
    /// <summary>
    /// Plain string holder for one coupon. PrintTemplate carries the layout XML, and the other
    /// properties are the values placed into that layout.
    /// </summary>
    public class CouponTemplate
    {
        public string PrintTemplate { get; set; }
        public string QRCode { get; set; }
        public string PromotionSchemeName { get; set; }
        public string BatchNumber { get; set; }
        public string CouponName { get; set; }
        public string SerialNumber { get; set;}
        public string ValidDate { get; set; }
        public string PromotionContent { get; set; }
        public string Goods { get; set; }
        public string PrintTime { get; set; }
        public string Summary { get; set; }
    }
    public class PrintPromotionCoupon
    {
        private Canvas CurrTemplate;
        /// <summary>
        /// StandardPrintController prints without showing the default printing progress dialog.
        /// </summary>
        private PrintDocument InitPrinter()
        {
            return new PrintDocument()
            {
                PrintController = new StandardPrintController()
            };
        }

        /// <summary>
        /// Resolves a template item name to the matching coupon property. Any name without a case
        /// below yields an empty string.
        /// </summary>
        private object CurrTemplate_OnGetDynamicData(string itemname, object bindobj)
        {
            CouponTemplate item = bindobj as CouponTemplate;
            switch (itemname)
            {
                case "优惠券编号":
                    return item.QRCode;
                case "促销名称":
                    return item.PromotionSchemeName;
                case "批号":
                    return item.BatchNumber;
                case "优惠券名称":
                    return item.CouponName;
                case "序号":
                    return item.SerialNumber;
                case "有效期":
                    return item.ValidDate;
                case "优惠内容":
                    return item.PromotionContent;
                case "商品":
                    return item.Goods;
                case "打印时间":
                    return item.PrintTime;
                case "备注":
                    return item.Summary;
            }
            return string.Empty;
        }
        public void PrintCouponForTempLate(CouponTemplate printItem)
        {
            PrintDocument doc = InitPrinter();
            CurrTemplate = new Canvas();
            CurrTemplate.FromXmlString(printItem.PrintTemplate);
            CurrTemplate.OnGetDynamicData += new GetDynamicData(CurrTemplate_OnGetDynamicData);
            CurrTemplate.FillData(printItem);
            // The handler never sets HasMorePages, so the document prints a single page.
            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
            doc.Print();
        }

        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            CurrTemplate.Draw(e.Graphics, true);
        }
    }
}
