/*
 * Holds one print layout: its items, its size and its Flip, a quarter-turn count from 0 to 3.
 * Saves and loads the layout as a C element whose children are item elements tagged with their
 * type name. Items are drawn in list order, so later ones lie on top, and hit-tested from the end,
 * so the topmost is found first. FillData pushes bound values, looked up by item Name, into items
 * that implement IDynamicItem. AddItem and FromXML set each item's Perent to this canvas, which
 * Rec and MoveBy need.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;

namespace TELLEVAN.PrintEditor
{

    public class Canvas
    {
         
        public static string DefaultXml = Properties.Resources.defalutxml;
        
        public int Flip { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public float MMToPix = 3.94f;
        public event GetDynamicData OnGetDynamicData;
        private List<BaseItem> AllItems;
        public Canvas()
        {
            AllItems = new List<BaseItem>();
        }
        /// <summary>
        /// Replaces the current items. For f, Y or 1 through 3 set Flip, while N, 0 or any other
        /// text gives 0; ToXml writes the number. Each child's t attribute names its type without
        /// an assembly, so Type.GetType finds it only in this assembly or the core library. Loading
        /// stops at the first child whose type can't be found or isn't a BaseItem, and keeps the
        /// items added before it.
        /// </summary>
        public void FromXML(XmlNode xml)
        {
            try
            {
                AllItems.Clear();
                Width = int.Parse(xml.Attributes["w"].Value);
                Height = int.Parse(xml.Attributes["h"].Value);
                string f = xml.Attributes["f"].Value;
                switch (f)
                {
                    case "Y":
                    case "1":
                        Flip = 1;
                        break;
                    case "2":
                        Flip = 2;
                        break;
                    case "3":
                        Flip = 3;
                        break;
                    case "N":
                    case "0":
                    default:
                        Flip = 0;
                        break;
                }
                for (int i = 0; i < xml.ChildNodes.Count; i++)
                {
                    System.Type itemType = System.Type.GetType(xml.ChildNodes[i].Attributes["t"].Value);
                    if (itemType == null || !typeof(BaseItem).IsAssignableFrom(itemType))
                        return;
                    BaseItem b = System.Activator.CreateInstance(itemType) as BaseItem;
                    b.Perent = this;
                    b.FromXml(xml.ChildNodes[i]);
                    AddItem(b);

                }
            }
            catch
            {
                // A broken layout reaches the caller instead of leaving the canvas half loaded in silence.
                throw;
            }
        }
        public bool isBlack
        {
            get
            {
                return AllItems.Count == 0;
            }
        }
        public string ToXmlString()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node = this.ToXml(doc);
            doc.AppendChild(node);
            return doc.OuterXml;
        }

        /// <summary>
        /// Expects the C element to be the document's first node, as ToXmlString writes it, with no
        /// declaration in front.
        /// </summary>
        public void FromXmlString(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml.Trim());
            this.FromXML(doc.FirstChild);
        }

        public virtual XmlNode ToXml(XmlDocument doc)
        {
            XmlNode node = doc.CreateNode(XmlNodeType.Element, "C", "");

            XmlAttribute attrW = doc.CreateAttribute("w");
            XmlAttribute attrH = doc.CreateAttribute("h");
            XmlAttribute attrF = doc.CreateAttribute("f");
            attrW.Value = Width.ToString();
            attrF.Value = Flip.ToString();
            node.Attributes.Append(attrW);
            node.Attributes.Append(attrF);
            attrH.Value = Height.ToString();
            node.Attributes.Append(attrH);
            for (int i = 0; i < AllItems.Count; i++)
            {
                XmlNode itmnode = AllItems[i].ToXml(doc);
                if (itmnode != null)
                {

                    XmlAttribute it = doc.CreateAttribute("t");
                    it.Value = AllItems[i].GetType().FullName;
                    itmnode.Attributes.Append(it);
                    node.AppendChild(itmnode);
                }
            }
            return node;
        }
        /// <summary>
        /// Walks from the end, so that when items overlap the one drawn last, on top, wins. Returns
        /// null when no item's Rec contains the screen point.
        /// </summary>
        public BaseItem FindItemInPos(int X, int Y)
        {
            for (int i = AllItems.Count - 1; i > -1; i--)
            {
                BaseItem bi = AllItems[i];
                if (bi.Rec.Contains(X, Y))
                {
                    return bi;
                }
            }
            return null;
        }
        /// <summary>
        /// Rotates the Graphics so items can draw in their own coordinates. Each TranslateTransform
        /// applies before the rotation, so with Flip 1 a point (x, y) lands at (h - y, x), the same
        /// mapping BaseItem.Rec uses. The transform stays in place, so later drawing on g, such as
        /// the selection frame, also uses item coordinates.
        /// </summary>
        public virtual void Draw(System.Drawing.Graphics g,bool real)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            float w = this.Width;
            float h = this.Height;
            g.TranslateTransform(0, 0);
            switch (Flip)
            {
                case 1:
                    g.RotateTransform(90);
                    g.TranslateTransform(0, -h);
                    break;
                case 2:
                    g.RotateTransform(180);
                    g.TranslateTransform(-w, -h);
                    break;
                case 3:
                    g.RotateTransform(270);
                    g.TranslateTransform(-w, 0);
                    break;
                default:
                    break;
            }
            foreach (BaseItem bs in AllItems)
            {
                bs.Draw(g);
            }
        }
        /// <summary>
        /// Returns the live list, so changes to it change the canvas.
        /// </summary>
        public virtual List<BaseItem> GetAllItem()
        {
            return AllItems;
        }
        /// <summary>
        /// Changes no item when no OnGetDynamicData handler is attached.
        /// </summary>
        public virtual void FillData(object bindobj)
        {
            foreach (BaseItem bs in AllItems)
            {
                if (bs is IDynamicItem && OnGetDynamicData!=null)
                {
                    (bs as IDynamicItem).SetData( OnGetDynamicData(bs.Name, bindobj));
                }
            }
        }
        /// <summary>
        /// Uses the given delegate instead of the event; fun must not be null when a dynamic item
        /// is present.
        /// </summary>
        public virtual void FillData(GetDynamicData fun, object bindobj)
        {
            foreach (BaseItem bs in AllItems)
            {
                if (bs is IDynamicItem)
                {
                   
                    (bs as IDynamicItem).SetData(fun(bs.Name, bindobj));
                }            
               
            }
        }
        /// <summary>
        /// Sets Perent first so the item can compute Rec. The item goes last in the list, so it
        /// draws on top.
        /// </summary>
        public virtual void AddItem(BaseItem item)
        {
            item.Perent = this;
            AllItems.Add(item);
            
        }
        public virtual void RemoveItem(BaseItem item)
        {
            AllItems.Remove(item);
           
        }
        /// <summary>
        /// Moves the item one step toward the end of the list, so it draws above its neighbour; [A,
        /// B, C] with A gives [B, A, C]. A null item, one not in the list or the last item is left
        /// alone.
        /// </summary>
        public void MoveUp(BaseItem item)
        {
            if (item == null)
                return;
            int index = this.AllItems.IndexOf(item);
            if (index == -1)
                return;
            if (index == AllItems.Count - 1)
                return;
            AllItems.RemoveAt(index);
            AllItems.Insert(index + 1, item);

        }
        /// <summary>
        /// Mirror of MoveUp, moving one step toward the start; the first item stays put.
        /// </summary>
        public void MoveDown(BaseItem item)
        {
            if (item == null)
                return;
            int index = AllItems.IndexOf(item);
            if (index == -1)
                return;
            if (index == 0)
                return;
            AllItems.RemoveAt(index);
            AllItems.Insert(index - 1, item);
        }
    }
}
