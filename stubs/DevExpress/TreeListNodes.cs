// Stand-in for the DevExpress control library, written from the calls in this project.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes;

public class TreeListNode : IRow
{
    internal readonly TreeList owner;
    internal readonly TreeListNode parent;
    internal readonly List<TreeListNode> children = new List<TreeListNode>();
    internal readonly object record;
    internal bool expanded;
    readonly object[] values;
    CheckState state;

    internal TreeListNode(TreeList owner, TreeListNode parent, object[] values, object record)
    {
        this.owner = owner;
        this.parent = parent;
        this.values = values;
        this.record = record;
    }

    public bool Checked { get => state == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }

    // Set from code: raises no BeforeCheckNode/AfterCheckNode.
    public CheckState CheckState { get => state; set { state = value; owner.Redraw(); } }

    public bool HasChildren => children.Count > 0;

    /// <summary>
    /// DevExpress raises BeforeExpand and AfterExpand around this change, but this stub has no
    /// expand events; the setter only rebuilds the shown rows.
    /// </summary>
    public bool Expanded { get => expanded; set { expanded = value; owner.Rebuild(); } }

    // The node one level up (null at the top).
    public TreeListNode ParentNode => parent;

    object IRow.Key => record ?? this;
    int IRow.Level => parent == null ? 0 : ((IRow)parent).Level + 1;
    bool IRow.ShowCheck => owner.ShowCheck(this);
    bool IRow.Enabled => true;
    CheckState IRow.State => state;

    public object GetValue(int index) => record != null ? GetValue(owner.Columns[index]) : index >= 0 && index < values.Length ? values[index] : null;

    public object GetValue(TreeListColumn column) => record != null ? TypeDescriptor.GetProperties(record)[column.FieldName ?? ""]?.GetValue(record) : GetValue(owner.Columns.IndexOf(column));

    string IRow.Text(int column) => column < owner.shown.Count ? GetValue(owner.shown[column])?.ToString() ?? "" : "";
}
