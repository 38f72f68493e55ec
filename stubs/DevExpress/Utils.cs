// Stand-in for the DevExpress control library, written from the calls in this project.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils;

public enum HorzAlignment { Default, Far }

public enum WordWrap { Default, Wrap }

// Look settings: stored only.
public class AppearanceObject
{
    public Font Font { get; set; }
    public Image Image { get; set; }
    public ContentAlignment ImageAlign { get; set; }
    public Color BackColor { get; set; }
    public AppearanceOptions Options { get; } = new AppearanceOptions();
    public TextOptions TextOptions { get; } = new TextOptions();
}

public class AppearanceOptions
{
    public bool UseFont { get; set; }
    public bool UseImage { get; set; }
    public bool UseImageAlign { get; set; }
    public bool UseTextOptions { get; set; }
    public bool UseBackColor { get; set; }
}

public class TextOptions
{
    public HorzAlignment HAlignment { get; set; }
    public WordWrap WordWrap { get; set; }
}

public class LookAndFeelSettings
{
    /// <summary>
    /// Stored only in this stub, so turning it off changes nothing. In DevExpress, turning it off
    /// lets the control use its own style and skin settings.
    /// </summary>
    public bool UseDefaultLookAndFeel { get; set; } = true;
}

public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

public class HyperlinkClickEventArgs : EventArgs
{
    public string Link { get; set; }
}

public class ToolTipControlInfo(object obj, string text)
{
    public object Object { get; } = obj;
    public string Text { get; } = text;
}

public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

public class ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position) : EventArgs
{
    public Control SelectedControl { get; } = control;
    public Point ControlMousePosition { get; } = position;
    public ToolTipControlInfo Info { get; set; }
}

// Asks its handler for a tip once the mouse rests on an attached control, and shows the answer
// in a System.Windows.Forms.ToolTip.
public class ToolTipController : Component
{
    readonly ToolTip tip = new ToolTip();
    readonly Timer timer = new Timer { Interval = 500 };
    Control owner, surface;
    object shown;

    public ToolTipController(IContainer container)
    {
        container?.Add(this);
        timer.Tick += (s, e) => Query();
    }

    public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

    // owner is the control the handler knows, surface the child control that gets the mouse.
    internal void Attach(Control owner, Control surface)
    {
        surface.MouseMove += (s, e) =>
        {
            this.owner = owner;
            this.surface = surface;
            timer.Stop();
            timer.Start();
        };
        surface.MouseLeave += (s, e) =>
        {
            timer.Stop();
            Hide();
        };
    }

    void Query()
    {
        timer.Stop();
        var e = new ToolTipControllerGetActiveObjectInfoEventArgs(owner, owner.PointToClient(Control.MousePosition));
        GetActiveObjectInfo?.Invoke(this, e);
        if (e.Info == null || string.IsNullOrEmpty(e.Info.Text))
        {
            Hide();
        }
        else if (shown == null || !Equals(e.Info.Object ?? e.Info.Text, shown))
        {
            shown = e.Info.Object ?? e.Info.Text;
            Point p = surface.PointToClient(Control.MousePosition);
            tip.Show(e.Info.Text, surface, p.X + 10, p.Y + 20);
        }
    }

    void Hide()
    {
        if (shown != null)
        {
            tip.Hide(surface);
        }
        shown = null;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            timer.Dispose();
            tip.Dispose();
        }
        base.Dispose(disposing);
    }
}
