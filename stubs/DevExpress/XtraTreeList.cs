// Stand-in for the DevExpress control library, written from the calls in this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList;

public enum HitInfoType { None, Cell, CheckBox, Button }

public enum DrawFocusRectStyle { Default, None }

public class TreeListHitInfo
{
    internal TreeListHitInfo(TreeListNode node, HitInfoType type)
    {
        Node = node;
        HitInfoType = type;
    }

    public TreeListNode Node { get; }
    public HitInfoType HitInfoType { get; }
}

public delegate void NodeEventHandler(object sender, NodeEventArgs e);

public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);

public delegate void CustomDrawNodeCheckBoxEventHandler(object sender, CustomDrawNodeCheckBoxEventArgs e);

public class NodeEventArgs(TreeListNode node) : EventArgs
{
    public TreeListNode Node { get; } = node;
}

public class CheckNodeEventArgs(TreeListNode node, CheckState prevState, CheckState state) : NodeEventArgs(node)
{
    public CheckState PrevState { get; } = prevState;
    public CheckState State { get; } = state;
    public bool CanCheck { get; set; } = true;
}

public class CustomDrawNodeCheckBoxEventArgs(TreeListNode node) : NodeEventArgs(node)
{
    public bool Handled { get; set; }
}

public class TreeListOptionsBehavior
{
    /// <summary>
    /// Stored only in this stub, so no cell editor ever opens. In DevExpress, Editable lets the
    /// user edit cells in place.
    /// </summary>
    public bool Editable { get; set; } = true;
    public bool ImmediateEditor { get; set; } = true;
}

public class TreeListOptionsSelection
{
    internal Action Changed = () => { };
    bool multiSelect;

    public bool EnableAppearanceFocusedCell { get; set; } = true;
    public bool EnableAppearanceFocusedRow { get; set; } = true;
    public bool MultiSelect { get => multiSelect; set { multiSelect = value; Changed(); } }
}

public class TreeListOptionsView
{
    internal Action Changed = () => { };
    bool showCheckBoxes, showColumns = true;

    /// <summary>
    /// Unlike ShowCheckBoxes and ShowColumns, FocusRectStyle, ShowHorzLines, ShowIndicator and
    /// ShowVertLines change nothing here. DevExpress uses them to draw the focus frame, grid lines
    /// and row indicator.
    /// </summary>
    public DrawFocusRectStyle FocusRectStyle { get; set; }
    public bool ShowCheckBoxes { get => showCheckBoxes; set { showCheckBoxes = value; Changed(); } }
    public bool ShowColumns { get => showColumns; set { showColumns = value; Changed(); } }
    public bool ShowHorzLines { get; set; } = true;
    public bool ShowIndicator { get; set; } = true;
    public bool ShowVertLines { get; set; } = true;
}

// A tree of nodes shown in an owner-drawn ListView. Nodes keep their check state and their
// values, given to AppendNode in column order or read from a DataSource record.
public class TreeList : Control, ISupportInitialize
{
    readonly RowView view = new RowView();
    readonly List<TreeListNode> roots = new List<TreeListNode>();
    internal List<TreeListColumn> shown = new List<TreeListColumn>();
    object dataSource;
    ToolTipController toolTips;

    public TreeList()
    {
        Columns = new TreeListColumnCollection(this);
        OptionsSelection.Changed = OptionsView.Changed = ApplyOptions;
        view.Toggle = r => UserCheck((TreeListNode)r);
        view.Expand = r => ((TreeListNode)r).Expanded = !r.Expanded;
        view.HandleCreated += (s, e) => Rebuild();
        view.MouseDown += (s, e) => OnMouseDown(Shift(e));
        view.MouseUp += (s, e) => OnMouseUp(Shift(e));
        view.MouseClick += (s, e) => OnMouseClick(Shift(e));
        view.Click += (s, e) => OnClick(e);
        view.DoubleClick += (s, e) => OnDoubleClick(e);
        view.KeyDown += (s, e) => OnKeyDown(e);
        Controls.Add(view);
        ColumnsChanged();
        ApplyOptions();
    }

    public TreeListColumnCollection Columns { get; }
    public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
    public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
    public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
    public BorderStyles BorderStyle { get; set; }
    public ToolTipController ToolTipController { get => toolTips; set { toolTips = value; value?.Attach(this, view); } }

    // An IList of records, each shown as a top-level node.
    public object DataSource { get => dataSource; set { dataSource = value; roots.Clear(); RefreshDataSource(); } }

    public List<TreeListNode> Selection => view.SelectedItems.Cast<ListViewItem>().Select(i => (TreeListNode)i.Tag).ToList();

