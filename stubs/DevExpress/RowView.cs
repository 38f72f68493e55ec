// Stand-in for the DevExpress control library, written from the calls in this project.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraTreeList;

namespace DevExpress.Utils;

// One shown row: a tree node or a check list item. Its state lives in that object.
internal interface IRow
{
    object Key { get; }
    int Level { get; }
    bool HasChildren { get; }
    bool Expanded { get; }
    bool ShowCheck { get; }
    bool Enabled { get; }
    CheckState State { get; }
    string Text(int column);
}

// Owner-drawn details ListView showing IRows with indentation, expander, check box and one text
// per column; it reports clicks on expanders and check boxes through Expand and Toggle.
internal class RowView : ListView
{
    internal Action<IRow> Toggle = r => { };
    internal Action<IRow> Expand = r => { };
    internal bool Tree, Checks, CheckOnClick, NoSelection;
    int[] minWidths = new int[0];

    public RowView()
    {
        View = View.Details;
        OwnerDraw = true;
        FullRowSelect = true;
        HideSelection = false;
        MultiSelect = false;
        HeaderStyle = ColumnHeaderStyle.None;
        Dock = DockStyle.Fill;
    }

    internal void SetColumns(string[] captions, int[] widths)
    {
        Columns.Clear();
        foreach (string caption in captions.Length > 0 ? captions : new[] { "" })
        {
            Columns.Add(caption);
        }
        minWidths = widths;
        Fit();
    }

    void Fit()
    {
        int n = Columns.Count, width = ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 2;
        for (int i = 0; i < n; i++)
        {
            Columns[i].Width = Math.Max(i < minWidths.Length ? minWidths[i] : 20, width / n);
        }
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        Fit();
    }

    // Replaces the rows, keeping selection and focus on rows with the same Key.
    internal void SetRows(IEnumerable<IRow> rows)
    {
        var selected = new HashSet<object>(SelectedItems.Cast<ListViewItem>().Select(i => ((IRow)i.Tag).Key));
        object focused = (FocusedItem?.Tag as IRow)?.Key;
        int n = Math.Max(1, Columns.Count);
        ListViewItem[] items = rows.Select(r => new ListViewItem(Enumerable.Repeat("", n).ToArray()) { Tag = r, Text = r.Text(0) }).ToArray();
        BeginUpdate();
        Items.Clear();
        Items.AddRange(items);
        foreach (ListViewItem item in items)
        {
            object key = ((IRow)item.Tag).Key;
            item.Selected = selected.Contains(key);
            item.Focused = key.Equals(focused);
        }
        EndUpdate();
    }

    // The row at p (client coordinates), and which part of it is under p.
    internal IRow Hit(Point p, out HitInfoType type)
    {
        type = HitInfoType.None;
        ListViewItem item = GetItemAt(1, p.Y);
        if (item == null)
        {
            return null;
        }
        var row = (IRow)item.Tag;
        int x = item.Bounds.X + 2 + row.Level * 16;
        if (Tree)
        {
            type = p.X >= x && p.X < x + 16 && row.HasChildren ? HitInfoType.Button : type;
            x += 16;
        }
        if (Checks)
        {
            type = type == HitInfoType.None && p.X >= x && p.X < x + 18 && row.ShowCheck ? HitInfoType.CheckBox : type;
            x += 18;
        }
        type = type == HitInfoType.None && p.X >= x ? HitInfoType.Cell : type;
        return row;
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        IRow row = Hit(e.Location, out HitInfoType type);
        if (row != null && e.Button == MouseButtons.Left)
        {
            if (type == HitInfoType.Button || type == HitInfoType.Cell && e.Clicks == 2 && row.HasChildren)
            {
                Expand(row);
            }
            else if ((type == HitInfoType.CheckBox || type == HitInfoType.Cell && CheckOnClick && row.ShowCheck) && row.Enabled)
            {
                Toggle(row);
            }
        }
        base.OnMouseDown(e);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        if (FocusedItem?.Tag is IRow row)
        {
            if (e.KeyCode == Keys.Space && Checks && row.ShowCheck && row.Enabled)
            {
                Toggle(row);
            }
            else if (row.HasChildren && (e.KeyCode == Keys.Left && row.Expanded || e.KeyCode == Keys.Right && !row.Expanded))
            {
                Expand(row);
            }
        }
        base.OnKeyDown(e);
    }

    protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e) => e.DrawDefault = true;

    protected override void OnDrawItem(DrawListViewItemEventArgs e) { }

    protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
    {
        var row = (IRow)e.Item.Tag;
        Graphics g = e.Graphics;
        Rectangle r = e.Bounds;
        bool selected = e.Item.Selected && !NoSelection;
        using (var back = new SolidBrush(selected ? SystemColors.Highlight : BackColor))
        {
            g.FillRectangle(back, r);
        }
        if (e.ColumnIndex == 0)
        {
            int x = r.X + 2 + row.Level * 16, y = r.Y + r.Height / 2;
            if (Tree && row.HasChildren)
            {
                g.DrawRectangle(SystemPens.GrayText, x + 3, y - 4, 8, 8);
                g.DrawLine(SystemPens.WindowText, x + 5, y, x + 9, y);
                if (!row.Expanded)
                {
                    g.DrawLine(SystemPens.WindowText, x + 7, y - 2, x + 7, y + 2);
                }
            }
            x += Tree ? 16 : 0;
            if (Checks && row.ShowCheck)
            {
                var state = (CheckBoxState)(1 + 4 * (int)row.State + (row.Enabled ? 0 : 3));
                CheckBoxRenderer.DrawCheckBox(g, new Point(x + 1, y - 6), state);
            }
            x += Checks ? 18 : 0;
            r = new Rectangle(x, r.Y, Math.Max(0, r.X + Columns[0].Width - x), r.Height);
        }
        Color color = !row.Enabled ? SystemColors.GrayText : selected ? SystemColors.HighlightText : ForeColor;
        TextRenderer.DrawText(g, row.Text(e.ColumnIndex)?.Replace("\r\n", " ").Replace('\n', ' '), Font, r, color,
            TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
    }
}
