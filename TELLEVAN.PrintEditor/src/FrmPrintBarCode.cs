/*
 * Shows a label-printing dialog for a list of goods and sends each item to a TicketPrinter as many
 * times as requested. The label style and the price boxes are loaded from PrintSettingModel when
 * the form is built, and are saved back through SettingHelper whenever the user changes them.
 * Printing is started either by the print button or right away in Load, when the caller has
 * already set PrintAmount on the first item. PrintGift picks a TicketPrinter overload by mode and,
 * for the 40x30 style, builds the label-to-value pairs from the checked boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELLEVAN.PrintEditor.Properties;
using TELLEVAN.PrintEditor.PrintBarCode;
using System.Drawing.Printing;
using System.Threading;

namespace TELLEVAN.PrintEditor
{
    public partial class FrmPrintBarCode : Form
    {
        /// <summary>
        /// Holds the six price check boxes, so that CheckBoxSelectShow can count them and enable or
        /// disable them as one group.
        /// </summary>
        List<CheckBox> cbList;

        //显示的商品列表
        public List<PrintGoods> LstGoods { get; set; }

        /// <summary>
        /// Loaded once, when the form is created. The same instance is changed and written back on
        /// every style or check box change.
        /// </summary>
        PrintSettingModel settingModel = SettingHelper.GetSetting<PrintSettingModel>();  //打印配置文件
        List<string> exNameList = new List<string>(); //外币转换的名称集，如积分 彩票 代币 金币

        public FrmPrintBarCode()
        {
            InitializeComponent();
            // PrintStyleIndex must be a valid index into the three combo items, or the indexer
            // throws.
            cmbPrintStyle.SelectedItem = cmbPrintStyle.Items[settingModel.PrintStyleIndex];

            cbShowPrice.Checked = settingModel.GoodsPrice;
            cbShowLottery.Checked = settingModel.Lottery;
            cbShowHeapcent.Checked = settingModel.Heapcent;
            cbShowCoin.Checked = settingModel.Coin;
            cbShowGoldCoin.Checked = settingModel.GoldCoin;
            cbShowDoll.Checked = settingModel.Doll;
            // The list is built after the saved states are applied. The handlers are attached only
            // at the end, so that setting these values here does not trigger a save.
            cbList = new List<CheckBox>() { cbShowPrice, cbShowLottery, cbShowHeapcent, cbShowCoin, cbShowGoldCoin, cbShowDoll };

            PrintStyleShow();
            CheckBoxSelectShow();

            // Attached after the selection was set, so building the form never saves the style
            // index back.
            cmbPrintStyle.SelectedIndexChanged += cmbPrintStyle_SelectedIndexChanged;
            cbList.ForEach(cb =>
            {
                cb.CheckedChanged += cbShow_CheckedChanged;
            });
        }

        /// <summary>
        /// this() runs first and loads the settings. The lists are assigned only after that, so the
        /// constructor body cannot see them yet.
        /// </summary>
        public FrmPrintBarCode(List<PrintGoods> printGoods, List<string> ExNameList) : this()
        {
            LstGoods = printGoods;
            exNameList = ExNameList;
        }

        /// <summary>
        /// 打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // A dialog asks for confirmation only above 99 copies. Answering No cancels the print
            // and leaves the dialog open.
            if (printCount.Value > 99 && MessageBox.Show(string.Format("每个商品将打印{0}张标签，请确认是否按此数量打印？", printCount.Value), "提醒", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // The same count is applied to every item, replacing any amount the caller passed in.
            LstGoods.ForEach(a => { a.PrintAmount = (int)printCount.Value; });
            Printing();
        }

        /// <summary>
        /// 根据商品信息打印商品标签
        /// </summary>
        private void Printing()
        {
            int printMode = 0;
            TicketPrinter printer = null;
            // A TicketPrinter is created only when at least one printer is installed. Otherwise
            // printer stays null and the message below is shown.
            if (PrinterSettings.InstalledPrinters.Count > 0) //打印机数量
            {
                printer = new TicketPrinter();
            }
            int width = 40;
            int height = 30;
            switch (cmbPrintStyle.SelectedIndex)
            {

                case 0:
                    printMode = 0;
                    break;
                case 1:
                    printMode = 1;
                    height = 20;
                    break;
                case 2:
                    printMode = 2;
                    width = 30;
                    height = 15;
                    break;
                default:
                    break;
            }

            // Label millimetres are scaled by 3.26 and truncated. For example, 40x30 gives 130x97,
            // 40x20 gives 130x65 and 30x15 gives 97x48.
            Size size = new Size((int)(width * 3.26), (int)(height * 3.26));

            if (printer != null)
            {
                foreach (var printGoods in LstGoods)
                {
                    // Each copy is a separate PrintGift call. A 50 ms pause follows every copy,
                    // including the last one.
                    for (int i = 0; i < printGoods.PrintAmount; i++)
                    {
                        if (printGoods != null)
                        {
                            PrintGift(printer, printGoods, size, printMode);
                        }

                        Thread.Sleep(50);

                    }
                }
                  // Setting DialogResult closes the form when it was shown with ShowDialog, and
                  // reports OK to the caller.
                  DialogResult = DialogResult.OK;  
            }
            else
            {
                MessageBox.Show("请连接打印机", "提示");
            }
        }


        /// <summary>
        /// 打印商品条码
        /// </summary>
        /// <param name="prn"></param>
        /// <param name="printGoods">商品</param>
        /// <param name="size"></param>
        /// <param name="printMode">打印模式 0 标签1格式1 1 标签2格式1 2 标签3格式1</param>
        public void PrintGift(TicketPrinter prn, PrintGoods printGoods, Size size, int printMode)
        {
            switch (printMode)
            {
                case 0://标签1格式1 
                    // Keys are the captions printed on the label. Values are the text shown after
                    // them.
                    Dictionary<string, string> goodsPrice = new Dictionary<string, string>();

                    // The sale price is added whenever its box is checked, even when the price is
                    // zero. Exchange prices below are added only when they are greater than zero.
                    if (cbShowPrice.Checked)
                    {
                        goodsPrice["售价"] = string.Format("￥{0}", printGoods.GoodsPrice);
                    }
                    if (printGoods.ExPrice1 > 0 && cbShowHeapcent.Checked)
                    {
                        // An exNameList entry is used whenever the list holds it. Otherwise the fixed
                        // name is used. If two names are equal they share one key, and the later
                        // price replaces the earlier one.
                        goodsPrice[exNameList.Count > 0 ? exNameList[0] : "积分"] = printGoods.ExPrice1.ToString();
                    }
                    if (printGoods.ExPrice2 > 0 && cbShowLottery.Checked)
                    {
                        goodsPrice[exNameList.Count > 1 ? exNameList[1] : "彩票"] = printGoods.ExPrice2.ToString();
                    }
                    if (printGoods.ExPrice3 > 0 && cbShowCoin.Checked)
                    {
                        goodsPrice[exNameList.Count > 2 ? exNameList[2] : "代币"] = printGoods.ExPrice3.ToString();
                    }
                    if (printGoods.ExPrice4 > 0 && cbShowGoldCoin.Checked)
                    {
                        goodsPrice[exNameList.Count > 3 ? exNameList[3] : "金币"] = printGoods.ExPrice4.ToString();
                    }
                    if (printGoods.ExPrice5 > 0 && cbShowDoll.Checked)
                    {
                        goodsPrice[exNameList.Count > 4 ? exNameList[4] : "娃娃"] = printGoods.ExPrice5.ToString();
                    }

                    prn.PrintGift(printGoods, size, goodsPrice);
                    break;
                case 1://标签2格式1
                    // The cast to Dictionary picks the dictionary overload with no price entries.
                    // Mode 2 calls the overload without a dictionary.
                    prn.PrintGift(printGoods, size, (Dictionary<string, string>)null);
                    break;
                case 2://标签3格式1
                    prn.PrintGift(printGoods, size);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPrintBarCode_Load(object sender, EventArgs e)
        {
            this.Focus();
            // When the caller preset PrintAmount above zero, the dialog prints at once and closes,
            // so the user never interacts with it.
            var firstGoods = LstGoods == null ? null : LstGoods.FirstOrDefault();
            if (firstGoods != null && firstGoods.PrintAmount > 0)//第一种方式 调用
            {
                Printing();
                Close();
            }
        }


        /// <summary>
        /// 切换打印样式
        /// </summary>
        private void cmbPrintStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrintStyleShow();

            // The new index is saved right away, so the next form instance opens with the same
            // style.
            settingModel.PrintStyleIndex = cmbPrintStyle.SelectedIndex;
            SettingHelper.SetSetting<PrintSettingModel>(settingModel);
        }
        /// <summary>
        /// 打印样式预览
        /// </summary>
        private void PrintStyleShow()
        {
            switch (cmbPrintStyle.SelectedIndex)
            {
                case 0:
                    picStyle.Padding = new Padding(0, 0, 0, 0);
                    picStyle.Image = Resources.printlabel1;
                    labelSummary.Text = "说明：\n\n1，显示商品名称，编码，售价、兑换价\n\n2，标签纸规格：宽度*高度=40*30mm";
                    break;
                case 1:
                    // Styles 1 and 2 move the preview image down by 16 pixels of padding. Style 0
                    // uses none.
                    picStyle.Padding = new Padding(0, 16, 0, 0);
                    picStyle.Image = Resources.printlabel2;
                    labelSummary.Text = "说明：\n\n1，显示商品名称，编码\n\n2，标签纸规格：宽度*高度=40*20mm";
                    break;
                case 2:
                    picStyle.Padding = new Padding(0, 16, 0, 0);
                    picStyle.Image = Resources.printlabel3;
                    labelSummary.Text = "说明：\n\n1，显示商品名称，编码\n\n2，标签纸规格：宽度*高度=35*15mm";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 查看打印说明
        /// </summary>
        private void labGuide_Click(object sender, EventArgs e)
        {
            var printGuide = new TELLEVAN.PrintEditor.PrintBarCode.PrintGuide();
            printGuide.TopMost = true;
            printGuide.ShowDialog();
        }

        #region 选择显示控制


        private void cbShow_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxSelectShow();
            // All six flags are written and saved on any single change, so the stored settings
            // always match the boxes.
            settingModel.GoodsPrice = cbShowPrice.Checked;
            settingModel.Lottery = cbShowLottery.Checked;
            settingModel.Heapcent = cbShowHeapcent.Checked;
            settingModel.Coin = cbShowCoin.Checked;
            settingModel.GoldCoin = cbShowGoldCoin.Checked;
            settingModel.Doll = cbShowDoll.Checked;
            SettingHelper.SetSetting<PrintSettingModel>(settingModel);
        }

        /// <summary>
        /// 判断选中状态
        /// </summary>
        private void CheckBoxSelectShow()
        {
            // Once three boxes are checked, only the unchecked ones are disabled, so a checked box
            // can still be cleared. For example, with three checked the other three turn grey;
            // clearing one brings the count to two and enables them all.
            if (cbList.Count(a => a.Checked) >= 3)
            {
                cbList.Where(a => a.Checked == false).ToList().ForEach(a => { a.Enabled = false; });
            }
            else
            {
                cbList.Where(a => a.Checked == false).ToList().ForEach(a => { a.Enabled = true; });
            }
            // The tip is refreshed from the live count after every change.
            lbShowTip.Text = string.Format("({0}/5) 限选3项", cbList.Count(a => a.Checked));
        }
        #endregion
    }
}
