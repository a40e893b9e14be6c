/*
 * Generates client script for a masked input control. ClientPropertyWriter writes assignments and
 * method calls on the browser object stored under the control's ClientID, and skips values that
 * equal a given default. DatePart lists the kinds of date mask segments. DatePartIndexMap
 * collects, for each kind, the positions where it occurs and renders them as a nested JavaScript
 * array literal.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;

using Telerik.WebControls.RadInputUtils;

namespace Telerik.WebControls
{
    ///<summary>
    ///Responsible for generating the JSCode based on the RadInput state
    ///</summary>
    internal class ClientPropertyWriter
    {
        /// <summary>
        /// The writer receives the script text; the control supplies the ClientID used in the
        /// window lookups.
        /// </summary>
        private HtmlTextWriter _htmlWriter;
        private RadMaskedInputControl _control;

        public ClientPropertyWriter(RadMaskedInputControl control, HtmlTextWriter writer)
        {
            _htmlWriter = writer;
            _control = control;
        }

        #region StringProperty(string, string)
        public void StringProperty(string property, string value)
        {
            // Example: property "mask" with value "99" for ClientID "x" produces
            // window["x"].mask="99";.
            _htmlWriter.Write(String.Format("window[\"{0}\"].{1}=\"{2}\";", _control.ClientID, property, value));
        }
        #endregion

        #region StringProperty(string, string, string)
        public void StringProperty(string property, string value, string defaultValue)
        {
            // Leaves out the assignment when value equals the default by string equality.
            if (value != defaultValue)
            {
                StringProperty(property, value);
            }
        }
        #endregion

        #region InvokeMethod(string, string)
        public void InvokeMethod(string methodName, string methodParams)
        {
            // methodParams goes verbatim between the parentheses, so callers pass arguments that
            // are already formatted.
            _htmlWriter.Write(String.Format("window[\"{0}\"].{1}({2});", _control.ClientID, methodName, methodParams));
        }
        #endregion

        #region BooleanProperty(string, bool)
        public void BooleanProperty(string property, bool value)
        {
            // bool.ToString gives "True" or "False", and lowering the case turns these into the
            // JavaScript literals true and false.
            _htmlWriter.Write(String.Format("window[\"{0}\"].{1}={2};", _control.ClientID, property, value.ToString().ToLower()));
        }
        #endregion

        #region BooleanProperty(string, bool, bool)
        public void BooleanProperty(string property, bool value, bool defaultValue)
        {
            if (value != defaultValue)
            {
                BooleanProperty(property, value);
            }
        }
        #endregion

        #region EnumProperty(string, Enum, Enum)
        public void EnumProperty(string property, Enum value, Enum defaultValue)
        {
            // Compared with Equals and then written as the enum's integer value; for example, a
            // value whose underlying number is 1 yields "=1;".
            if (!value.Equals(defaultValue))
            {
                _htmlWriter.Write(String.Format("window[\"{0}\"].{1}={2};", _control.ClientID, property, Convert.ToInt32(value)));
            }
        }
        #endregion
    }

    #region DatePart
    /// <summary>
    /// The numeric values serve as indexes into the DatePartIndexMap lists, so they must stay 0 to
    /// 9 in sequence.
    /// </summary>
    internal enum DatePart : short
    {
        Year = 0,
        FullYear = 1,
        Month = 2,
        Day = 3,
        DayOfWeek = 4,
        Hour12 = 5,
        Hour24 = 6,
        AMPM = 7,
        Minute = 8,
        Second = 9
    }
    #endregion

    #region DatePartIndexMap
    ///<summary>
    /// Holds part indexes in the mask for each type of mask part
    ///</summary>
    internal class DatePartIndexMap
    {
        /// <summary>
        /// Holds one list per DatePart, indexed by its numeric value; each entry is a mask index
        /// stored as a string.
        /// </summary>
        private ArrayList[] _ArrayLists;

        public DatePartIndexMap()
        {
            Clear();
        }

        public void AddTo(DatePart partType, int index)
        {
            // Stores the index as text so that rendering can join it directly.
            _ArrayLists[(int) partType].Add(index.ToString());
        }

        public void Clear()
        {
            // Sized from the enum's name count (10), so each DatePart value from 0 to 9 has a
            // slot; calling Clear drops all collected indexes.
            _ArrayLists = new ArrayList[Enum.GetNames(typeof(DatePart)).Length];
            for (int i = 0; i < _ArrayLists.Length; i++)
            {
                _ArrayLists[i] = new ArrayList();
            }
        }

        public string JSArrayDeclaration
        {
            get
            {
                // Example: Month at indexes 0 and 3, Day at 5 and all else empty renders as [[],
                // [], [0, 3], [5], [], [], [], [], [], []].
                ArrayList outer = new ArrayList();
                foreach (ArrayList inner in _ArrayLists)
                {
                    outer.Add(String.Format("[{0}]", RenderArrayList(inner)));
                }
                return String.Format("[{0}]", RenderArrayList(outer));
            }
        }

        private static string RenderArrayList(ArrayList al)
        {
            // Joins with a comma and a space; an empty list gives an empty string, which renders
            // as [].
            return String.Join(", ", (string[]) al.ToArray(typeof(string)));
        }
    }
    #endregion
}
