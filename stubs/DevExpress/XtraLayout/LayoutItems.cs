// Stand-in for DevExpress.XtraLayout (DevExpress WinForms, not served): the items of a layout: a control with
// its caption, empty space, a label, groups of items (with a border and caption or without) and tabbed groups.
// Each item has the place and size the designer gave it inside its group; the layout control places them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// An item of a layout, placed at <see cref="Location"/> with <see cref="Size"/> inside its group (as the
    /// designer made them; the layout control stretches and moves them to fit its size).
    /// </summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private LayoutVisibility _visibility;
        private string _text;
        private bool _textVisible = true;

        public string Name { get; set; }

        public string CustomizationFormText { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public object Tag { get; set; }

        public string Text
        {
            get { return _text; }
            set { _text = value; Changed(); }
        }

        public bool TextVisible
        {
            get { return _textVisible; }
            set { _textVisible = value; Changed(); }
        }

        public Size TextSize { get; set; }

        public Locations TextLocation { get; set; }

        public bool AllowHotTrack { get; set; }

        public bool AllowHtmlStringInCaption { get; set; }

        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        public Utils.Padding Padding { get; set; }

        /// <summary>
        /// Whether the item is shown; a hidden item's space goes to the items below it when no other item shares it.
        /// </summary>
        public LayoutVisibility Visibility
        {
            get { return _visibility; }
            set { _visibility = value; Changed(); }
        }

        /// <summary>
        /// The layout control the item is in, once its group is the control's root or in it.
        /// </summary>
        internal LayoutControl Owner { get; set; }

        internal bool IsShown => Visibility == LayoutVisibility.Always || Visibility == LayoutVisibility.OnlyInRuntime;

        /// <summary>
        /// The caption shown, without the tags of HTML text.
        /// </summary>
        internal string Caption => AllowHtmlStringInCaption && Text != null ? System.Text.RegularExpressions.Regex.Replace(Text, "<[^>]*>", string.Empty) : Text;

        /// <summary>
        /// Where the item was placed last, in the layout control.
        /// </summary>
        internal Rectangle Bounds { get; set; }

        internal void Changed() => Owner?.LayoutChanged();

        internal virtual IEnumerable<BaseLayoutItem> Children => Enumerable.Empty<BaseLayoutItem>();

        public void BeginInit()
        {
        }

        public void EndInit() => Changed();
    }

    /// <summary>
    /// An item holding a control, with its caption to the left (or above, for TextLocation Top).
    /// </summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control _control;

        public Control Control
        {
            get { return _control; }
            set { _control = value; Changed(); }
        }

        public Size MinSize { get; set; }

        public Size MaxSize { get; set; }

        public SizeConstraintsType SizeConstraintsType { get; set; }

        public TextAlignModeItem TextAlignMode { get; set; }

        public int TextToControlDistance { get; set; } = 5;

        public bool TrimClientAreaToControl { get; set; }
    }

    /// <summary>
    /// Empty space in a layout.
    /// </summary>
    public class EmptySpaceItem : LayoutControlItem
    {
        public EmptySpaceItem()
        {
            TextVisible = false;
        }
    }

    /// <summary>
    /// A text in a layout: its caption alone.
    /// </summary>
    public class SimpleLabelItem : EmptySpaceItem
    {
        public SimpleLabelItem()
        {
            TextVisible = true;
        }
    }

    /// <summary>
    /// A group of items; with <see cref="GroupBordersVisible"/>, drawn in a frame under its caption.
    /// </summary>
    public class LayoutGroup : BaseLayoutItem
    {
        private bool _enabled = true;
        private bool _groupBordersVisible = true;

        public LayoutGroup()
        {
            Items = new LayoutGroupItemCollection(this);
        }

        public LayoutGroupItemCollection Items { get; }

        public bool GroupBordersVisible
        {
            get { return _groupBordersVisible; }
            set { _groupBordersVisible = value; Changed(); }
        }

        /// <summary>
        /// Whether the controls of the group's items are enabled.
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Changed(); }
        }

        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();

        internal override IEnumerable<BaseLayoutItem> Children => Items;
    }

    public class LayoutControlGroup : LayoutGroup
    {
    }

    /// <summary>
    /// Groups shown as tab pages, one at a time, under a row of tab headers.
    /// </summary>
    public class TabbedGroup : BaseLayoutItem
    {
        private int _selectedTabPageIndex;
        private DefaultBoolean _showTabHeader;
        private LayoutGroup _pendingPage;

        public TabbedGroup()
        {
            TabPages = new TabbedGroupPagesCollection(this);
            TabPages.Changed += (sender, e) =>
            {
                if (_pendingPage != null && TabPages.Contains(_pendingPage))
                {
                    SelectedTabPageIndex = TabPages.IndexOf(_pendingPage);
                    _pendingPage = null;
                }
            };
        }

        public event EventHandler SelectedPageChanged;

        public TabbedGroupPagesCollection TabPages { get; }

        public int SelectedTabPageIndex
        {
            get { return _selectedTabPageIndex; }
            set
            {
                if (_selectedTabPageIndex == value)
                    return;
                _selectedTabPageIndex = value;
                Changed();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public LayoutGroup SelectedTabPage
        {
            get { return _selectedTabPageIndex >= 0 && _selectedTabPageIndex < TabPages.Count ? TabPages[_selectedTabPageIndex] : null; }
            set
            {
                // A designer names the selected page before it adds the pages: it is selected once it is added.
                if (value != null && !TabPages.Contains(value))
                    _pendingPage = value;
                else
                    SelectedTabPageIndex = TabPages.IndexOf(value);
            }
        }

        public DefaultBoolean ShowTabHeader
        {
            get { return _showTabHeader; }
            set { _showTabHeader = value; Changed(); }
        }

        internal override IEnumerable<BaseLayoutItem> Children => TabPages;
    }

    public class TabbedControlGroup : TabbedGroup
    {
    }

    /// <summary>
    /// The items of a group; an item added to a group of a layout control belongs to that control.
    /// </summary>
    public class LayoutGroupItemCollection : NotifyingCollection<BaseLayoutItem>
    {
        internal LayoutGroupItemCollection(BaseLayoutItem group)
        {
            Changed += (sender, e) => group.Owner?.Adopt(group);
        }

        public void AddRange(BaseLayoutItem[] items) => base.AddRange(items);
    }

    /// <summary>
    /// The pages of a tabbed group.
    /// </summary>
    public class TabbedGroupPagesCollection : NotifyingCollection<LayoutGroup>
    {
        internal TabbedGroupPagesCollection(BaseLayoutItem group)
        {
            Changed += (sender, e) => group.Owner?.Adopt(group);
        }

        public void AddRange(BaseLayoutItem[] items) => base.AddRange(items.Cast<LayoutGroup>());
    }

    /// <summary>
    /// How a group places its items' captions.
    /// </summary>
    public class OptionsItemText
    {
        public TextAlignModeGroup TextAlignMode { get; set; }

        public int TextToControlDistance { get; set; } = 5;
    }

    public class OptionsCustomizationForm
    {
        public Rectangle? DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class LayoutControlOptionsView
    {
        public bool UseDefaultDragAndDropRendering { get; set; }

        public bool UseParentAutoScaleFactor { get; set; }
    }

    public enum SizeConstraintsType
    {
        Default,
        SupportHorzAlignment,
        Custom,
    }

    public enum TextAlignModeGroup
    {
        UseParentOptions,
        AlignLocal,
        AlignWithChildren,
        AutoSize,
        CustomSize,
    }

    public enum TextAlignModeItem
    {
        UseParentOptions,
        AutoSize,
        CustomSize,
    }
}
