// Stand-in for the DevExpress control library, written from the calls in this project.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors;

public enum LabelAutoSizeMode { Default, None, Vertical }

public enum ImageAlignToText { None, LeftTop }

public enum RadioItemVertAlignment { Default, Top }

public class XtraForm : Form { }

public class SimpleButton : Button { }

public class PanelControl : Panel, ISupportInitialize
{
    /// <summary>
    /// Stored only, and it hides Panel.BorderStyle, so this stub draws no border whatever the
    /// value. DevExpress draws the border that the style names.
    /// </summary>
    public new BorderStyles BorderStyle { get; set; }

    void ISupportInitialize.BeginInit() { }

    void ISupportInitialize.EndInit() { }
}

// A LinkLabel; with AllowHtmlString each <href=URL>text</href> shows as a link to URL.
public class LabelControl : LinkLabel
{
    string raw = "";
    bool allowHtml;
    LabelAutoSizeMode autoSizeMode;

    public LabelControl() => AutoSize = true;

    public AppearanceObject Appearance { get; } = new AppearanceObject();
    /// <summary>
    /// Stored only, because this stub never draws Appearance.Image. DevExpress places that image
    /// beside the text as this value sets.
    /// </summary>
    public ImageAlignToText ImageAlignToText { get; set; }
    /// <summary>
    /// Only the href form is read here. Other markup, such as bold, which DevExpress formats, stays
    /// in the text as typed.
    /// </summary>
    public bool AllowHtmlString { get => allowHtml; set { allowHtml = value; Apply(); } }
    public LabelAutoSizeMode AutoSizeMode { get => autoSizeMode; set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default; } }
    public override string Text { get => base.Text; set { raw = value ?? ""; Apply(); } }

    public event HyperlinkClickEventHandler HyperlinkClick;

    protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
    {
        base.OnLinkClicked(e);
        HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Link = e.Link.LinkData as string });
    }

    void Apply()
    {
        var links = new List<LinkLabel.Link>();
        int cut = 0;
        base.Text = !allowHtml ? raw : Regex.Replace(raw, "<href=([^>]*)>(.*?)</href>", m =>
        {
            links.Add(new LinkLabel.Link(m.Index - cut, m.Groups[2].Length, m.Groups[1].Value));
            cut += m.Length - m.Groups[2].Length;
            return m.Groups[2].Value;
        });
        Links.Clear();
        links.ForEach(link => Links.Add(link));
        Height = Height; // lets SetBoundsCore fit the height to the new text
    }

    // Mono draws no text in a box lower than one line; Vertical keeps the width and grows to the wrapped text.
    protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
    {
        if (!AutoSize)
        {
            height = autoSizeMode == LabelAutoSizeMode.Vertical
                ? TextRenderer.MeasureText(base.Text, Font, new Size(width, 0), TextFormatFlags.WordBreak).Height
                : Math.Max(height, TextRenderer.MeasureText(base.Text, Font).Height);
        }
        base.SetBoundsCore(x, y, width, height, specified);
    }
}

public class ProgressBarProperties : ISupportInitialize
{
    public bool PercentView { get; set; } = true;
    public bool ShowTitle { get; set; }

    void ISupportInitialize.BeginInit() { }

    void ISupportInitialize.EndInit() { }
}

// A ProgressBar that paints itself, to show a text over the bar.
public class ProgressBarControl : ProgressBar
{
    object editValue = 0;

    public ProgressBarControl() => SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

    public ProgressBarProperties Properties { get; } = new ProgressBarProperties();

