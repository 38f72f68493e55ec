// Stand-in for the DevExpress control library, written from the calls in this project.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab;

public enum TabHeaderLocation { Top, Left }

public class PageAppearance
{
    public AppearanceObject PageClient { get; } = new AppearanceObject();
}

public class XtraTabPage : TabPage
{
    public PageAppearance Appearance { get; } = new PageAppearance();
}

// A TabControl whose selected page or index may be set before the pages are added.
public class XtraTabControl : TabControl, ISupportInitialize
{
    XtraTabPage wantedPage;
    int wantedIndex = -1;

    public TabHeaderLocation HeaderLocation { get; set; }
    public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();
    public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set { wantedPage = value; Apply(); } }
    public int SelectedTabPageIndex { get => SelectedIndex; set { wantedPage = null; wantedIndex = value; Apply(); } }

    protected override void OnControlAdded(ControlEventArgs e)
    {
        base.OnControlAdded(e);
        Apply();
    }

    void Apply()
    {
        int index = wantedPage != null ? TabPages.IndexOf(wantedPage) : wantedIndex;
        if (index >= 0 && index < TabPages.Count)
        {
            SelectedIndex = index;
            // Without a handle Mono changes the index but leaves the former page shown.
            foreach (TabPage page in TabPages)
            {
                if (page == SelectedTab) page.Show(); else page.Hide();
            }
            wantedPage = null;
            wantedIndex = -1;
        }
    }

    void ISupportInitialize.BeginInit() { }

    void ISupportInitialize.EndInit() { }
}
