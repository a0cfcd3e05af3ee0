/*
 * Declares the contract through which a component is handed its bound data object.
 */
using System.Windows.Forms;

namespace TELLEVAN.PrintEditor
{
    //可绑定数据的组件接口
    public interface IDynamicItem
    {
        void SetData(object _data);
    }
}
