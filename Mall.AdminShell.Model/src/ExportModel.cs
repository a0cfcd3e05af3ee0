using System.Collections.Generic;

namespace Mall.AdminShell.Model
{
    /// <summary>
    /// 导出CSV数据模型
    /// </summary>
    public class ExportModel
    {
        public List<ColumnsModelItem> Columns { get; set; }
        public List<List<string>> Rows { get; set; }
    }
    public class ColumnsModelItem
    {
        public string Title { get; set; }
    }

}
