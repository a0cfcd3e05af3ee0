using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZXing;

namespace TELLEVAN.PrintEditor.Tests
{
    public class LabelPrintingTests
    {
        static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static PrintGoods Bear()
        {
            return new PrintGoods { GoodsName = "毛绒小熊", GoodsNo = "6901234567892", GoodsPrice = "39.90", ExPrice2 = 300, MemCode = "MRXX" };
        }

        [Fact]
        public void Dialog_PrintGivesEveryGoodsTheCountAndClosesWithOk()
        {
            var goods = new List<PrintGoods> { Bear(), new PrintGoods { GoodsName = "遥控赛车", GoodsNo = "6909876543210", PrintAmount = 0 } };
            using (var form = new FrmPrintBarCode(goods, new List<string>()))
            {
                form.Show();
                Find<ComboBox>(form, "cmbPrintStyle").SelectedIndex = 1;
                Find<NumericUpDown>(form, "printCount").Value = 2;

                var pages = VirtualPrinter.Print(() => Find<Button>(form, "btnPrint").PerformClick(), 4);

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.All(goods, g => Assert.Equal(2, g.PrintAmount));
                var texts = pages.Select(VirtualPrinter.Text).ToList();
                Assert.All(texts.Take(2), t => Assert.Contains("毛绒小熊", t));
                Assert.All(texts.Skip(2), t => Assert.Contains("遥控赛车", t));
                Assert.Equal(new[] { "6909876543210" }, VirtualPrinter.Codes(pages[3], BarcodeFormat.CODE_128));
            }
        }

