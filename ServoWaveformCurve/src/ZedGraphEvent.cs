using System;
using System.Drawing;
using System.Windows.Forms;

namespace ServoWaveformCurve
{
    /// <summary>
    /// The graphs' context menu: only the items that act on the shown curves are kept.
    /// </summary>
    public static class ZedGraphEvent
    {
        public static void ZedGraphMenuStyle(ContextMenuStrip menuStrip)
        {
            for (var i = menuStrip.Items.Count - 1; i >= 0; i--)
            {
                var tag = menuStrip.Items[i].Tag as string;
                if (tag == "page_setup" || tag == "print")
                    menuStrip.Items.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// ZedGraph's control with the events the parts hook: ResetScale when the context menu sets
    /// the scale back to default or undoes all zoom, ExportData from an "Export data" item. Its
    /// ContextMenuBuilder passes this control's own type.
    /// </summary>
    public class ZedGraphControl : ZedGraph.ZedGraphControl
    {
        public new delegate void ContextMenuBuilderEventHandler(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ContextMenuObjectState objState);

        public new event ContextMenuBuilderEventHandler ContextMenuBuilder;

        public event EventHandler ResetScale;

        public event EventHandler ExportData;

        public ZedGraphControl()
        {
            base.ContextMenuBuilder += (sender, menu, point, state) =>
            {
                foreach (ToolStripItem item in menu.Items)
                    if ((item.Tag as string) == "set_default" || (item.Tag as string) == "undo_all")
                        item.Click += (s, e) => ResetScale?.Invoke(this, e);
                if (ExportData != null)
                    menu.Items.Add("Export data", null, (s, e) => ExportData(this, e));
                ContextMenuBuilder?.Invoke(this, menu, point, state);
            };
        }
    }
}
