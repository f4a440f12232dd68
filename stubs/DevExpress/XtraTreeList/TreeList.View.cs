// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms, not served): how the tree list shows itself and
// takes the user's input: painting of headers, rows, cells (through their editor settings and the custom-draw
// events) and the summary footer; the auto-filter row; mouse, keyboard and node dragging; in-place editors.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        private const TextFormatFlags CellFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
        private readonly List<TextBox> _filterBoxes = new List<TextBox>();
        private readonly Dictionary<TreeListColumn, string> _filters = new Dictionary<TreeListColumn, string>();
        private HashSet<TreeListNode> _passing;
        private TreeListColumn _focusedColumn;
        private BaseEdit _editor;
        private Point _dragStart;

        /// <summary>
        /// Whether the auto-filter row holds a filter.
        /// </summary>
        internal bool IsFiltered => _passing != null;

        internal bool PassesFilter(TreeListNode node) => _passing == null || _passing.Contains(node);

        /// <summary>
        /// Finds the nodes that pass the filter: those whose cells match every filter text, and their parents.
        /// </summary>
        private void UpdateFilter()
        {
            var filters = _filters.Where(f => !string.IsNullOrEmpty(f.Value)).ToList();
            if (filters.Count == 0 || !OptionsBehavior.EnableFiltering)
            {
                _passing = null;
                return;
            }
            var passing = new HashSet<TreeListNode>();
            bool Visit(TreeListNode node)
            {
                bool pass = filters.All(f => Matches(node, f.Key, f.Value));
                foreach (var child in node.Nodes)
                    pass |= Visit(child);
                if (pass)
                    passing.Add(node);
                return pass;
            }
            foreach (var node in Nodes)
                Visit(node);
            _passing = passing;
        }

        private bool Matches(TreeListNode node, TreeListColumn column, string text)
        {
            var shown = DisplayText(node, column, CellRepositoryItem(node, column, false)) ?? string.Empty;
            return column.OptionsFilter.AutoFilterCondition == AutoFilterCondition.Contains || column.OptionsFilter.AutoFilterCondition == AutoFilterCondition.Default
                ? shown.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0
                : shown.StartsWith(text, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Places a text box over each column in the auto-filter row (when shown); typing in one filters the nodes.
        /// </summary>
        private void LayoutFilterRow()
        {
            var columns = ViewInfo.CalcColumns();
            bool show = OptionsView.ShowAutoFilterRow;
            for (int i = 0; i < columns.Count; i++)
            {
                if (i == _filterBoxes.Count)
                {
                    var box = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
                    box.TextChanged += (sender, e) =>
                    {
                        _filters[(TreeListColumn)box.Tag] = box.Text;
                        UpdateFilter();
                        LayoutChanged();
                    };
                    _filterBoxes.Add(box);
                    Controls.Add(box);
                }
                var filterBox = _filterBoxes[i];
                filterBox.Tag = columns[i].Key;
                filterBox.Visible = show;
                filterBox.Bounds = new Rectangle(columns[i].Value.X, ViewInfo.HeaderHeight - ViewInfo.FilterRowHeight, columns[i].Value.Width, ViewInfo.FilterRowHeight);
            }
        }

        /// <summary>
        /// The text a cell shows: its value (or the one GetNodeDisplayValue gives) as its editor settings show it.
        /// </summary>
        private string DisplayText(TreeListNode node, TreeListColumn column, RepositoryItem item)
        {
            var e = new GetNodeDisplayValueEventArgs(node, column, GetCellValue(node, column));
            GetNodeDisplayValue?.Invoke(this, e);
            return item != null ? item.GetDisplayText(e.Value) : Convert.ToString(e.Value);
        }

        private TreeListColumn ColumnAt(RowInfo row, int x) =>
            ViewInfo.CalcColumns().Where(c => x >= c.Value.X && x < c.Value.Right).Select(c => c.Key).FirstOrDefault();

        private Rectangle CellBounds(RowInfo row, TreeListColumn column)
        {
            var columns = ViewInfo.CalcColumns();
            int i = columns.FindIndex(c => c.Key == column);
            if (i < 0)
                return Rectangle.Empty;
            int left = i == 0 ? row.DataLocation.X : columns[i].Value.X;
            return new Rectangle(left, row.Bounds.Y, columns[i].Value.Right - left, row.Bounds.Height);
        }

        private bool CanEdit(TreeListColumn column) =>
            column != null && OptionsBehavior.Editable && column.OptionsColumn.AllowEdit && column.OptionsColumn.AllowFocus && !column.OptionsColumn.ReadOnly;

        /// <summary>
        /// Opens an editor over a cell, made from the cell's editor settings; each change of its value is posted to
        /// the record. Enter or leaving closes it, Escape too.
        /// </summary>
        private void OpenEditor(RowInfo row, TreeListColumn column)
        {
            CloseEditor();
            var item = CellRepositoryItem(row.Node, column, true) ?? new RepositoryItemTextEdit();
            var node = row.Node;
            var editor = item.CreateEditor();
            editor.EditValue = GetCellValue(node, column);
            editor.Bounds = CellBounds(row, column);
            editor.EditValueChanged += (sender, e) => SetCellValue(node, column, editor.EditValue);
            editor.Leave += (sender, e) => CloseEditor();
            foreach (var control in editor.Controls.Cast<Control>().Append(editor))
            {
                control.KeyDown += (sender, e) =>
                {
                    if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                    {
                        CloseEditor();
                        Focus();
                    }
                };
            }
            _editor = editor;
            Controls.Add(editor);
            editor.Focus();
        }

        private void CloseEditor()
        {
            var editor = _editor;
            _editor = null;
            if (editor == null)
                return;
            if (editor.Properties.OwnerEdit == editor)
                editor.Properties.OwnerEdit = null;
            Controls.Remove(editor);
            editor.Dispose();
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            CloseEditor();
            LayoutChanged();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var graphics = e.Graphics;
            if (Appearance.Empty.Options.UseBackColor)
            {
                using (var brush = new SolidBrush(Appearance.Empty.BackColor))
                    graphics.FillRectangle(brush, ClientRectangle);
            }
            var columns = ViewInfo.CalcColumns();
            if (OptionsView.ShowColumns)
            {
                foreach (var column in columns)
                {
                    graphics.FillRectangle(SystemBrushes.Control, column.Value);
                    graphics.DrawRectangle(SystemPens.ControlDark, column.Value.X, column.Value.Y, column.Value.Width - 1, column.Value.Height - 1);
                    TextRenderer.DrawText(graphics, column.Key.Caption ?? column.Key.FieldName, Font, column.Value, SystemColors.ControlText, CellFlags);
                }
            }
            foreach (var row in ViewInfo.CalcRows(_scrollBar.Value))
                PaintRow(graphics, row, columns);
            PaintFooter(graphics, columns);
        }

        private void PaintRow(Graphics graphics, RowInfo row, List<KeyValuePair<TreeListColumn, Rectangle>> columns)
        {
            var node = row.Node;
            bool focused = node == _focusedNode && OptionsSelection.EnableAppearanceFocusedRow;
            var back = focused ? (Appearance.FocusedRow.Options.UseBackColor ? Appearance.FocusedRow.BackColor : Focused ? SystemColors.Highlight : SystemColors.Control)
                : Appearance.Row.Options.UseBackColor ? Appearance.Row.BackColor : Color.Empty;
            if (!back.IsEmpty)
            {
                using (var brush = new SolidBrush(back))
                    graphics.FillRectangle(brush, row.Bounds);
            }
            if (node.HasChildren)
            {
                var button = new Rectangle(row.ButtonBounds.X + 4, row.ButtonBounds.Y + (row.ButtonBounds.Height - 9) / 2, 8, 8);
                graphics.DrawRectangle(SystemPens.ControlDark, button);
                graphics.DrawLine(SystemPens.ControlText, button.X + 2, button.Y + 4, button.Right - 2, button.Y + 4);
                if (!node.Expanded && !IsFiltered)
                    graphics.DrawLine(SystemPens.ControlText, button.X + 4, button.Y + 2, button.X + 4, button.Bottom - 2);
            }
            if (OptionsView.ShowCheckBoxes)
            {
                var check = new CustomDrawNodeCheckBoxEventArgs(node);
                CustomDrawNodeCheckBox?.Invoke(this, check);
                if (!check.Handled)
                {
                    var state = check.ObjectArgs.State == ObjectState.Disabled ? ButtonState.Inactive : ButtonState.Normal;
                    if (node.CheckState == CheckState.Indeterminate)
                        ControlPaint.DrawMixedCheckBox(graphics, row.CheckBounds, state | ButtonState.Checked);
                    else
                        ControlPaint.DrawCheckBox(graphics, row.CheckBounds, state | (node.Checked ? ButtonState.Checked : ButtonState.Normal));
                }
            }
            ResourceCache.DrawImage(graphics, SelectImageList, node.SelectImageIndex, row.SelectImageLocation);
            var image = new GetStateImageEventArgs(node, node.StateImageIndex);
            GetStateImage?.Invoke(this, image);
            ResourceCache.DrawImage(graphics, StateImageList, image.NodeImageIndex, row.StateImageLocation);
            var textColor = focused && Focused && !Appearance.FocusedRow.Options.UseBackColor ? SystemColors.HighlightText : ForeColor;
            foreach (var column in columns)
            {
                var cell = CellBounds(row, column.Key);
                var item = CellRepositoryItem(node, column.Key, false);
                var text = DisplayText(node, column.Key, item);
                var appearance = new AppearanceObject { Font = Appearance.Row.Options.UseFont ? Appearance.Row.Font : Font, ForeColor = textColor };
                var draw = new CustomDrawNodeCellEventArgs(node, column.Key, text, appearance);
                CustomDrawNodeCell?.Invoke(this, draw);
                if (draw.Handled)
                    continue;
                if (item != null && draw.CellText == text)
                    item.DrawCell(graphics, cell, GetCellValue(node, column.Key), appearance.Font, appearance.ForeColor, CellFlags);
                else
                    TextRenderer.DrawText(graphics, draw.CellText, appearance.Font, cell, appearance.ForeColor, CellFlags);
                if (OptionsView.ShowVertLines)
                    graphics.DrawLine(SystemPens.ControlLight, column.Value.Right - 1, row.Bounds.Top, column.Value.Right - 1, row.Bounds.Bottom);
            }
            if (OptionsView.ShowHorzLines)
                graphics.DrawLine(SystemPens.ControlLight, row.Bounds.Left, row.Bounds.Bottom - 1, row.Bounds.Right, row.Bounds.Bottom - 1);
        }

        /// <summary>
        /// Shows the columns' summaries in the footer: a count of the nodes, or the value GetCustomSummaryValue gives.
        /// </summary>
        private void PaintFooter(Graphics graphics, List<KeyValuePair<TreeListColumn, Rectangle>> columns)
        {
            int height = ViewInfo.FooterHeight;
            if (height == 0)
                return;
            var footer = new Rectangle(0, ClientSize.Height - height, ViewWidth, height);
            graphics.FillRectangle(SystemBrushes.Control, footer);
            foreach (var column in columns.Where(c => c.Key.SummaryFooter == SummaryItemType.Custom || c.Key.SummaryFooter == SummaryItemType.Count))
            {
                object value;
                if (column.Key.SummaryFooter == SummaryItemType.Count)
                    value = ViewInfo.VisibleNodes().Count;
                else
                {
                    var e = new GetCustomSummaryValueEventArgs(column.Key);
                    GetCustomSummaryValue?.Invoke(this, e);
                    value = e.CustomValue;
                }
                var text = string.Format(string.IsNullOrEmpty(column.Key.SummaryFooterStrFormat) ? "{0}" : column.Key.SummaryFooterStrFormat, value);
                TextRenderer.DrawText(graphics, text, Font, new Rectangle(column.Value.X, footer.Y, column.Value.Width, height), SystemColors.ControlText, CellFlags);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            CloseEditor();
            Focus();
            _dragStart = e.Location;
            var row = ViewInfo.CalcRows(_scrollBar.Value).FirstOrDefault(r => r.Bounds.Contains(e.Location));
            if (row == null || e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
                return;
            if (row.Node.HasChildren && row.ButtonBounds.Contains(e.Location))
            {
                row.Node.Expanded = !row.Node.Expanded;
                return;
            }
            FocusedNode = row.Node;
            if (e.Button != MouseButtons.Left)
                return;
            if (OptionsView.ShowCheckBoxes && row.CheckBounds.Contains(e.Location))
            {
                UserCheck(row.Node);
                return;
            }
            _focusedColumn = ColumnAt(row, e.X);
            if (CanEdit(_focusedColumn) && OptionsBehavior.ImmediateEditor)
                OpenEditor(row, _focusedColumn);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var drag = SystemInformation.DragSize;
            if (e.Button == MouseButtons.Left && _editor == null && _focusedNode != null && OptionsDragAndDrop.DragNodesMode != DragNodesMode.None
                && (Math.Abs(e.X - _dragStart.X) > drag.Width || Math.Abs(e.Y - _dragStart.Y) > drag.Height))
                DoDragDrop(_focusedNode, DragDropEffects.Move | DragDropEffects.Copy);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (OptionsBehavior.AllowExpandOnDblClick && _editor == null && _focusedNode != null && _focusedNode.HasChildren)
                _focusedNode.Expanded = !_focusedNode.Expanded;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (_scrollBar.Visible)
                _scrollBar.Value = Math.Max(0, Math.Min(_scrollBar.Maximum - _scrollBar.LargeChange + 1, _scrollBar.Value - e.Delta / 40));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (_focusedNode == null)
                return;
            var nodes = ViewInfo.VisibleNodes();
            int index = nodes.IndexOf(_focusedNode);
            switch (e.KeyCode)
            {
                case Keys.Up when index > 0:
                    FocusedNode = nodes[index - 1];
                    break;
                case Keys.Down when index < nodes.Count - 1:
                    FocusedNode = nodes[index + 1];
                    break;
                case Keys.Left:
                    if (_focusedNode.Expanded)
                        _focusedNode.Expanded = false;
                    else if (_focusedNode.ParentNode != null)
                        FocusedNode = _focusedNode.ParentNode;
                    break;
                case Keys.Right:
                    _focusedNode.Expanded = true;
                    break;
                case Keys.Space when OptionsView.ShowCheckBoxes:
                    UserCheck(_focusedNode);
                    break;
            }
        }
    }
}
