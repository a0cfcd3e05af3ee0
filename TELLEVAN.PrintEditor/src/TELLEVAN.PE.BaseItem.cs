/*
 * Base for printable items on a Canvas. It keeps position and size in unrotated item coordinates,
 * maps them to screen space for the parent's Flip, and saves and loads them as an XML element.
 * Canvas.AddItem or FromXML sets Perent, which Rec and MoveBy need before they are used.
 * Subclasses override Draw, ToXml and FromXml and call the base versions so the shared attributes
 * stay in step. Copy rebuilds an item from its own XML.
 */
using System;
using System.Xml;

namespace TELLEVAN.PrintEditor
{
    [Serializable]
    public class BaseItem
    {
        protected int _Width = 100;
        protected int _Height = 100;

        private string _Name;
        private int _Presant;
        private Canvas _Perent;
        private int _X = 0;
        private int _Y = 0;

        public virtual void Draw(System.Drawing.Graphics g){

        }
        public string Name 
        {
            set { _Name = value; }
            get { return _Name; }
        }
        public int Presant
        {
            set { _Presant = value; }
            get { return _Presant; }
        }
        /// <summary>
        /// Gives the item's rectangle on screen after the canvas's quarter-turn Flip, for hit
        /// testing, and matches the transform Canvas.Draw applies. Example: a canvas 200 by 100 and
        /// an item at X=10, Y=20, 30 wide and 40 high, with Flip 1, give left 100-20-40=40, top 10,
        /// width 40 and height 30, so width and height swap on odd flips.
        /// </summary>
        public System.Drawing.Rectangle Rec
        {
            get
            {
                switch (_Perent.Flip)
                {
                    case 1:
                        return new System.Drawing.Rectangle(Perent.Height - Y - Height, X, Height, Width);
                    case 2:
                        return new System.Drawing.Rectangle(Perent.Width - (X + Width), Perent.Height - Y - Height, Width, Height);
                    case 3:
                        return new System.Drawing.Rectangle(Y, Perent.Width - X - Width, Height, Width);
                    case 0:
                    default:
                        return new System.Drawing.Rectangle(X, Y, Width, Height);
                }
            }
        }
        /// <summary>
        /// Rectangle in item coordinates, for drawing on a Graphics that Canvas.Draw has already
        /// rotated.
        /// </summary>
        public System.Drawing.Rectangle RecPaint
        {
            get 
            {
                return new System.Drawing.Rectangle(X, Y, Width, Height);
            }
        }
        public Canvas Perent
        {
            set
            {
                _Perent = value;
            }
            get
            {
                return _Perent;
            }
        }

        
        public virtual int Width
        {
            set { _Width = value; }
            get { return _Width; }
        }
        public virtual int Height
        {
            set { _Height = value; }
            get { return _Height; }
        }
        public virtual int X
        {
            set { _X = value; }
            get { return _X; }
        }
        public virtual int Y
        {
            set 
            {
                _Y = value;
            }
            get 
            {
                return _Y;
            }
        }

        /// <summary>
        /// Applies a screen-space drag delta by inverting the Rec mapping, so the item follows the
        /// pointer. With Flip 1, dragging 5 right (ix=5, iy=0) lowers Y by 5, which moves Rec's
        /// left edge right by 5. Writes the fields directly, so overrides of the X and Y setters
        /// are not called.
        /// </summary>
        public void MoveBy(int ix, int iy)
        {
            switch (_Perent.Flip)
            {
                case 1:
                    this._X += iy;
                    _Y -= ix;
                    break;
                case 2:
                    this._X -= ix;
                    this._Y -= iy;
                    break;
                case 3:
                    this._X -= iy;
                    this._Y += ix;
                    break;
                case 0:
                default:
                    this._X += ix;
                    this._Y += iy;
                    break;
            }
        }
        public virtual XmlNode ToXml(XmlDocument doc)
	    {
		    XmlNode node = doc.CreateNode(XmlNodeType.Element, "I", "");

		    XmlAttribute attrX = doc.CreateAttribute("x");
		    XmlAttribute attrY = doc.CreateAttribute("y");
		    XmlAttribute attrW = doc.CreateAttribute("w");
		    XmlAttribute attrH = doc.CreateAttribute("h");
		    XmlAttribute attrR = doc.CreateAttribute("r");
		    XmlAttribute attrN = doc.CreateAttribute("n");

		    attrX.Value = this.X.ToString();
		    attrY.Value = this.Y.ToString();
		    attrW.Value = this.Width.ToString();
		    attrH.Value = this.Height.ToString();
		    attrR.Value = this.Presant.ToString();
		    attrN.Value = this.Name;

		    node.Attributes.Append(attrX);
		    node.Attributes.Append(attrY);
		    node.Attributes.Append(attrW);
		    node.Attributes.Append(attrH);
		    node.Attributes.Append(attrR);
		    node.Attributes.Append(attrN);
		    return node;
	    }
	    /// <summary>
	    /// Copies through XML: a new instance of the same type comes from its parameterless
	    /// constructor, then FromXml loads it. The copy has no Perent until it is added to a
	    /// canvas.
	    /// </summary>
	    public BaseItem Copy()
	    {
		    XmlDocument doc = new XmlDocument();
		    XmlNode node=this.ToXml(doc);
            System.Reflection.Assembly asmb = this.GetType().Assembly;
            BaseItem itm= asmb.CreateInstance(this.GetType().FullName) as BaseItem;
		    itm.FromXml(node);
		    return itm;
	    }

	    /// <summary>
	    /// Reads the attributes in order. A missing or non-numeric one ends reading there without
	    /// error and leaves the later properties as they were.
	    /// </summary>
	    public virtual void FromXml(XmlNode node)
	    {
		    try
		    {
			    X = int.Parse(node.Attributes["x"].Value);
			    Y = int.Parse(node.Attributes["y"].Value);
			    Width = int.Parse(node.Attributes["w"].Value);
			    Height = int.Parse(node.Attributes["h"].Value);
                Name = node.Attributes["n"].Value;
		    }
		    catch{}

	    }
    }
}
