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

/** The day picked in the calendar, keeping the time of the date in the box (else held). */
RadDatePicker.prototype.PickDay = function(year, month, day)
{
    var date = new Date(year, month - 1, day);
    var held = this.GetTypedDate() || this.Date;
    if (held != null)
    {
        date.setHours(held.getHours(), held.getMinutes());
    }
    this.SetDate(date);
    this.Hide();
    if (this.CalendarPostsBack)
    {
        __doPostBack(this.UniqueId, "");
    }
};

/** The time picked in the time view, on the date in the box (else held, else today). */
RadDatePicker.prototype.PickTime = function(hour, minute)
{
    var held = this.GetTypedDate() || this.Date;
    var date = held != null ? new Date(held.getTime()) : new Date();
    date.setHours(hour, minute, 0, 0);
    this.SetDate(date);
    this.Hide();
    if (this.TimeViewPostsBack)
    {
        __doPostBack(this.UniqueId, "");
    }
};

/**
 * The date the box's text reads as in the box's format, or null. Its numbers go to the
 * format's numeric parts in order (parts it lacks take today's date, as on the server); the
 * month, tried from the one read, and the half of the day are the first that format back to
 * the same text, which also takes month and day names.
 */
RadDatePicker.prototype.GetTypedDate = function()
{
    var input = window[this.InputId];
    var text = document.getElementById(this.InputId).value;
    var parts = input.DateFormat.replace(/'[^']*'|"[^"]*"|\\./g, "").match(/([yMdhHtms])\1*/g) || [];
    var numbers = text.match(/\d+/g) || [];
    var today = new Date();
    var read = { y: today.getFullYear(), M: today.getMonth() + 1, d: today.getDate(), h: 0, H: 0, m: 0, s: 0 };
    var n = 0;
    for (var i = 0; i < parts.length; i++)
    {
        var c = parts[i].charAt(0);
        if (c == "t" || ((c == "M" || c == "d") && parts[i].length > 2)) continue;
        if (n == numbers.length) return null;
        read[c] = parseInt(numbers[n++], 10);
        if (c == "y" && parts[i].length < 3) read.y += read.y < 30 ? 2000 : 1900;
    }
    for (var k = 0; k < 12; k++)
    {
        for (var half = 0; half <= 12; half += 12)
        {
            var date = new Date(read.y, (read.M - 1 + k) % 12, read.d, read.H + read.h % 12 + half, read.m, read.s);
            if (input.FormatDate(date) == text) return date;
        }
    }
    return null;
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
