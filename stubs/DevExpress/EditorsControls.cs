// Stand-in for the DevExpress control library, written from the calls in this project.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls;

/// <summary>
/// Only two of the DevExpress border styles exist here; that library also has others, such as
/// Simple, Flat and Style3D.
/// </summary>
public enum BorderStyles { Default, NoBorder }

/// <summary>
/// Only the combo kind exists here, while DevExpress also defines other kinds, such as Ellipsis and
/// Close.
/// </summary>
public enum ButtonPredefines { Combo }

public class EditorButton(ButtonPredefines kind)
{
    public ButtonPredefines Kind { get; } = kind;
}

public class RadioGroupItem(object value, string description, bool enabled)
{
    public object Value { get; } = value;
    public string Description { get; } = description;
    public bool Enabled { get; } = enabled;
}

public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

public class CustomDisplayTextEventArgs(object value, string displayText) : EventArgs
{
    public object Value { get; } = value;
    public string DisplayText { get; set; } = displayText;
}

public class CheckedListBoxItem : IRow
{
    internal CheckedListBoxItemCollection owner;
    CheckState state;
    bool enabled = true;

    public CheckedListBoxItem(object value) => Value = value;

    public object Value { get; set; }

    public CheckState CheckState
    {
        get => state;
        set
        {
            if (state != value)
            {
                state = value;
                owner?.OnStateChanged(this);
            }
        }
    }

    // A disabled item can't be checked by the user.
    public bool Enabled { get => enabled; set { enabled = value; owner?.OnRedraw(); } }

    object IRow.Key => this;
    int IRow.Level => 0;
    bool IRow.HasChildren => false;
    bool IRow.Expanded => false;
    bool IRow.ShowCheck => true;
    CheckState IRow.State => state;

    string IRow.Text(int column) => column == 0 ? ToString() : "";

    public override string ToString() => Value?.ToString() ?? "";
}

// Items of a check list; a plain value added is wrapped in a CheckedListBoxItem.
public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
{
    bool adding;

    internal event Action Changed = () => { };
    internal event Action Redraw = () => { };
    internal event Action<CheckedListBoxItem> StateChanged = i => { };

    public void Add(object value) => Add(value, CheckState.Unchecked);

    public void Add(object value, CheckState state) => base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value) { CheckState = state });

    public void AddRange(object[] values)
    {
        adding = true;
        Array.ForEach(values, Add);
        adding = false;
        Changed();
    }

    // The index of the item whose Value equals value, or -1.
    public int IndexOf(object value)
    {
        for (int i = 0; i < Count; i++)
        {
            if (this[i] == value || Equals(this[i].Value, value))
            {
                return i;
            }
        }
        return -1;
    }

    internal void OnStateChanged(CheckedListBoxItem item) => StateChanged(item);

    internal void OnRedraw() => Redraw();

    protected override void InsertItem(int index, CheckedListBoxItem item)
    {
        base.InsertItem(index, item);
        item.owner = this;
        OnChanged();
    }

    protected override void RemoveItem(int index)
    {
        this[index].owner = null;
        base.RemoveItem(index);
        OnChanged();
    }

    protected override void ClearItems()
    {
        foreach (CheckedListBoxItem item in this)
        {
            item.owner = null;
        }
        base.ClearItems();
        OnChanged();
    }

    void OnChanged()
    {
        if (!adding)
        {
            Changed();
        }
    }
}

public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

public delegate void ItemCheckingEventHandler(object sender, ItemCheckingEventArgs e);

public class ItemCheckEventArgs(int index, CheckState state) : EventArgs
{
    public int Index { get; } = index;
    public CheckState State { get; } = state;
}

public class ItemCheckingEventArgs(int index, CheckState newValue) : CancelEventArgs
{
    public int Index { get; } = index;
    public CheckState NewValue { get; } = newValue;
}
