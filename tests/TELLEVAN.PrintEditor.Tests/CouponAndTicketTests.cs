using System.Collections.Generic;
using System.Drawing;
using Xunit;
using ZXing;

namespace TELLEVAN.PrintEditor.Tests
{
    public class CouponAndTicketTests
    {
        [Fact]
        public void Coupon_PrintsEachValueAndTheQrCodeOfItsNumber()
        {
            var coupon = new CouponTemplate
            {
                PrintTemplate = Canvas.DefaultXml,
                QRCode = "CP202612140001",
                PromotionSchemeName = "双十二促销",
                BatchNumber = "B20261214",
                CouponName = "满减券",
                SerialNumber = "0001",
                ValidDate = "2026-12-31",
                PromotionContent = "全场八折",
                Goods = "全场通用",
                PrintTime = "2026-12-14 10:00",
                Summary = "每单限用一张"
            };

            var pages = VirtualPrinter.Print(() => new PrintPromotionCoupon().PrintCouponForTempLate(coupon));

            string text = VirtualPrinter.Text(pages[0]);
            foreach (var value in new[] { "双十二促销", "B20261214", "满减券", "0001", "2026-12-31", "全场八折", "全场通用", "2026-12-14 10:00", "每单限用一张" })
                Assert.Contains(value, text);
            Assert.Equal(new[] { "CP202612140001" }, VirtualPrinter.Codes(pages[0], BarcodeFormat.QR_CODE));

            // A layout with a bad number is reported, not printed half loaded.
            coupon.PrintTemplate = Canvas.DefaultXml.Replace("h=\"330\"", "h=\"330mm\"");
            Assert.ThrowsAny<System.Exception>(() => new PrintPromotionCoupon().PrintCouponForTempLate(coupon));
        }

        [Fact]
        public void Tickets_PrintTextsStackedInTheirFonts_AndTheCodeAsBarcodeRows()
        {
            var printer = new TicketPrinter();
            var lines = new List<string> { "票名:成人票", "面值:50" };
            var pages = VirtualPrinter.Print(() =>
            {
                printer.PrintString("欢迎光临");
                printer.PrintStringHasParam(new List<PrintParam>
                {
                    new PrintParam { Content = "游乐园门票", PrintFont = new Font("DejaVu Sans", 16, FontStyle.Bold) },
                    new PrintParam { Content = "请妥善保管", PrintFont = new Font("DejaVu Sans", 8) }
                });
                printer.PrintTicketTemp(lines, "TK2026121401", 2, new List<string> { "谢谢惠顾" });
            }, 3);

            Assert.Contains("欢迎光临", VirtualPrinter.Text(pages[0]));
            string stacked = VirtualPrinter.Text(pages[1]);
            Assert.True(stacked.IndexOf("游乐园门票") < stacked.IndexOf("请妥善保管"));
            string ticket = VirtualPrinter.Text(pages[2]);
            Assert.True(ticket.IndexOf("票名:成人票") < ticket.IndexOf("面值:50") && ticket.IndexOf("面值:50") < ticket.IndexOf("谢谢惠顾"));
            Assert.DoesNotContain("TK2026", ticket);
            Assert.Equal(new[] { "TK2026", "121401" }, VirtualPrinter.Codes(pages[2], BarcodeFormat.CODE_128));
        }

        [Fact]
        public void TicketCode_SplitsIntoPAvgRows_TheLastTakingTheRest()
        {
            var printer = new TicketPrinter();
            var split = new List<string>();
            var whole = new List<string>();
            var shorter = new List<string>();
            var none = new List<string> { "行" };
            VirtualPrinter.Print(() =>
            {
                printer.PrintTicketTemp(split, "ABCDEFGHIJ", 3);
                printer.PrintTicketTemp(whole, "ABCDEFGHIJ", 0);
                printer.PrintTicketTemp(shorter, "AB", 3);
                printer.PrintTicketTemp(none, "", 2);
            }, 3);

            Assert.Equal(new[] { "ABC", "DEF", "GHIJ" }, split);
            Assert.Equal(new[] { "ABCDEFGHIJ" }, whole);
            Assert.Equal(new[] { "AB" }, shorter);
            Assert.Equal(new[] { "行" }, none);
        }
    }
}
