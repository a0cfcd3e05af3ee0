namespace Mall.AdminShell.Model
{
    /// <summary>
    /// 导导购卡模型
    /// </summary>
    public class ExportShoppingGuideModel
    {
        public string Name { get; set; }
        public string QRCode { get; set; }
    }
}
