using System.Collections.Generic;

namespace TELLEVAN.PrintEditor
{
    /// <summary>
    /// The kind of output a print parameter stands for.
    /// </summary>
    public enum PrintTypeOut
    {
        DQRCode,
        DText,

        /// <summary>
        /// 条形码
        /// </summary>
        Image
    }

    /// <summary>
    /// 打印类的接口
    /// </summary>
    public interface IPrint
    {
        /// <summary>
        /// 打印一串字符串
        /// </summary>
        /// <param name="content">打印内容</param>
        void PrintString(string content);

        /// <summary>
        /// 打印字符串，带字符参数
        /// </summary>
        /// <param name="param">打印的参数</param>
        void PrintStringHasParam(PrintParam param);

        /// <summary>
        /// 打印字符串，带字符参数
        /// </summary>
        /// <param name="param">打印的参数</param>
        void PrintStringHasParam(List<PrintParam> param);
    }
}
