/*
 * Sets the text Content from FillData's value, which must not be null.
 */
using System.Drawing.Drawing2D;
namespace TELLEVAN.PrintEditor
{
    public class DynamicTextItem:TextItem, IDynamicItem
    {
        public void SetData(object _data)
        {
            Content = _data.ToString();
        }   
    }
}
