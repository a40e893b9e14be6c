using System;
using System.Web.UI.WebControls;
using Telerik.WebControls.RadCalendarSelectors;

namespace Telerik.WebControls.Base.Calendar.Events
{
	/// <summary>
	/// Event data passed to handlers just before a selector cell is drawn; both values are fixed at
	/// construction and exposed read-only.
	/// </summary>
	public sealed class SelectorCellRenderEventArgs : EventArgs  
	{
		private TableCell _cell = null;

        private SelectorType _selectorType = SelectorType.Unknown;

        /// <summary>
        /// The cell and type are stored as given, with no null or range check.
        /// </summary>
        public SelectorCellRenderEventArgs(TableCell cell, SelectorType type)
        {
            _cell = cell;
            _selectorType = type;
        }
		///<summary>
		///The cell that is about to get renedered.
		///</summary>
		public TableCell Cell
		{
			get
			{
                return _cell;
			}
		}

        ///<summary>
        /// The type of selector that the rendered cell represents
        ///</summary>
        public SelectorType SelectorType
        {
            get
            {
                return _selectorType;
            }
        }

	}

	/// <summary>
	/// Handler signature for the selector cell render event.
	/// </summary>
	public delegate void SelectorCellRenderEventHandler(object sender, SelectorCellRenderEventArgs e);
}
