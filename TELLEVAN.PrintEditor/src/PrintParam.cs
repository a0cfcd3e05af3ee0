/*
 * Holds the options for one print job (a logo flag, a font and the text) and can copy itself
 * through ICloneable.
 */
using System;
using System.Drawing;

namespace TELLEVAN.PrintEditor
{
    public class PrintParam : ICloneable
    {
        /// <summary>
        /// Defaults to true, so a new instance prints the logo unless it is cleared.
        /// </summary>
        private bool _IsHasLogo = true;
        public bool IsHasLogo
        {
            get { return _IsHasLogo; }
            set { _IsHasLogo = value; }
        }

        public Font PrintFont { get; set; }

        public string Content { get; set; }

        public object Clone()
        {
            PrintParam _clonParam = new PrintParam();
            _clonParam.IsHasLogo = this.IsHasLogo;
            // Copies only the reference, so the clone and the source share one Font object, and
            // disposing it affects both.
            _clonParam.PrintFont = this.PrintFont;
            _clonParam.Content = this.Content;

            return _clonParam;
        }
    }
}
