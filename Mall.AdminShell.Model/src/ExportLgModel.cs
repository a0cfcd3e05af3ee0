namespace Mall.AdminShell.Model
{
    /// <summary>
    /// 导会员模型
    /// </summary>
    public class ExportLgModel
    {
        //会员卡号
        public string LgCode { get; set; }
        //等级
        public string LgLevel { get; set; }
        //会员姓名
        public string LgName { get; set; }
        //会员密码
        public string LgPwd { get; set; }
        //会员生日
        public string LgBirthday { get; set; }
        //住址
        public string LgAddress { get; set; }
        //性别
        public string LgSex { get; set; }
        //身份证号
        public string LgIDCard { get; set; }
        //手机号
        public string LgPhone { get; set; }
        //预付款
        public string LgPrepaid { get; set; }
        //银币数
        public string CoinNumber { get; set; }
        //金币数
        public string GoldCoin { get; set; }
        //票数
        public string Lottery { get; set; }
        //热币
        public string Heapcent { get; set; }
        //错误信息
        public string ErrInfo { get; set; }
        //验证
        public string LgVerify { get; set; }
    }
}
