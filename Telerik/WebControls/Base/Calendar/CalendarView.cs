using System.Collections;

namespace Telerik.WebControls.Base.Calendar
{
    /// <summary>
    /// What the calendar shows: one month, or several months as child views.
    /// </summary>
    public abstract class CalendarView
    {
        private ArrayList _childViews = new ArrayList();

        public ArrayList ChildViews
        {
            get { return _childViews; }
        }

        /// <summary>
        /// The view's title as shown.
        /// </summary>
        public abstract string TitleContent { get; }
    }
}
