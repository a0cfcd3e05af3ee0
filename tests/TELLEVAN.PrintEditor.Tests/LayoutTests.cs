using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace TELLEVAN.PrintEditor.Tests
{
    public class LayoutTests
    {
        static readonly string[] CouponNames = { "优惠券名称", "促销名称", "优惠内容", "商品", "有效期", "优惠券编号", "序号", "批号", "打印时间", "备注" };

        static Bitmap Filled(Color color, int width, int height)
        {
            var bmp = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bmp)) g.Clear(color);
            return bmp;
        }

        [Fact]
        public void Canvas_RoundTripsTheSheetAndEveryItemKind()
        {
            var canvas = new Canvas();
            canvas.FromXmlString("<C w=\"200\" h=\"100\" f=\"3\"><I x=\"5\" y=\"6\" w=\"20\" h=\"30\" n=\"图\" t=\"TELLEVAN.PrintEditor.DynamicImageItem\" /></C>");
            canvas.AddItem(new TextItem { X = 1, Y = 2, Width = 80, Content = "静态\r\n文本", FontName = "DejaVu Sans", Style = "Bold", Size = 12 });
            var photo = new Bitmap(20, 20);
            foreach (int i in Enumerable.Range(0, 400))
                photo.SetPixel(i % 20, i / 20, Color.FromArgb(i % 20 * 12, i / 20 * 12, 100));
            canvas.AddItem(new ImageItem { X = 40, Y = 3, Width = 10, Height = 10, Img = photo });
            canvas.AddItem(new QRCodeItem { X = 60, Width = 40, Data = "QR-1", PresantNum = 2 });
            canvas.AddItem(new DynamicTextItem { Name = "名称", Content = "x" });
            canvas.AddItem(new DynamicQRCodeItem { Name = "编号", Data = "QR-2" });
            string xml = canvas.ToXmlString();

            var read = new Canvas();
            read.FromXmlString(xml);

            // The image's bytes may differ on saving again: its pixels, 400 colours, are compared below.
            Func<string, string> withoutImage = x => Regex.Replace(x, @"<!\[CDATA\[.*?\]\]>", "");
            Assert.Equal(withoutImage(xml), withoutImage(read.ToXmlString()));
            Assert.Equal(3, read.Flip);
            Assert.Equal(new[] { "DynamicImageItem", "TextItem", "ImageItem", "QRCodeItem", "DynamicTextItem", "DynamicQRCodeItem" },
                read.GetAllItem().Select(i => i.GetType().Name));
            var img = (Bitmap)((ImageItem)read.GetAllItem()[2]).Img;
            Assert.All(Enumerable.Range(0, 400), i => Assert.Equal(photo.GetPixel(i % 20, i / 20).ToArgb(), img.GetPixel(i % 20, i / 20).ToArgb()));
        }

        [Fact]
        public void DefaultXml_LoadsTheCoupon_AndFillDataFillsEachDynamicItemByName()
        {
            var canvas = new Canvas();
            canvas.FromXmlString(Canvas.DefaultXml);
            var items = canvas.GetAllItem();
            Assert.Equal(CouponNames.OrderBy(n => n), items.Select(i => i.Name).OrderBy(n => n));
            Assert.Equal("优惠券编号", items.OfType<DynamicQRCodeItem>().Single().Name);

            canvas.FillData("x");
            Assert.All(items.OfType<DynamicTextItem>(), i => Assert.Equal(i.Name, i.Content));

            canvas.OnGetDynamicData += (name, data) => name + "=" + data;
            canvas.FillData("x");
            Assert.All(items.OfType<DynamicTextItem>(), i => Assert.Equal(i.Name + "=x", i.Content));
            Assert.Equal("优惠券编号=x", items.OfType<DynamicQRCodeItem>().Single().Data);

            canvas.FillData((name, data) => data, "y");
            Assert.All(items.OfType<DynamicTextItem>(), i => Assert.Equal("y", i.Content));
        }

        [Fact]
        public void Canvas_FindsTheTopmostItem_AndMovesCopiesAndRemovesItems()
        {
            var canvas = new Canvas { Width = 200, Height = 100 };
            var below = new ImageItem { X = 0, Y = 0, Width = 50, Height = 50 };
            var above = new QRCodeItem { X = 20, Y = 20, Width = 50, Data = "A" };
            canvas.AddItem(below);
            canvas.AddItem(above);
            Assert.Same(above, canvas.FindItemInPos(30, 30));
            Assert.Same(below, canvas.FindItemInPos(10, 10));
            Assert.Null(canvas.FindItemInPos(150, 90));

            canvas.MoveDown(above);
            Assert.Same(below, canvas.FindItemInPos(30, 30));
            canvas.MoveDown(above);
            canvas.MoveUp(above);
            canvas.MoveUp(above);
            Assert.Equal(new BaseItem[] { below, above }, canvas.GetAllItem());

            var copy = (QRCodeItem)above.Copy();
            Assert.Equal(new object[] { 20, 20, 50, 50, "A" }, new object[] { copy.X, copy.Y, copy.Width, copy.Height, copy.Data });
            canvas.RemoveItem(above);
            Assert.Same(below, canvas.FindItemInPos(30, 30));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void Canvas_DrawsEachItemInsideItsRec_UnderEveryFlip(int flip)
        {
            var canvas = new Canvas();
            canvas.FromXmlString("<C w=\"200\" h=\"100\" f=\"" + flip + "\"><I x=\"120\" y=\"50\" w=\"20\" h=\"30\" n=\"图\" t=\"TELLEVAN.PrintEditor.DynamicImageItem\" /></C>");
            var image = new ImageItem { X = 10, Y = 20, Width = 30, Height = 40, Img = Filled(Color.Red, 30, 40) };
            canvas.AddItem(image);
            canvas.FillData((name, data) => data, Filled(Color.Blue, 20, 30));

            using (var sheet = Filled(Color.White, 200, 200))
            {
                using (var g = Graphics.FromImage(sheet)) canvas.Draw(g, true);
                Assert.Equal(image.Rec, Bounds(sheet, c => c.R > 200 && c.G < 50 && c.B < 50));
                Assert.Equal(canvas.GetAllItem()[0].Rec, Bounds(sheet, c => c.B > 200 && c.R < 50 && c.G < 50));
            }
        }

        static Rectangle Bounds(Bitmap bmp, Func<Color, bool> match)
        {
            var points = (from x in Enumerable.Range(0, bmp.Width) from y in Enumerable.Range(0, bmp.Height) where match(bmp.GetPixel(x, y)) select new Point(x, y)).ToList();
            int left = points.Min(p => p.X), top = points.Min(p => p.Y);
            return new Rectangle(left, top, points.Max(p => p.X) - left + 1, points.Max(p => p.Y) - top + 1);
        }

        static CanvasControl Editor(int flip, out ImageItem item)
        {
            var paper = new Paper { Size = new Size(300, 300) };
            var control = paper.CanvasColtrol;
            control.Canvas.Width = 200;
            control.Canvas.Height = 100;
            control.Canvas.Flip = flip;
            item = new ImageItem { X = 10, Y = 20, Width = 30, Height = 40 };
            control.Canvas.AddItem(item);
            return control;
        }

        static void Raise(Control control, string handler, EventArgs args)
        {
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        static void Mouse(Control control, string handler, int x, int y)
        {
            Raise(control, handler, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void CanvasControl_PressSelectsAndDragMovesTheItemWithThePointer_UnderEveryFlip(int flip)
        {
            ImageItem item;
            var control = Editor(flip, out item);
            int selects = 0, changes = 0;
            control.OnSelectChanged += () => selects++;
            control.OnItemValueChanged += () => changes++;
            var rec = item.Rec;

            Mouse(control, "OnMouseDown", rec.X + 2, rec.Y + 2);
            Mouse(control, "OnMouseMove", rec.X + 4, rec.Y + 3);
            Mouse(control, "OnMouseMove", rec.X + 7, rec.Y + 5);
            Mouse(control, "OnMouseUp", rec.X + 7, rec.Y + 5);

            Assert.Same(item, control.SelectedItem);
            Assert.Equal(1, selects);
            Assert.Equal(2, changes);
            Assert.Equal(new Rectangle(rec.X + 5, rec.Y + 3, rec.Width, rec.Height), item.Rec);
        }

        [Fact]
        public void CanvasControl_ArrowsMoveByOne_CtrlCCopiesBelow_DeleteRemoves_ReadOnlyIgnoresTheMouse()
        {
            ImageItem item;
            var control = Editor(0, out item);
            Mouse(control, "OnMouseDown", 15, 25);
            Mouse(control, "OnMouseUp", 15, 25);
            foreach (var key in new[] { Keys.Right, Keys.Right, Keys.Down, Keys.Left, Keys.Up, Keys.Up })
            {
                var args = new PreviewKeyDownEventArgs(key);
                Raise(control, "OnPreviewKeyDown", args);
                Assert.True(args.IsInputKey);
            }
            Assert.Equal(new Point(11, 19), new Point(item.X, item.Y));

            Raise(control, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.C | Keys.Control));
            var copy = control.SelectedItem;
            Assert.Equal(new Rectangle(11, 29, 30, 40), copy.Rec);
            Assert.Equal(new BaseItem[] { item, copy }, control.Canvas.GetAllItem());

            Raise(control, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Delete));
            Assert.Null(control.SelectedItem);
            Assert.Equal(new BaseItem[] { item }, control.Canvas.GetAllItem());

            control.ReadOnly = true;
            Mouse(control, "OnMouseDown", 15, 25);
            Assert.Null(control.SelectedItem);
        }

        [Fact]
        public void TextItem_WrapsAtWidthAndLineBreaks_AndSetsHeightFromTheRows()
        {
            using (var bmp = new Bitmap(400, 400))
            using (var g = Graphics.FromImage(bmp))
            {
                var item = new TextItem { Size = 9, Width = 400, Content = "一二\r\n三" };
                item.Draw(g);
                Assert.Equal(32, item.Height);

                var font = new Font(item.FontName, item.Size);
                item.Width = (int)g.MeasureString("一二三四", font).Width + 1;
                item.Content = "一二三四五六七八";
                item.Draw(g);
                Assert.Equal(32, item.Height);

                item.LineHeight = 5;
                item.Draw(g);
                Assert.Equal(5 + (int)g.MeasureString("测试文字", font).Height, item.Height);
            }
        }

        [Fact]
        public void TextItem_OffersTheInstalledFontsAndTheStylesThatDrawParses()
        {
            var item = new TextItem();
            var properties = TypeDescriptor.GetProperties(item);
            var fonts = properties["FontName"].Converter.GetStandardValues().Cast<string>().ToList();
            var styles = properties["Style"].Converter.GetStandardValues().Cast<string>().ToList();

            using (var installed = new InstalledFontCollection())
                Assert.Equal(installed.Families.Select(f => f.Name), fonts);
            Assert.Contains("Bold", styles);
            using (var bmp = new Bitmap(100, 100))
            using (var g = Graphics.FromImage(bmp))
                foreach (var style in styles)
                {
                    item.FontName = fonts[0];
                    item.Style = style;
                    item.Draw(g);
                }
        }
    }
}
