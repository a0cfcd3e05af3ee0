/*
 * Declares two parameterless delegates and an editor contract that receives a BaseItem and raises
 * a value-changed event.
 */
using System.Windows.Forms;
using System.Drawing.Design;

namespace TELLEVAN.PrintEditor
{
    public delegate void SelectItemChange();
    public delegate void SelectItemValueChanged();
    //属性编辑器接口
    public interface IItemEditor
    {
        void SetItem(BaseItem it);

        event SelectItemValueChanged OnItemValueChanged;
    }
}
