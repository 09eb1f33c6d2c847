// Stand-in for the third-party FlatTabControl control: a TabControl that paints its tabs
// in myBackColor. Only the members the browser calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FlatTabControl
{
    public class FlatTabControl : TabControl
    {
        private Color backColor = SystemColors.Control;

        public FlatTabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        public Color myBackColor
        {
            get { return backColor; }
            set { backColor = value; Invalidate(); }
        }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new Pages(this);
        }

        // When the selected page is removed and another page takes its index, Mono's TabControl
        // raises nothing; .NET's raises SelectedIndexChanged, as this does.
        private class Pages : TabControl.ControlCollection
        {
            private readonly FlatTabControl owner;

            public Pages(FlatTabControl owner) : base(owner)
            {
                this.owner = owner;
            }

            public override void Remove(Control value)
            {
                bool moved = value == owner.SelectedTab && owner.SelectedIndex < Count - 1;
                base.Remove(value);
                if (moved)
                    owner.OnSelectedIndexChanged(EventArgs.Empty);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            using (var brush = new SolidBrush(backColor))
                e.Graphics.FillRectangle(brush, e.Bounds);
            var page = TabPages[e.Index];
            TextRenderer.DrawText(e.Graphics, page.Text, Font, e.Bounds, Color.Black,
                TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            base.OnDrawItem(e);
        }
    }
}
