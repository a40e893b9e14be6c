// Stand-in for the maker's separate grid product, which no package registry serves. It holds only
// the members that 002_DatePickerColumnEditor calls; see the README.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public class RadGrid : WebControl, INamingContainer
    {
        private object _dataSource;

        public event GridNeedDataSourceEventHandler NeedDataSource;
        public event GridCommandEventHandler UpdateCommand;
        public event GridCreateColumnEditorEventHandler CreateColumnEditor;

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }
    }

    public class GridTableView
    {
        public GridColumn GetColumn(string uniqueName)
        {
            throw new NotImplementedException();
        }
    }

    public class GridColumn
    {
        private string _uniqueName;

        public string UniqueName
        {
            get { return _uniqueName; }
            set { _uniqueName = value; }
        }
    }

    public class GridEditableColumn : GridColumn
    {
        private GridColumnEditor _columnEditor;

        public GridColumnEditor ColumnEditor
        {
            get { return _columnEditor; }
        }
    }

    public class GridBoundColumn : GridEditableColumn
    {
    }

    public abstract class GridColumnEditor
    {
        private Control _containerControl;

        public Control ContainerControl
        {
            get { return _containerControl; }
        }

        public abstract bool IsInitialized { get; }

        protected abstract void AddControlsToContainer();

        protected abstract void LoadControlsFromContainer();
    }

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

    public class GridItem
    {
        private GridTableView _ownerTableView;
        private int _dataSetIndex;

        public GridTableView OwnerTableView
        {
            get { return _ownerTableView; }
        }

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
