namespace Mall.AdminShell.Model
{
    /// <summary>
    /// 导客显模型
    /// </summary>
    public class ExportMachineModel
    {
        public string Name { get; set; }
        public string QRCode { get; set; }
    }
}
