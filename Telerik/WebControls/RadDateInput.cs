using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Text;
using System.Web.UI;
using Telerik.WebControls.Design;

namespace Telerik.WebControls
{
    /// <summary>
    /// A text box holding a date in <see cref="DateFormat"/>.
    /// </summary>
    public class RadDateInput : RadMaskedInputControl, IPostBackDataHandler
    {
        private const string SCRIPT_FILE = "RadDateInput.js";

        /// <summary>
        /// The format the date is written and read in; a one-letter standard format stands for
        /// the current culture's pattern.
        /// </summary>
        [Category("Behavior"), Editor(typeof(DateFormatEditor), typeof(UITypeEditor))]
        public string DateFormat
        {
            get
            {
                object format = ViewState["DateFormat"];
                return format == null ? CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern : (string)format;
            }
            set { ViewState["DateFormat"] = value; }
        }

        /// <summary>
        /// The date in the box; null when it is empty or its text is not a date in DateFormat.
        /// </summary>
        [Bindable(true), DefaultValue(null)]
        public DateTime? SelectedDate
        {
            get { return (DateTime?)ViewState["SelectedDate"]; }
            set { ViewState["SelectedDate"] = value; }
        }

        #region Mask parts

        /// <summary>
        /// DateFormat as a custom pattern: a standard format letter becomes the culture's pattern.
        /// </summary>
        internal string DatePattern
        {
            get
            {
                string format = DateFormat;
                if (format.Length == 1)
                {
                    return CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(format[0])[0];
                }
                return format;
            }
        }

        /// <summary>
        /// The index of each part of the pattern in the pattern's sequence of parts, by part kind;
        /// literals (quoted, escaped or other characters) are not parts.
        /// </summary>
        internal DatePartIndexMap DatePartIndexMap
        {
            get
            {
                DatePartIndexMap map = new DatePartIndexMap();
                string pattern = DatePattern;
                int index = 0;
                int i = 0;
                while (i < pattern.Length)
                {
                    char c = pattern[i];
                    int length = 1;
                    if (c == '\'' || c == '"')
                    {
                        int end = pattern.IndexOf(c, i + 1);
                        i = end < 0 ? pattern.Length : end + 1;
                        continue;
                    }
                    if (c == '\\')
                    {
                        i += 2;
                        continue;
                    }
                    while (i + length < pattern.Length && pattern[i + length] == c)
                    {
                        length++;
                    }
                    i += length;
                    switch (c)
                    {
                        case 'y': map.AddTo(length <= 2 ? DatePart.Year : DatePart.FullYear, index++); break;
                        case 'M': map.AddTo(DatePart.Month, index++); break;
                        case 'd': map.AddTo(length <= 2 ? DatePart.Day : DatePart.DayOfWeek, index++); break;
                        case 'h': map.AddTo(DatePart.Hour12, index++); break;
                        case 'H': map.AddTo(DatePart.Hour24, index++); break;
                        case 't': map.AddTo(DatePart.AMPM, index++); break;
                        case 'm': map.AddTo(DatePart.Minute, index++); break;
                        case 's': map.AddTo(DatePart.Second, index++); break;
                    }
                }
                return map;
            }
        }

        #endregion

        #region Rendering

        internal override string ClientClassName
        {
            get { return "RadDateInput"; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Input; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (this.ID == null)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID);
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, this.UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, FormatDate(SelectedDate));
            base.AddAttributesToRender(writer);
        }

        /// <summary>
        /// A date as the box shows it: in DateFormat, or empty with none.
        /// </summary>
        internal string FormatDate(DateTime? date)
        {
            return date.HasValue ? date.Value.ToString(DateFormat, CultureInfo.CurrentCulture) : string.Empty;
        }

        /// <summary>
        /// Renders the box, its script file once per page and its client object; when the
        /// working conditions fail, their error instead.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            string error;
            if (!this.CheckWorkingConditions(out error))
            {
                writer.Write(error);
                return;
            }
            this.WriteScriptFilesOnce(writer, SCRIPT_FILE, SCRIPT_FILE);
            base.Render(writer);
            this.WriteClientObject(writer);
        }

        internal override void WriteClientProperties(ClientPropertyWriter propertyWriter)
        {
            DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
            propertyWriter.StringProperty("DateFormat", JSEscape(this.DatePattern));
            propertyWriter.StringProperty("DateSeparator", JSEscape(info.DateSeparator), "/");
            propertyWriter.StringProperty("TimeSeparator", JSEscape(info.TimeSeparator), ":");
            propertyWriter.InvokeMethod("SetDatePartIndexMap", this.DatePartIndexMap.JSArrayDeclaration);
            propertyWriter.InvokeMethod("SetNames", string.Format("{0}, {1}, {2}, {3}, {4}",
                JSArray(info.MonthNames), JSArray(info.AbbreviatedMonthNames), JSArray(info.DayNames),
                JSArray(info.AbbreviatedDayNames), JSArray(new string[] { info.AMDesignator, info.PMDesignator })));
        }

        private static string JSArray(string[] values)
        {
            StringBuilder array = new StringBuilder("[");
            for (int i = 0; i < values.Length; i++)
            {
                array.AppendFormat(i == 0 ? "\"{0}\"" : ", \"{0}\"", JSEscape(values[i]));
            }
            return array.Append("]").ToString();
        }

        #endregion

        #region IPostBackDataHandler

        /// <summary>
        /// Reads the posted text by DateFormat and the current culture: empty or not a date gives
        /// no date. Returns whether the date changed.
        /// </summary>
        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string text = postCollection[postDataKey];
            if (text == null)
            {
                return false;
            }
            DateTime? date = null;
            DateTime parsed;
            if (DateTime.TryParseExact(text.Trim(), DateFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed))
            {
                date = parsed;
            }
            bool changed = date != SelectedDate;
            SelectedDate = date;
            return changed;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }

        #endregion
    }
}
