namespace Mall.AdminShell.Model
{
    public class LotteryReprintModel
    {
        /// <summary>
        /// 会员卡号
        /// </summary>
        public string LgCode
        {
            get;
            set;
        }
        /// <summary>
        /// 补打时间
        /// </summary>
        public string LogTime
        {
            get;
            set;
        }
        /// <summary>
        ///已补打票数
        /// </summary>
        public int LotteryCount
        {
            get;
            set;
        }
        /// <summary>
        /// 打印功能文件名
        /// </summary>
        public string TempNum
        {
            get;
            set;
        }
        /// <summary>
        /// 操作员
        /// </summary>
        public string OperaterEmp
        {
            get;
            set;
        }
    }
}
