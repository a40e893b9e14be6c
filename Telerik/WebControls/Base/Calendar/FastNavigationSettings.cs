/*
 * Reads and writes three chooser captions under view-state keys prefixed "FastNavigation.", and
 * returns a fixed default while a key is unset. The type converter lets a designer expand it as a
 * nested property.
 */
using System.ComponentModel;
using System.Web.UI;

namespace Telerik.WebControls.Base.Calendar
{
    /// <summary>
    /// Captions of the month/year chooser's buttons, kept in the calendar's view state.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FastNavigationSettings
    {
        private StateBag _viewState;

        public FastNavigationSettings(StateBag viewState)
        {
            _viewState = viewState;
        }

        /// <summary>
        /// Builds the full key from the short one, so each setter's literal key must be this prefix
        /// plus the short key passed here, or its writes are never read back.
        /// </summary>
        private string Get(string key, string defaultValue)
        {
            object value = _viewState["FastNavigation." + key];
            return value == null ? defaultValue : (string)value;
        }

        [DefaultValue("OK"), NotifyParentProperty(true)]
        public string OkButtonCaption
        {
            get { return Get("Ok", "OK"); }
            set { _viewState["FastNavigation.Ok"] = value; }
        }

        [DefaultValue("Cancel"), NotifyParentProperty(true)]
        public string CancelButtonCaption
        {
            get { return Get("Cancel", "Cancel"); }
            set { _viewState["FastNavigation.Cancel"] = value; }
        }

        [DefaultValue("Today"), NotifyParentProperty(true)]
        public string TodayButtonCaption
        {
            get { return Get("Today", "Today"); }
            set { _viewState["FastNavigation.Today"] = value; }
        }
    }
}
