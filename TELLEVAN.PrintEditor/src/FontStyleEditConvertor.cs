using System;
using System.ComponentModel;
using System.Drawing;

namespace TELLEVAN.PrintEditor
{
    /// <summary>
    /// 字体样式下拉：列出 TextItem.Draw 可解析的 FontStyle 名称
    /// </summary>
    public class FontStyleEditConvertor : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(Enum.GetNames(typeof(FontStyle)));
        }
    }
}
