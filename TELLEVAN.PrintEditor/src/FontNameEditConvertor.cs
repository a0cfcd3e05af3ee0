using System.ComponentModel;
using System.Drawing.Text;
using System.Linq;

namespace TELLEVAN.PrintEditor
{
    /// <summary>
    /// 字体名称下拉：属性表中列出本机已安装的字体
    /// </summary>
    public class FontNameEditConvertor : StringConverter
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
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                return new StandardValuesCollection(fonts.Families.Select(a => a.Name).ToArray());
            }
        }
    }
}