    public object EditValue
    {
        get => editValue;
        set
        {
            editValue = value;
            Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToInt32(value ?? 0)));
            Invalidate();
        }
    }

    public event CustomDisplayTextEventHandler CustomDisplayText;

    protected override void OnPaint(PaintEventArgs e)
    {
        Rectangle r = ClientRectangle;
        e.Graphics.FillRectangle(SystemBrushes.Window, r);
        e.Graphics.FillRectangle(SystemBrushes.Highlight, 1, 1, (r.Width - 2) * (Value - Minimum) / Math.Max(1, Maximum - Minimum), r.Height - 2);
        e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, r.Width - 1, r.Height - 1);
        if (Properties.ShowTitle)
        {
            // With PercentView this stub shows the raw Value with a % sign, which is a percentage
            // only for a 0 to 100 range. DevExpress shows the share of the range, so 50 on 0 to
            // 200 reads 25%.
            var args = new CustomDisplayTextEventArgs(editValue, Properties.PercentView ? Value + "%" : Value.ToString());
            CustomDisplayText?.Invoke(this, args);
            TextRenderer.DrawText(e.Graphics, args.DisplayText, Font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}

public class RadioGroupProperties : ISupportInitialize
{
    public ObservableCollection<RadioGroupItem> Items { get; } = new ObservableCollection<RadioGroupItem>();
    /// <summary>
    /// Both values are stored only: this stub stacks the buttons the same way and draws no border
    /// whatever they say, unlike DevExpress.
    /// </summary>
    public BorderStyles BorderStyle { get; set; }
    public RadioItemVertAlignment ItemVertAlignment { get; set; }

    void ISupportInitialize.BeginInit() { }

    void ISupportInitialize.EndInit() { }
}

// A panel with a RadioButton per item; the selected value is kept in a field.
public class RadioGroup : Panel
{
    object editValue;
    int index = -1;
    bool syncing;

    public RadioGroup()
    {
        AutoScroll = true;
        Properties.Items.CollectionChanged += (s, e) => Build();
    }

    public RadioGroupProperties Properties { get; } = new RadioGroupProperties();

    // Setting it selects the item whose Value equals it.
    public object EditValue { get => editValue; set { editValue = value; Select(Find()); } }

    public event EventHandler SelectedIndexChanged;

    int Find() => Properties.Items.ToList().FindIndex(i => Equals(i.Value, editValue));

    void Build()
    {
        Controls.Clear();
        int y = 4;
        for (int i = 0; i < Properties.Items.Count; i++)
        {
            RadioGroupItem item = Properties.Items[i];
            int k = i;
            var button = new RadioButton { Text = item.Description, Enabled = item.Enabled, AutoSize = true, Location = new Point(4, y) };
            button.CheckedChanged += (s, e) =>
            {
                if (button.Checked && !syncing)
                {
                    editValue = item.Value;
                    Select(k);
                }
            };
            Controls.Add(button);
            y += button.PreferredSize.Height + 6;
        }
        index = -1;
        Select(Find());
    }

    void Select(int i)
    {
        syncing = true;
        for (int k = 0; k < Controls.Count; k++)
        {
            ((RadioButton)Controls[k]).Checked = k == i;
        }
        syncing = false;
        if (i != index)
        {
            index = i;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

public class TextEditProperties : ISupportInitialize
{
    readonly TextBox owner;

    internal TextEditProperties(TextBox owner) => this.owner = owner;

    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public int MaxLength { get => owner.MaxLength; set => owner.MaxLength = value; }
    /// <summary>
    /// Stored only, so an empty box here shows no prompt. DevExpress draws this text in grey while
    /// the editor is empty.
    /// </summary>
    public string NullValuePrompt { get; set; }
    public bool NullValuePromptShowForEmptyValue { get; set; }
    public bool UseSystemPasswordChar { get => owner.UseSystemPasswordChar; set => owner.UseSystemPasswordChar = value; }

    void ISupportInitialize.BeginInit() { }

    void ISupportInitialize.EndInit() { }
}

public class TextEdit : TextBox
{
    public TextEdit() => Properties = new TextEditProperties(this);

    public TextEditProperties Properties { get; }
}

// A multi-line TextBox; another thread reading Text gets the copy kept at each change.
public class MemoEdit : TextBox
{
    string text = "";

    public MemoEdit()
    {
        Multiline = true;
        AcceptsReturn = true;
        ScrollBars = ScrollBars.Vertical;
        Properties = new TextEditProperties(this);
    }

    public TextEditProperties Properties { get; }
    public override string Text { get => InvokeRequired ? text : base.Text; set => base.Text = value; }
    public object EditValue { get => Text; set => Text = value?.ToString(); }

    public event EventHandler EditValueChanged;

    protected override void OnTextChanged(EventArgs e)
    {
        text = base.Text;
        base.OnTextChanged(e);
        EditValueChanged?.Invoke(this, e);
    }
}

public class CheckEditProperties : ISupportInitialize
{
    readonly CheckBox owner;

    internal CheckEditProperties(CheckBox owner) => this.owner = owner;

    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public string Caption { get => owner.Text; set => owner.Text = value; }

    void ISupportInitialize.BeginInit() { }

    void ISupportInitialize.EndInit() { }
}

public class CheckEdit : CheckBox
{
    public CheckEdit() => Properties = new CheckEditProperties(this);

    public CheckEditProperties Properties { get; }
}

public class ComboBoxProperties
{
    readonly ComboBox owner;

    internal ComboBoxProperties(ComboBox owner) => this.owner = owner;

    public ComboBox.ObjectCollection Items => owner.Items;
}

// A drop-down list that can't be typed in.
public class ComboBoxEdit : ComboBox
{
    public ComboBoxEdit()
    {
        // This stub always uses DropDownList. A DevExpress ComboBoxEdit lets the user type unless
        // its TextEditStyle is set to DisableTextEditor.
        DropDownStyle = ComboBoxStyle.DropDownList;
        Properties = new ComboBoxProperties(this);
    }

    public ComboBoxProperties Properties { get; }
}
