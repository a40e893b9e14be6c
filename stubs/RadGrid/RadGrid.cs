// Stand-in for the maker's separate grid product, which no package registry serves. It holds only
// the members that DatePickerColumnEditor calls; see the README.
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    /// <summary>
    /// A grid showing its data source an item a row, with Edit / Update / Cancel. The rows, the
    /// edit index and the commands are those of a DataGrid, the grid's one child.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadGrid : WebControl, INamingContainer
    {
        private object _dataSource;
        private GridColumnCollection _columns = new GridColumnCollection();
        private GridTableView _tableView;
        private DataGrid _dataGrid;

        /// <summary>
        /// Raised whenever the grid needs its data: on the first request and after each command.
        /// </summary>
        public event GridNeedDataSourceEventHandler NeedDataSource;

        /// <summary>
        /// Raised on Update, before the grid leaves edit mode and binds again.
        /// </summary>
        public event GridCommandEventHandler UpdateCommand;

        /// <summary>
        /// Raised for each editable column of the row being edited; a handler may replace the
        /// grid's own editor.
        /// </summary>
        public event GridCreateColumnEditorEventHandler CreateColumnEditor;

        public RadGrid()
        {
            _tableView = new GridTableView(this);
        }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridColumnCollection Columns
        {
            get { return _columns; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            _dataGrid = new DataGrid();
            _dataGrid.AutoGenerateColumns = false;
            foreach (GridColumn column in _columns)
            {
                _dataGrid.Columns.Add(column.CreateDataGridColumn(this));
            }
            _dataGrid.EditCommand += new DataGridCommandEventHandler(DataGrid_EditCommand);
            _dataGrid.UpdateCommand += new DataGridCommandEventHandler(DataGrid_UpdateCommand);
            _dataGrid.CancelCommand += new DataGridCommandEventHandler(DataGrid_CancelCommand);
            Controls.Add(_dataGrid);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!Page.IsPostBack)
            {
                Rebind();
            }
        }

        /// <summary>
        /// Asks for the data and binds the rows to it.
        /// </summary>
        private void Rebind()
        {
            EnsureChildControls();
            if (NeedDataSource != null)
            {
                NeedDataSource(this, new GridNeedDataSourceEventArgs());
            }
            _dataGrid.DataSource = _dataSource;
            _dataGrid.DataBind();
        }

        /// <summary>
        /// Makes the editor of a column in the edited row: the grid's own, or the one a
        /// CreateColumnEditor handler gives; its controls go into the cell.
        /// </summary>
        internal void CreateEditor(GridEditableColumn column, TableCell cell)
        {
            GridCreateColumnEditorEventArgs args = new GridCreateColumnEditorEventArgs(column, new GridTextColumnEditor());
            if (CreateColumnEditor != null)
            {
                CreateColumnEditor(this, args);
            }
            args.ColumnEditor.AddControls(cell);
            column.ColumnEditor = args.ColumnEditor;
        }

        private void DataGrid_EditCommand(object source, DataGridCommandEventArgs e)
        {
            _dataGrid.EditItemIndex = e.Item.ItemIndex;
            Rebind();
        }

        private void DataGrid_UpdateCommand(object source, DataGridCommandEventArgs e)
        {
            foreach (GridColumn column in _columns)
            {
                if (column is GridEditableColumn)
                {
                    ((GridEditableColumn)column).ColumnEditor.LoadControls();
                }
            }
            if (UpdateCommand != null)
            {
                UpdateCommand(this, new GridCommandEventArgs(new GridItem(_tableView, e.Item.DataSetIndex)));
            }
            _dataGrid.EditItemIndex = -1;
            Rebind();
        }

        private void DataGrid_CancelCommand(object source, DataGridCommandEventArgs e)
        {
            _dataGrid.EditItemIndex = -1;
            Rebind();
        }
    }

    /// <summary>
    /// The grid's table: its columns.
    /// </summary>
    public class GridTableView
    {
        private RadGrid _owner;

        internal GridTableView(RadGrid owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// The column with this UniqueName, or null.
        /// </summary>
        public GridColumn GetColumn(string uniqueName)
        {
            foreach (GridColumn column in _owner.Columns)
            {
                if (column.UniqueName == uniqueName)
                {
                    return column;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// The columns of the markup's Columns tag.
    /// </summary>
    public class GridColumnCollection : CollectionBase
    {
        public GridColumn this[int index]
        {
            get { return (GridColumn)List[index]; }
        }

        public void Add(GridColumn column)
        {
            List.Add(column);
        }
    }

    public abstract class GridColumn
    {
        private string _uniqueName;

        /// <summary>
        /// The column's name; also its header.
        /// </summary>
        public string UniqueName
        {
            get { return _uniqueName; }
            set { _uniqueName = value; }
        }

        /// <summary>
        /// The DataGrid column that does the column's work.
        /// </summary>
        internal abstract DataGridColumn CreateDataGridColumn(RadGrid owner);
    }

    /// <summary>
    /// A column with Edit in its rows, and Update and Cancel in the edited row.
    /// </summary>
    public class GridEditCommandColumn : GridColumn
    {
        internal override DataGridColumn CreateDataGridColumn(RadGrid owner)
        {
            EditCommandColumn column = new EditCommandColumn();
            column.EditText = "Edit";
            column.UpdateText = "Update";
            column.CancelText = "Cancel";
            return column;
        }
    }

    public abstract class GridEditableColumn : GridColumn
    {
        private GridColumnEditor _columnEditor;

        /// <summary>
        /// The editor of this column in the edited row.
        /// </summary>
        public GridColumnEditor ColumnEditor
        {
            get { return _columnEditor; }
            internal set { _columnEditor = value; }
        }
    }

    /// <summary>
    /// A column showing each row's data item; in the edited row, the item in the column's editor.
    /// </summary>
    public class GridBoundColumn : GridEditableColumn
    {
        internal override DataGridColumn CreateDataGridColumn(RadGrid owner)
        {
            return new GridDataGridColumn(owner, this);
        }
    }

    /// <summary>
    /// The DataGrid column of a GridBoundColumn.
    /// </summary>
    internal class GridDataGridColumn : DataGridColumn
    {
        private RadGrid _owner;
        private GridEditableColumn _column;

        public GridDataGridColumn(RadGrid owner, GridEditableColumn column)
        {
            _owner = owner;
            _column = column;
            HeaderText = column.UniqueName;
        }

        public override void InitializeCell(TableCell cell, int columnIndex, ListItemType itemType)
        {
            base.InitializeCell(cell, columnIndex, itemType);
            if (itemType == ListItemType.EditItem)
            {
                _owner.CreateEditor(_column, cell);
            }
            if (itemType != ListItemType.Header && itemType != ListItemType.Footer && itemType != ListItemType.Pager)
            {
                cell.DataBinding += new EventHandler(Cell_DataBinding);
            }
        }

        private void Cell_DataBinding(object sender, EventArgs e)
        {
            TableCell cell = (TableCell)sender;
            DataGridItem item = (DataGridItem)cell.NamingContainer;
            string value = Convert.ToString(item.DataItem);
            if (item.ItemType == ListItemType.EditItem)
            {
                GridTextColumnEditor editor = _column.ColumnEditor as GridTextColumnEditor;
                if (editor != null)
                {
                    editor.Text = value;
                }
            }
            else
            {
                cell.Text = HttpUtility.HtmlEncode(value);
            }
        }
    }

    /// <summary>
    /// What edits a column's value in the edited row: controls it puts into the row's cell.
    /// </summary>
    public abstract class GridColumnEditor
    {
        private Control _containerControl;

        /// <summary>
        /// The cell holding the editor's controls.
        /// </summary>
        public Control ContainerControl
        {
            get { return _containerControl; }
        }

        /// <summary>
        /// True once the editor holds its controls.
        /// </summary>
        public abstract bool IsInitialized { get; }

        protected abstract void AddControlsToContainer();

        protected abstract void LoadControlsFromContainer();

        internal void AddControls(Control container)
        {
            _containerControl = container;
            AddControlsToContainer();
        }

        /// <summary>
        /// Takes the controls from the container when the editor does not hold them yet.
        /// </summary>
        internal void LoadControls()
        {
            if (!IsInitialized)
            {
                LoadControlsFromContainer();
            }
        }
    }

    /// <summary>
    /// The grid's own editor: a text box.
    /// </summary>
    public class GridTextColumnEditor : GridColumnEditor
    {
        private TextBox _textBox;

        public override bool IsInitialized
        {
            get { return _textBox != null; }
        }

        public virtual string Text
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value; }
        }

        protected override void AddControlsToContainer()
        {
            _textBox = new TextBox();
            ContainerControl.Controls.Add(_textBox);
        }

        protected override void LoadControlsFromContainer()
        {
            _textBox = (TextBox)ContainerControl.Controls[0];
        }
    }

    /// <summary>
    /// A row of the grid, as a command's handler sees it.
    /// </summary>
    public class GridItem
    {
        private GridTableView _ownerTableView;
        private int _dataSetIndex;

        internal GridItem(GridTableView ownerTableView, int dataSetIndex)
        {
            _ownerTableView = ownerTableView;
            _dataSetIndex = dataSetIndex;
        }

        public GridTableView OwnerTableView
        {
            get { return _ownerTableView; }
        }

        /// <summary>
        /// The row's index in the data source.
        /// </summary>
        public int DataSetIndex
        {
            get { return _dataSetIndex; }
        }
    }

    public class GridNeedDataSourceEventArgs : EventArgs
    {
    }

    public delegate void GridNeedDataSourceEventHandler(object source, GridNeedDataSourceEventArgs e);

    public class GridCommandEventArgs : EventArgs
    {
        private GridItem _item;

        public GridCommandEventArgs(GridItem item)
        {
            _item = item;
        }

        public GridItem Item
        {
            get { return _item; }
        }
    }

    public delegate void GridCommandEventHandler(object source, GridCommandEventArgs e);

    public class GridCreateColumnEditorEventArgs : EventArgs
    {
        private GridColumn _column;
        private GridColumnEditor _columnEditor;

        public GridCreateColumnEditorEventArgs(GridColumn column, GridColumnEditor columnEditor)
        {
            _column = column;
            _columnEditor = columnEditor;
        }

        public GridColumn Column
        {
            get { return _column; }
        }

        public GridColumnEditor ColumnEditor
        {
            get { return _columnEditor; }
            set { _columnEditor = value; }
        }
    }

    public delegate void GridCreateColumnEditorEventHandler(object sender, GridCreateColumnEditorEventArgs e);
}