    /// <summary>
    /// This property is read-only here but settable in DevExpress. When the focused item is not
    /// selected, it falls back to the first selected row.
    /// </summary>
    public TreeListNode FocusedNode => (view.FocusedItem?.Selected == true ? view.FocusedItem : view.SelectedItems.Cast<ListViewItem>().FirstOrDefault())?.Tag as TreeListNode;

    // Raised when the user clicks a check box; the node changes only if CanCheck stays true.
    public event CheckNodeEventHandler BeforeCheckNode;

    public event NodeEventHandler AfterCheckNode;

    // A node for which a handler sets Handled shows no check box.
    public event CustomDrawNodeCheckBoxEventHandler CustomDrawNodeCheckBox;

    public TreeListNode AppendNode(object[] values, TreeListNode parent) => AppendNode(values, parent, CheckState.Unchecked);

    public TreeListNode AppendNode(object[] values, TreeListNode parent, CheckState checkState)
    {
        var node = new TreeListNode(this, parent, values ?? new object[0], null) { CheckState = checkState };
        (parent?.children ?? roots).Add(node);
        Rebuild();
        return node;
    }

    public void DeleteNode(TreeListNode node)
    {
        (node.parent?.children ?? roots).Remove(node);
        Rebuild();
    }

    public List<TreeListNode> GetNodeList() => Nodes(true);

    public List<TreeListNode> GetAllCheckedNodes() => Nodes(true).Where(n => n.CheckState == CheckState.Checked).ToList();

    public void UncheckAll() => Nodes(true).ForEach(n => n.CheckState = CheckState.Unchecked);

    public void CollapseAll()
    {
        Nodes(true).ForEach(n => n.expanded = false);
        Rebuild();
    }

    public object GetDataRecordByNode(TreeListNode node) => node?.record;

    /// <summary>
    /// Records always become flat top-level nodes and replace any appended nodes. DevExpress can
    /// nest records by KeyFieldName and ParentFieldName.
    /// </summary>
    public void RefreshDataSource()
    {
        if (dataSource is IList list)
        {
            roots.Clear();
            foreach (object record in list)
            {
                roots.Add(new TreeListNode(this, null, null, record));
            }
        }
        Rebuild();
    }

    /// <summary>
    /// This stub knows only four hit kinds, while DevExpress also tells apart column headers, the
    /// row indicator and other parts.
    /// </summary>
    public TreeListHitInfo CalcHitInfo(Point point)
    {
        IRow row = view.Hit(new Point(point.X - view.Left, point.Y - view.Top), out HitInfoType type);
        return new TreeListHitInfo(row as TreeListNode, type);
    }

    void ISupportInitialize.BeginInit() { }

    void ISupportInitialize.EndInit() { }

    // The rows are built once the list has a handle, and again after every change.
    internal void Rebuild()
    {
        if (view.IsHandleCreated)
        {
            view.Tree = roots.Any(n => n.HasChildren);
            view.SetRows(Nodes(false));
        }
    }

    internal void Redraw() => view.Invalidate();

    internal void ColumnsChanged()
    {
        shown = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        view.SetColumns(shown.Select(c => c.Caption ?? "").ToArray(), shown.Select(c => c.MinWidth).ToArray());
        Rebuild();
    }

    internal bool ShowCheck(TreeListNode node)
    {
        if (!OptionsView.ShowCheckBoxes)
        {
            return false;
        }
        var e = new CustomDrawNodeCheckBoxEventArgs(node);
        CustomDrawNodeCheckBox?.Invoke(this, e);
        return !e.Handled;
    }

    List<TreeListNode> Nodes(bool all)
    {
        var list = new List<TreeListNode>();
        Walk(roots, list, all);
        return list;
    }

    static void Walk(List<TreeListNode> nodes, List<TreeListNode> list, bool all)
    {
        foreach (TreeListNode node in nodes)
        {
            list.Add(node);
            if (all || node.expanded)
            {
                Walk(node.children, list, all);
            }
        }
    }

    MouseEventArgs Shift(MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + view.Left, e.Y + view.Top, e.Delta);

    void ApplyOptions()
    {
        view.MultiSelect = OptionsSelection.MultiSelect;
        view.Checks = OptionsView.ShowCheckBoxes;
        view.HeaderStyle = OptionsView.ShowColumns ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
        view.Invalidate();
    }

    void UserCheck(TreeListNode node)
    {
        CheckState next = node.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
        var e = new CheckNodeEventArgs(node, node.CheckState, next);
        BeforeCheckNode?.Invoke(this, e);
        if (e.CanCheck)
        {
            node.CheckState = e.State;
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }
    }
}
