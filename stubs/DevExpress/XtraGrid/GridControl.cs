// Stand-in for DevExpress.XtraGrid (DevExpress WinForms, not served): the grid control, a WinForms control
// hosting a DataGridView in virtual mode, whose main view (a GridView) gives its columns and rows.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows the records of <see cref="DataSource"/> as its <see cref="MainView"/> lays them out.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        private readonly Label _loading = new Label { Text = "Loading...", TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Fill, Visible = false };
        private object _dataSource;
        private BaseView _mainView;
        private int _initCount;

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Controls.Add(_loading);
            Controls.Add(Grid);
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                RefreshDataSource();
            }
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                if (value != null)
                    value.GridControl = this;
            }
        }

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public bool ShowOnlyPredefinedDetails { get; set; }

        /// <summary>
        /// The record navigator under the grid; the stand-in shows none.
        /// </summary>
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        internal DataGridView Grid { get; } = new DataGridView
        {
            VirtualMode = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoGenerateColumns = false,
            BackgroundColor = SystemColors.Window,
            BorderStyle = System.Windows.Forms.BorderStyle.None,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
        };

        internal bool Initializing => _initCount > 0;

        /// <summary>
        /// Reads the records of the data source anew.
        /// </summary>
        public void RefreshDataSource() => _mainView?.RefreshData();

        public void BeginInit() => _initCount++;

        public void EndInit()
        {
            if (_initCount > 0 && --_initCount == 0)
                _mainView?.Rebuild();
        }

        internal void ShowLoading(bool show)
        {
            _loading.Visible = show;
            if (show)
                _loading.BringToFront();
        }
    }

    /// <summary>
    /// The views of a grid control.
    /// </summary>
    public class ViewRepositoryCollection : NotifyingCollection<BaseView>
    {
        public void AddRange(BaseView[] views) => base.AddRange(views);
    }

    /// <summary>
    /// The navigator of a grid's records.
    /// </summary>
    public class ControlNavigator : Control
    {
    }
}
