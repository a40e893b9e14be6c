// Client object of a RadDateInput: window["<ClientID>"] = new RadDateInput("<ClientID>").
// The server sets DateFormat (a custom pattern), the part index map and the culture's names.
function RadDateInput(id)
{
    this.ID = id;
    this.DateFormat = "";
    this.DatePartIndexMap = [[], [], [], [], [], [], [], [], [], []];
    this.MonthNames = [];
    this.AbbreviatedMonthNames = [];
    this.DayNames = [];
    this.AbbreviatedDayNames = [];
    this.AMPMDesignators = ["AM", "PM"];
    this.DateSeparator = "/";
    this.TimeSeparator = ":";
}

// Part kinds, the indexes of DatePartIndexMap (the server's DatePart enum).
RadDateInput.Year = 0;
RadDateInput.FullYear = 1;
RadDateInput.Month = 2;
RadDateInput.Day = 3;
RadDateInput.DayOfWeek = 4;
RadDateInput.Hour12 = 5;
RadDateInput.Hour24 = 6;
RadDateInput.AMPM = 7;
RadDateInput.Minute = 8;
RadDateInput.Second = 9;

RadDateInput.prototype.SetDatePartIndexMap = function (map)
{
    this.DatePartIndexMap = map;
};

RadDateInput.prototype.SetNames = function (monthNames, abbreviatedMonthNames, dayNames, abbreviatedDayNames, ampm)
{
    this.MonthNames = monthNames;
    this.AbbreviatedMonthNames = abbreviatedMonthNames;
    this.DayNames = dayNames;
    this.AbbreviatedDayNames = abbreviatedDayNames;
    this.AMPMDesignators = ampm;
};

// Writes a JavaScript Date into the box in the box's DateFormat.
RadDateInput.prototype.SetDate = function (date)
{
    document.getElementById(this.ID).value = this.FormatDate(date);
};

// Empties the box.
RadDateInput.prototype.Clear = function ()
{
    document.getElementById(this.ID).value = "";
};

// The kind of the part at the given index in the format's sequence of parts.
RadDateInput.prototype.GetPartKind = function (index)
{
    for (var kind = 0; kind < this.DatePartIndexMap.length; kind++)
    {
        var indexes = this.DatePartIndexMap[kind];
        for (var i = 0; i < indexes.length; i++)
        {
            if (indexes[i] == index) return kind;
        }
    }
    return -1;
};

// Splits DateFormat as the server does: runs of y M d h H t m s are parts, quoted text,
// backslash-escaped characters and other characters are literals ("/" and ":" the culture's
// separators).
RadDateInput.prototype.FormatDate = function (date)
{
    var format = this.DateFormat;
    var text = "";
    var index = 0;
    var i = 0;
    while (i < format.length)
    {
        var c = format.charAt(i);
        if (c == "'" || c == '"')
        {
            var end = format.indexOf(c, i + 1);
            if (end < 0) end = format.length;
            text += format.substring(i + 1, end);
            i = end + 1;
            continue;
        }
        if (c == "\\")
        {
            text += format.charAt(i + 1);
            i += 2;
            continue;
        }
        var length = 1;
        while (i + length < format.length && format.charAt(i + length) == c) length++;
        i += length;
        if ("yMdhHtms".indexOf(c) < 0)
        {
            if (c == "/") c = this.DateSeparator;
            else if (c == ":") c = this.TimeSeparator;
            else if (c == "%") c = "";
            text += new Array(length + 1).join(c);
            continue;
        }
        text += this.FormatPart(date, this.GetPartKind(index++), length);
    }
    return text;
};

RadDateInput.prototype.FormatPart = function (date, kind, length)
{
    var hours = date.getHours();
    switch (kind)
    {
        case RadDateInput.Year: return RadDateInput.Pad(date.getFullYear() % 100, length);
        case RadDateInput.FullYear: return RadDateInput.Pad(date.getFullYear(), length);
        case RadDateInput.Month:
            if (length == 3) return this.AbbreviatedMonthNames[date.getMonth()];
            if (length > 3) return this.MonthNames[date.getMonth()];
            return RadDateInput.Pad(date.getMonth() + 1, length);
        case RadDateInput.Day: return RadDateInput.Pad(date.getDate(), length);
        case RadDateInput.DayOfWeek:
            return length == 3 ? this.AbbreviatedDayNames[date.getDay()] : this.DayNames[date.getDay()];
        case RadDateInput.Hour12: return RadDateInput.Pad(hours % 12 == 0 ? 12 : hours % 12, length);
        case RadDateInput.Hour24: return RadDateInput.Pad(hours, length);
        case RadDateInput.AMPM:
            var designator = this.AMPMDesignators[hours < 12 ? 0 : 1];
            return length == 1 ? designator.charAt(0) : designator;
        case RadDateInput.Minute: return RadDateInput.Pad(date.getMinutes(), length);
        case RadDateInput.Second: return RadDateInput.Pad(date.getSeconds(), length);
    }
    return "";
};

RadDateInput.Pad = function (value, length)
{
    var text = String(value);
    while (text.length < length) text = "0" + text;
    return text;
};
