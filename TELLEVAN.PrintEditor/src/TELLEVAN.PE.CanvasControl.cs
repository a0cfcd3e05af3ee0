/*
 * Windows Forms control that shows a Canvas and lets the user select, drag, nudge, delete and copy
 * its items. Mouse down hit-tests through Canvas.FindItemInPos and starts a drag, mouse move
 * passes each pointer delta to BaseItem.MoveBy, and mouse up ends the drag. A change of selection
 * raises OnSelectChanged and a change of position raises OnItemValueChanged. While ReadOnly is
 * set, mouse and key editing is ignored but the canvas still paints.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace TELLEVAN.PrintEditor
{
    public class CanvasControl:Control
    {
        /// <summary>
        /// Public and replaceable; the control draws and edits whichever Canvas it holds.
        /// </summary>
        public Canvas Canvas;
        private bool _ReadOnly;
        private BaseItem _SelectedItem = null;
        /// <summary>
        /// True from a mouse down on an item until mouse up; removing and copying wait until it
        /// ends.
        /// </summary>
        private bool Drag = false;
        /// <summary>
        /// Last pointer position applied to the dragged item, so each move adds only the change
        /// since then.
        /// </summary>
        private int StartDragX = 0;
        private int StartDragY = 0;
         
        public CanvasControl() : base()
        {
            InitializeComponent();
            this.Canvas=new Canvas();
        }

        /// <summary>
        /// Selects the topmost item under a screen point, or clears the selection when no item is
        /// hit. OnSelectChanged fires only when the selected item changes, but the control repaints
        /// either way.
        /// </summary>
        public BaseItem SelectItemByXY(int X, int Y)
        {
            BaseItem hitItem = Canvas.FindItemInPos(X, Y);
            if (hitItem != _SelectedItem)
            {
                _SelectedItem = hitItem;
                if (OnSelectChanged != null)
                {
                    OnSelectChanged();
                }
            }
            this.ReDraw();
            return _SelectedItem;
        }
        public bool ReadOnly
        {
            set {
                _ReadOnly = value;
            }
            get
            {
                return _ReadOnly;
            }
        }

        /// <summary>
        /// The selection frame uses RecPaint, in item coordinates, because Canvas.Draw leaves its
        /// rotation on the Graphics.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.White, 0, 0, this.Width, this.Height);
            Canvas.Draw(e.Graphics, false);
            if (_SelectedItem != null)
            {
                Pen p = new Pen(Color.Red, 1);
                p.DashStyle = DashStyle.Dash;
                e.Graphics.DrawRectangle(p, _SelectedItem.RecPaint);
                p.Dispose();
            }
        }
        public event SelectItemValueChanged OnItemValueChanged;
        public event SelectItemChange OnSelectChanged;

        /// <summary>
        /// Setting this neither raises OnSelectChanged nor repaints; call ReDraw afterwards.
        /// </summary>
        public BaseItem SelectedItem
        {
            get { return _SelectedItem; }
            set {
                _SelectedItem = value;
            }
        }


        /// <summary>
        /// Refresh repaints at once instead of waiting for the next paint message.
        /// </summary>
        public void ReDraw()
        {
           this.Refresh();
        }

        /// <summary>
        /// Focus moves here so the arrow keys, Delete and Ctrl+C reach PreviewKeyDown. A click on
        /// empty space clears the selection and starts no drag.
        /// </summary>
        private void CanvasControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (_ReadOnly)
                return;
            SelectItemByXY(e.X,e.Y);
            if (SelectedItem == null)
            {
                this.Drag = false;
                return;
            }
            this.Focus();
            this.StartDragX = e.X;
            this.StartDragY = e.Y;
            this.Drag = true;
        }

        /// <summary>
        /// A move outside the control is ignored and does not update the start point. Example: a
        /// press at (50, 50) and a move to (53, 48) call MoveBy(3, -2) and make (53, 48) the new
        /// start.
        /// </summary>
        private void CanvasControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (_ReadOnly)
                return;
            if (Drag == false) return;
            if(e.X<0 || e.Y<0 || e.X>this.Width || e.Y>this.Height)return;
            if (this.StartDragX != e.X || this.StartDragY != e.Y)
            {
                SelectedItem.MoveBy(e.X - this.StartDragX, e.Y - this.StartDragY);
                if (OnItemValueChanged != null)
                {
                    OnItemValueChanged();
                }
                this.StartDragX = e.X;
                this.StartDragY = e.Y;
                this.ReDraw();
            }
        }

        /// <summary>
        /// Ends the drag; the item stays where the last move left it.
        /// </summary>
        private void CanvasControl_MouseUp(object sender, MouseEventArgs e)
        {
            this.Drag = false;
        }
        /// <summary>
        /// Removes the selected item from the canvas and clears the selection. Does nothing during
        /// a drag or when nothing is selected.
        /// </summary>
        public void RemoveSelect()
        {
            if (Drag)
                return;
            if (_SelectedItem == null)
                return;
            Canvas.RemoveItem(_SelectedItem);
            _SelectedItem = null;
            if (OnSelectChanged != null)
            {
                OnSelectChanged();
            }
            ReDraw();
        }
        /// <summary>
        /// Adds an XML copy of the selected item 10 units lower in item Y. The copy goes to the end
        /// of the list, so it draws on top, and becomes the selection.
        /// </summary>
        public void CopyItem()
        {
            if (Drag)
                return;
            if (_SelectedItem == null)
                return;
            BaseItem item = _SelectedItem.Copy();
            item.Y += 10;
            Canvas.AddItem(item);
            _SelectedItem = item;
            if (OnSelectChanged != null)
            {
                OnSelectChanged();
            }
            ReDraw();
        }
        /// <summary>
        /// Arrow keys move one unit in item coordinates, without the Flip mapping MoveBy uses. Edge
        /// checks compare against the control's size. They are input keys, so focus stays here.
        /// Like the mouse, keys change nothing while ReadOnly.
        /// </summary>
        private void CanvasControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (_ReadOnly)
                return;
            if (_SelectedItem == null)
                return;
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                e.IsInputKey = true;
            if (e.KeyCode == Keys.Left && _SelectedItem.X > 0)
            {
                _SelectedItem.X-=1;
                if (OnItemValueChanged != null)
                {
                    OnItemValueChanged();
                }
                ReDraw();
            }
            if (e.KeyCode == Keys.Right && (_SelectedItem.X + _SelectedItem.Width < Width))
            {
                _SelectedItem.X+=1;
                if (OnItemValueChanged != null)
                {
                    OnItemValueChanged();
                }
                ReDraw();
            }
            if (e.KeyCode == Keys.Up && (_SelectedItem.Y > 0))
            {
                _SelectedItem.Y-=1;
                if (OnItemValueChanged != null)
                {
                    OnItemValueChanged();
                }
                ReDraw();
            }
            if (e.KeyCode == Keys.Down && (_SelectedItem.Y + _SelectedItem.Height < Height))
            {
                _SelectedItem.Y+=1;
                if (OnItemValueChanged != null)
                {
                    OnItemValueChanged();
                }
                ReDraw();
            }
            // Delete and Ctrl+C go through RemoveSelect and CopyItem, which do nothing during a
            // drag.
            if (e.KeyCode == Keys.Delete)
                RemoveSelect();

            if (e.KeyCode == Keys.C && e.Control)
                CopyItem();


        }


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CanvasControl
            // 
            this.Name = "CanvasControl";
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.CanvasControl_PreviewKeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CanvasControl_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CanvasControl_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CanvasControl_MouseUp);

            this.ResumeLayout(false);

        }

         #endregion
    }
}
