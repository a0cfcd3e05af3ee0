using System.Collections.Generic;
using System.Data;

namespace Mall.AdminShell.Model
{
    public class PrintMode
    {
        /// <summary>
        /// 模板名称
        /// </summary>
        public string FielName { get; set; }
        /// <summary>
        /// 大标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 小标题
        /// </summary>
        public List<string> SubTitle { get; set; }
        /// <summary>
        /// 标签尾部
        /// </summary>
        public List<string> BotTitle { get; set; }
        /// <summary>
        /// 打印数据
        /// </summary>
        public DataTable PrintDataTable { get; set; }
    }
}