        [Fact]
        public void Dialog_GoodsThatArriveWithAnAmountPrintOnLoadAndClose()
        {
            var goods = Bear();
            goods.PrintAmount = 1;
            var form = new FrmPrintBarCode(new List<PrintGoods> { goods }, new List<string>());

            var pages = VirtualPrinter.Print(form.Show);

            Assert.Contains("毛绒小熊", VirtualPrinter.Text(pages[0]));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Dialog_AllowsThreeBoxesAndSavesEachChoiceForTheNextDialog()
        {
            string[] names = { "cbShowPrice", "cbShowLottery", "cbShowHeapcent", "cbShowCoin", "cbShowGoldCoin", "cbShowDoll" };
            using (var form = new FrmPrintBarCode(new List<PrintGoods>(), new List<string>()))
            {
                form.Show();
                var boxes = names.Select(n => Find<CheckBox>(form, n)).ToList();
                boxes.ForEach(b => b.Checked = false);
                boxes[0].Checked = boxes[2].Checked = boxes[5].Checked = true;
                Assert.Equal(new[] { true, false, true, false, false, true }, boxes.Select(b => b.Enabled));
                Assert.Equal("(3/5) 限选3项", Find<Label>(form, "lbShowTip").Text);
                boxes[2].Checked = false;
                Assert.All(boxes, b => Assert.True(b.Enabled));
                boxes[2].Checked = true;

                Find<ComboBox>(form, "cmbPrintStyle").SelectedIndex = 0;
                Assert.Contains("40*30mm", Find<Label>(form, "labelSummary").Text);
                Find<Button>(form, "btnCancel").PerformClick();
                Assert.True(form.IsDisposed);
            }

            // A restart reads FuncSetting.ini beside the program again.
            typeof(SettingHelper).TypeInitializer.Invoke(null, null);
            using (var next = new FrmPrintBarCode(new List<PrintGoods>(), new List<string>()))
            {
                Assert.Equal(0, Find<ComboBox>(next, "cmbPrintStyle").SelectedIndex);
                Assert.Equal(new[] { true, false, true, false, false, true }, names.Select(n => Find<CheckBox>(next, n).Checked));
                Assert.False(Find<CheckBox>(next, "cbShowCoin").Enabled);
            }
        }

        [Fact]
        public void Label40x30_ShowsEachCheckedPriceAboveZero_NamedFromTheListWhereItHasTheEntry()
        {
            var goods = Bear();
            goods.ExPrice1 = 120;
            goods.ExPrice2 = 0;
            goods.ExPrice3 = 50;
            goods.ExPrice4 = 7;
            using (var form = new FrmPrintBarCode(new List<PrintGoods>(), new List<string> { "分数" }))
            {
                foreach (var box in new[] { "cbShowPrice", "cbShowHeapcent", "cbShowLottery", "cbShowGoldCoin" })
                    Find<CheckBox>(form, box).Checked = true;
                Find<CheckBox>(form, "cbShowCoin").Checked = false;

                var pages = VirtualPrinter.Print(() => form.PrintGift(new TicketPrinter(), goods, new Size(130, 97), 0));

                string text = VirtualPrinter.Text(pages[0]);
                foreach (var row in new[] { "毛绒小熊", "6901234567892", "售价:￥39.90", "分数:120", "金币:7" })
                    Assert.Contains(row, text);
                foreach (var hidden in new[] { "积分", "彩票", "代币", "50" })
                    Assert.DoesNotContain(hidden, text);
                Assert.Equal(new[] { "6901234567892" }, VirtualPrinter.Codes(pages[0], BarcodeFormat.CODE_128));
            }
        }

        [Fact]
        public void Label40x20_ShowsNameBarcodeAndNumberOnly()
        {
            var pages = VirtualPrinter.Print(() => new TicketPrinter().PrintGift(Bear(), new Size(130, 65), (Dictionary<string, string>)null));

            string text = VirtualPrinter.Text(pages[0]);
            Assert.Contains("毛绒小熊", text);
            Assert.Contains("6901234567892", text);
            Assert.DoesNotContain("300", text);
            Assert.Equal(new[] { "6901234567892" }, VirtualPrinter.Codes(pages[0], BarcodeFormat.CODE_128));
        }

        [Fact]
        public void Label30x15_PrintsTwoCopies_AndDropsTheNumberRowWhenItDoesNotFit()
        {
            var pages = VirtualPrinter.Print(() =>
            {
                new TicketPrinter().PrintGift(Bear(), new Size(97, 48));
                var noMemCode = Bear();
                noMemCode.MemCode = null;
                new TicketPrinter().PrintGift(noMemCode, new Size(97, 40));
            }, 2);

            string text = VirtualPrinter.Text(pages[0]);
            Assert.Equal(2, CountOf(text, "毛绒小熊"));
            Assert.Equal(2, CountOf(text, "6901234567892"));
            Assert.Equal(2, CountOf(text, "彩票:300 助记码:MRXX"));
            Assert.Equal("6901234567892", VirtualPrinter.Codes(pages[0], BarcodeFormat.CODE_128).First());

            string small = VirtualPrinter.Text(pages[1]);
            Assert.Equal(2, CountOf(small, "彩票:300"));
            Assert.DoesNotContain("助记码", small);
            Assert.DoesNotContain("6901234567892", small);
        }

        [Fact]
        public void LabelWithProperties_KeepsTheBarcodeHeightInRange_OnATallOrAShortLabel()
        {
            var pages = VirtualPrinter.Print(() =>
            {
                new TicketPrinter().PrintGift(Bear(), new Size(130, 300), new Dictionary<string, string>());
                new TicketPrinter().PrintGift(Bear(), new Size(130, 40), new Dictionary<string, string> { { "售价", "￥39.90" }, { "彩票", "300" } });
            }, 2);

            Assert.InRange(VirtualPrinter.TallestBar(pages[0]), 254, 257);
            Assert.InRange(VirtualPrinter.TallestBar(pages[1]), 0, 20);
        }

        static int CountOf(string text, string part)
        {
            return (text.Length - text.Replace(part, "").Length) / part.Length;
        }

        [Fact]
        public void Settings_RoundTripThroughTheFile_AndDefaultWhereNothingIsStored()
        {
            var model = new PrintSettingModel { PrintStyleIndex = 1, Lottery = false, GoodsPrice = true, Doll = true };
            SettingHelper.SetSetting(model);
            string file = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "FuncSetting.ini");
            Assert.Contains("TELLEVAN.PrintEditor.PrintSettingModel=PrintStyleIndex|1;Lottery|False;GoodsPrice|True;", File.ReadAllText(file));

            typeof(SettingHelper).TypeInitializer.Invoke(null, null);
            var read = SettingHelper.GetSetting<PrintSettingModel>();
            Assert.NotSame(model, read);
            Assert.Equal(model.ToString(), read.ToString());
            Assert.Equal("Number|7", SettingHelper.GetSetting<UnstoredSetting>().ToString());

            // A line for a type that no longer exists is skipped; the rest still load.
            File.AppendAllText(file, "TELLEVAN.PrintEditor.RenamedSettingModel=Number|1" + System.Environment.NewLine);
            typeof(SettingHelper).TypeInitializer.Invoke(null, null);
            Assert.Equal(model.ToString(), SettingHelper.GetSetting<PrintSettingModel>().ToString());
        }

        public class UnstoredSetting : SettingModelBase
        {
            public int Number { get; set; } = 7;
        }
    }
}
