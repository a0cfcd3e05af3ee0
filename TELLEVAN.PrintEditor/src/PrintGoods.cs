namespace TELLEVAN.PrintEditor
{
    /// <summary>
    /// 打印物品
    /// </summary>
    public class PrintGoods
    {
        /// <summary>
        /// 物品名称
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// 物品号
        /// </summary>
        public string GoodsNo { get; set; }

        /// <summary>
        ///会员号
        /// </summary>
        public string MemCode { get; set; }

        /// <summary>
        /// 物品价值
        /// </summary>
        public string GoodsPrice { get; set; }

        /// <summary>
        /// 出币
        /// </summary>
        public int ExPrice1 { get; set; }

        /// <summary>
        /// 出金币
        /// </summary>
        public int ExPrice2 { get; set; }

        /// <summary>
        /// 出分
        /// </summary>
        public int ExPrice3 { get; set; }

        /// <summary>
        /// 出代币
        /// </summary>
        public int ExPrice4 { get; set; }

        /// <summary>
        /// 其他
        /// </summary>
        public int ExPrice5 { get; set; }

        /// <summary>
        /// 打印份数
        /// </summary>
        public int PrintAmount { get; set; }
    }
}
