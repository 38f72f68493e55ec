// Stand-in for the DevExpress control library, written from the calls in this project.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors;

// A check list shown in an owner-drawn ListView; the items and their check states live in Items.
public class CheckedListBoxControl : Control, ISupportInitialize
{
    readonly RowView view = new RowView { Checks = true };
    SelectionMode selectionMode = SelectionMode.One;
    ToolTipController toolTips;

    public CheckedListBoxControl()
    {
        BackColor = SystemColors.Window;
        Items.Changed += () => view.SetRows(Items);
        Items.Redraw += () => view.Invalidate();
        Items.StateChanged += item =>
        {
            view.Invalidate();
            ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(Items.IndexOf(item), item.CheckState));
        };
        view.Toggle = r => UserCheck((CheckedListBoxItem)r);
        view.SetColumns(new string[0], new int[0]);
        Controls.Add(view);
    }

    public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
    public int ItemCount => Items.Count;
    public List<CheckedListBoxItem> CheckedItems => Items.Where(i => i.CheckState == CheckState.Checked).ToList();
    public bool CheckOnClick { get => view.CheckOnClick; set => view.CheckOnClick = value; }
    /// <summary>
    /// ShowFocusRect and ItemHeight are only stored, and RowView never reads them, so rows keep the
    /// ListView's own height, unlike DevExpress, where ItemHeight sets the height of the items.
    /// </summary>
    public bool ShowFocusRect { get; set; }
    public int ItemHeight { get; set; }

    public SelectionMode SelectionMode
    {
        get => selectionMode;
        set { selectionMode = value; view.NoSelection = value == SelectionMode.None; view.MultiSelect = value > SelectionMode.One; }
    }

    /// <summary>
    /// This is only stored and changes no drawing, unlike DevExpress, where it chooses the border
    /// drawn around the control.
    /// </summary>
    public BorderStyles BorderStyle { get; set; }
    public ToolTipController ToolTipController { get => toolTips; set { toolTips = value; value?.Attach(this, view); } }

    // Raised after an item's check state changed, by the user or by code.
    public event Controls.ItemCheckEventHandler ItemCheck;

    // Raised before a user's click changes an item's check state.
    public event ItemCheckingEventHandler ItemChecking;

    public CheckedListBoxItem GetItem(int index) => Items[index];

    public object GetItemValue(int index) => Items[index].Value;

    public void SetItemChecked(int index, bool value)
    {
        if (index >= 0 && index < Items.Count)
        {
            Items[index].CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }
    }

    public void UnCheckAll() => Items.ToList().ForEach(i => i.CheckState = CheckState.Unchecked);

    public void UnSelectAll() => view.SelectedIndices.Clear();

    public int IndexFromPoint(Point point)
    {
        var item = view.Hit(new Point(point.X - view.Left, point.Y - view.Top), out _) as CheckedListBoxItem;
        return item == null ? -1 : Items.IndexOf(item);
    }

    void ISupportInitialize.BeginInit() { }

    void ISupportInitialize.EndInit() { }

    void UserCheck(CheckedListBoxItem item)
    {
        CheckState next = item.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
        var e = new ItemCheckingEventArgs(Items.IndexOf(item), next);
        ItemChecking?.Invoke(this, e);
        if (!e.Cancel)
        {
            item.CheckState = next;
        }
    }
}

public class CheckedComboBoxProperties : ISupportInitialize
{
    internal CheckedComboBoxProperties(CheckedListBoxItemCollection items) => Items = items;

    public CheckedListBoxItemCollection Items { get; }
    public bool AllowMultiSelect { get; set; }
    /// <summary>
    /// The drop-down here never adds a Select All item, whatever this holds, unlike DevExpress,
    /// which shows one at the top of the list while it is true.
    /// </summary>
    public bool SelectAllItemVisible { get; set; } = true;
    /// <summary>
    /// Buttons put here are only stored, and CheckedComboBoxEdit always draws its own single combo
    /// button, unlike DevExpress, where this collection sets the buttons shown.
    /// </summary>
    public List<EditorButton> Buttons { get; } = new List<EditorButton>();

    public IEnumerable<CheckedListBoxItem> GetItems() => Items;

    void ISupportInitialize.BeginInit() { }

    void ISupportInitialize.EndInit() { }
}

public class ListBoxFindItemArgs(object value)
{
    public object ItemValue { get; } = value;
    public bool IsFound { get; set; }
}

// A read-only box showing the checked items; a click drops down a CheckedListBoxControl.
public class CheckedComboBoxEdit : Control
{
    readonly TextBox box = new TextBox { ReadOnly = true, BackColor = SystemColors.Window, Dock = DockStyle.Fill };
    readonly Button button = new Button { Width = 18, Dock = DockStyle.Right };
    readonly CheckedListBoxControl list = new CheckedListBoxControl { CheckOnClick = true, SelectionMode = SelectionMode.None };
    readonly ToolStripDropDown dropDown = new ToolStripDropDown { Padding = Padding.Empty };
    List<CheckedListBoxItem> lastChecked = new List<CheckedListBoxItem>();

    public CheckedComboBoxEdit()
    {
        Properties = new CheckedComboBoxProperties(list.Items);
        list.Items.Changed += ShowChecked;
        list.Items.StateChanged += item => ShowChecked();
        dropDown.Items.Add(new ToolStripControlHost(list) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty });
        box.Click += (s, e) => DropDown();
        button.Click += (s, e) => DropDown();
        button.Paint += (s, e) => ControlPaint.DrawComboButton(e.Graphics, button.ClientRectangle, Enabled ? ButtonState.Normal : ButtonState.Inactive);
        Controls.Add(box);
        Controls.Add(button);
        Size = new Size(120, box.PreferredHeight);
    }

    public CheckedComboBoxProperties Properties { get; }

    // Raised when the set of checked items changes, by the user or by code.
    public event EventHandler EditValueChanged;

    // The first index from startIndex on (upwards if upDown) whose item the predicate finds, or -1.
    public int FindItem(int startIndex, bool upDown, Action<ListBoxFindItemArgs> predicate)
    {
        for (int i = startIndex; i >= 0 && i < Properties.Items.Count; i += upDown ? 1 : -1)
        {
            var args = new ListBoxFindItemArgs(Properties.Items[i].Value);
            predicate(args);
            if (args.IsFound)
            {
                return i;
            }
        }
        return -1;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            dropDown.Dispose();
        }
        base.Dispose(disposing);
    }

    void DropDown()
    {
        int rows = Math.Max(1, Math.Min(12, Properties.Items.Count));
        list.Font = Font;
        dropDown.Items[0].Size = list.Size = new Size(Width, rows * (Font.Height + 5) + 6);
        dropDown.Show(this, 0, Height);
        list.Location = Point.Empty; // Mono's host may leave the list offset
    }

    void ShowChecked()
    {
        List<CheckedListBoxItem> now = Properties.Items.Where(i => i.CheckState == CheckState.Checked).ToList();
        box.Text = string.Join(", ", now);
        if (!now.SequenceEqual(lastChecked))
        {
            lastChecked = now;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
