// Browser side of RadDatePicker, RadDateTimePicker and RadTimePicker.
// window["<picker ClientID>"] is a RadDatePicker; its input's client object
// window["<input ClientID>"] writes a picked date into the box in the box's own format.

/**
 * The picker with the given ids. date: its date (a Date) or null; calendarId: the calendar its
 * popup shows ("" for a time picker), shared: whether that calendar is one the page placed
 * elsewhere and other pickers use too.
 */
function RadDatePicker(id, uniqueId, inputId, calendarId, shared, date, calendarPostsBack, timeViewPostsBack)
{
    this.Id = id;
    this.UniqueId = uniqueId;
    this.InputId = inputId;
    this.CalendarId = calendarId;
    this.Shared = shared;
    this.Date = date;
    this.CalendarPostsBack = calendarPostsBack;
    this.TimeViewPostsBack = timeViewPostsBack;

    if (calendarId != "")
    {
        if (!shared)
        {
            RadDatePicker.Owners[calendarId] = id;
        }
        else if (!RadDatePicker.Adopted[calendarId])
        {
            // The shared calendar rendered where the page put it: keep it in a hidden popup.
            this.GetPopup("calendarPopup").appendChild(document.getElementById(calendarId));
            RadDatePicker.Adopted[calendarId] = true;
            RadDatePicker.Owners[calendarId] = id;
        }
        if (RadDatePicker.OpenField().value == id)
        {
            // The calendar's navigation posted back with this picker's popup open.
            this.ShowCalendar();
        }
    }
}

/** Which picker each calendar serves: its own, or the last picker that opened a shared one. */
RadDatePicker.Owners = {};
RadDatePicker.Adopted = {};
RadDatePicker.OpenPopup = null;

/** The hidden field naming the picker whose calendar popup is open. */
RadDatePicker.OpenField = function()
{
    return document.getElementById("RadDatePickerOpenPopup");
};

/** A day picked in a popup calendar: goes to the picker the calendar serves. */
RadDatePicker.DayClick = function(calendarId, year, month, day)
{
    window[RadDatePicker.Owners[calendarId]].PickDay(year, month, day);
};

/** An hour picked in a picker's time view. */
RadDatePicker.TimeClick = function(pickerId, hour, minute)
{
    window[pickerId].PickTime(hour, minute);
};

RadDatePicker.prototype.GetPopup = function(name)
{
    return document.getElementById(this.Id + "_" + name);
};

/** Opens the calendar popup (closing any other), or closes it when open. */
RadDatePicker.prototype.ShowCalendar = function()
{
    var popup = this.GetPopup("calendarPopup");
    if (this.Toggle(popup))
    {
        if (this.Shared)
        {
            popup.appendChild(document.getElementById(this.CalendarId));
        }
        RadDatePicker.Owners[this.CalendarId] = this.Id;
        RadDatePicker.OpenField().value = this.Id;
    }
};

/** Opens the time view (closing any other popup), or closes it when open. */
RadDatePicker.prototype.ShowTimeView = function()
{
    this.Toggle(this.GetPopup("timePopup"));
};

/** Shows the popup unless it is the open one; returns whether it shows now. */
RadDatePicker.prototype.Toggle = function(popup)
{
    var wasOpen = RadDatePicker.OpenPopup == popup;
    this.Hide();
    if (wasOpen)
    {
        return false;
    }
    popup.style.display = "block";
    RadDatePicker.OpenPopup = popup;
    return true;
};

RadDatePicker.prototype.Hide = function()
{
    if (RadDatePicker.OpenPopup != null)
    {
        RadDatePicker.OpenPopup.style.display = "none";
        RadDatePicker.OpenPopup = null;
    }
    RadDatePicker.OpenField().value = "";
};

/** The day picked in the calendar, keeping the time of the date held. */
RadDatePicker.prototype.PickDay = function(year, month, day)
{
    var date = new Date(year, month - 1, day);
    if (this.Date != null)
    {
        date.setHours(this.Date.getHours(), this.Date.getMinutes());
    }
    this.SetDate(date);
    this.Hide();
    if (this.CalendarPostsBack)
    {
        __doPostBack(this.UniqueId, "");
    }
};

/** The time picked in the time view, on the date held (today with none). */
RadDatePicker.prototype.PickTime = function(hour, minute)
{
    var date = this.Date != null ? new Date(this.Date.getTime()) : new Date();
    date.setHours(hour, minute, 0, 0);
    this.SetDate(date);
    this.Hide();
    if (this.TimeViewPostsBack)
    {
        __doPostBack(this.UniqueId, "");
    }
};

RadDatePicker.prototype.SetDate = function(date)
{
    this.Date = date;
    window[this.InputId].SetDate(date);
};

/** Empties the input. */
RadDatePicker.prototype.Clear = function()
{
    this.Date = null;
    window[this.InputId].Clear();
};
