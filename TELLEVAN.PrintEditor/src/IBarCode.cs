using System;
using System.Drawing;

namespace TELLEVAN.PrintEditor
{
    public interface IBarCode
    {
        ///// <summary>
        ///// Unformatted contents of the barcode (Raw Data)
        ///// </summary>
        string RawData { get; }

        ///// <summary>
        ///// Formatted data string used to represent barcode
        ///// </summary>
        string EncodedData { get; }

        ///// <summary>
        ///// Type of barcode (Symbology)
        ///// </summary>
        string BarCodeType { get; }

        /// <summary>
        ///   Gets an image of the barcode symbol
        /// </summary>
        /// <returns>Image of the barcode</returns>
        Image GetBarCodeImage();
    }
}
