/*
 * Sets the QR code's Data from FillData's value as text; the value must not be null.
 */
using System.Drawing.Drawing2D;
using ZXing;
using ZXing.QrCode;
namespace TELLEVAN.PrintEditor
{
    public class DynamicQRCodeItem : QRCodeItem, IDynamicItem
    {
        public void SetData(object _data)
        {
            this.Data = _data.ToString();
        }
   
    }
}
