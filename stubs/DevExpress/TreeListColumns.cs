// Stand-in for the DevExpress control library, written from the calls in this project.
using System.Collections.ObjectModel;

namespace DevExpress.XtraTreeList.Columns;

public class TreeListColumn
{
    internal TreeList owner;
    string caption;
    int minWidth = 20, visibleIndex = -1;
    bool visible = true;

    public string Caption { get => caption; set => Set(ref caption, value); }
    public string FieldName { get; set; }
    public int MinWidth { get => minWidth; set => Set(ref minWidth, value); }
    public string Name { get; set; }
    public bool Visible { get => visible; set => Set(ref visible, value); }
    /// <summary>
    /// Unlike DevExpress, where an index of -1 hides the column and Visible and VisibleIndex change
    /// together, this stub keeps them apart, so a visible column at -1 still shows, sorted first.
    /// </summary>
    public int VisibleIndex { get => visibleIndex; set => Set(ref visibleIndex, value); }

    void Set<T>(ref T field, T value)
    {
        field = value;
        owner?.ColumnsChanged();
    }
}

public class TreeListColumnCollection : Collection<TreeListColumn>
{
    readonly TreeList owner;

    internal TreeListColumnCollection(TreeList owner) => this.owner = owner;

    public void AddRange(TreeListColumn[] columns)
    {
        foreach (TreeListColumn column in columns)
        {
            Add(column);
        }
    }

    protected override void InsertItem(int index, TreeListColumn item)
    {
        base.InsertItem(index, item);
        item.owner = owner;
        owner.ColumnsChanged();
    }

    protected override void RemoveItem(int index)
    {
        base.RemoveItem(index);
        owner.ColumnsChanged();
    }

    protected override void ClearItems()
    {
        base.ClearItems();
        owner.ColumnsChanged();
    }
}
