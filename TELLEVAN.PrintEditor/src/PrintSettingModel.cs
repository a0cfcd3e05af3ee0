namespace TELLEVAN.PrintEditor
{
    /// <summary>
    ///  打印设置
    /// </summary>
    public class PrintSettingModel : SettingModelBase
    {
        /// <summary>
        /// 选择开奖风格（0-左边中文，右边数字；1-左边英文，右边数字；3-其他语言）
        /// </summary>
        public int PrintStyleIndex { get; set; } = 2;

        /// <summary>
        /// 是否打印彩票
        /// </summary>
        public bool Lottery { get; set; } = true;

        /// <summary>
        /// 物品价格
        /// </summary>
        public bool GoodsPrice { get; set; }

        /// <summary>
        /// 彩票出币
        /// </summary>
        public bool Coin { get; set; }

        /// <summary>
        /// 彩票出金币
        /// </summary>
        public bool GoldCoin { get; set; }

        /// <summary>
        /// 彩票出分
        /// </summary>
        public bool Heapcent { get; set; }

        /// <summary>
        /// 彩票出代币
        /// </summary>
        public bool Doll { get; set; }
    }
}
