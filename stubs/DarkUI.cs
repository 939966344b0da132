// Stand-in for the DarkUI docking library (not served by the package registry): only the members
// that the plug-in calls, on plain Windows Forms controls.
using System;
using System.Windows.Forms;

namespace DarkUI.Docking
{
    public enum DarkDockArea
    {
        Right
    }

    public class DarkToolWindow : UserControl
    {
        public string DockText { get; set; }

        public DarkDockArea DefaultDockArea { get; set; }

        public string SerializationKey { get; set; }

        public event EventHandler WindowClosed;

        // The window counts as closed when its handle goes for good, as when its form closes.
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            if (!RecreatingHandle)
                WindowClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DarkUI.Controls
{
    public class DarkButton : Button
    {
        // DarkUI draws its buttons flat, with the text over the whole button whatever the padding.
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ForeColor, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
