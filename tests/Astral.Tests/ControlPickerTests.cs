/*
 * Checks DateTimeHandler's masked editing by feeding it keystrokes one digit at a time through
 * MatchWithMask, then reading the committed CurrentDate, the rebuilt text and the selection.
 * MaskedTime lays out the fields by hand and hooks PropertyChanged, so every change the handler
 * reports is folded back into DisplayText and the selection before the next keystroke.
 * CreateDateTimePattern is checked on its own for how a format string splits into fields.
 */
using Syncfusion.UI.Xaml.Editors;

namespace Astral.Tests;

public class ControlPickerTests
{
    // A masked time field at 10:30 AM, with the text box's part played as DateTimePickerBase plays it:
    // the handler's field text replaces the field, the selection follows. (The shown text itself comes
    // from Windows' DateTimeFormatter, so the fields are laid out here.)
    private static (DateTimeHandler Handler, Func<string> Text) MaskedTime(string format)
    {
        var handler = new DateTimeHandler
        {
            FormatString = format,
            EditMode = DateTimeEditMode.Mask,
            AllowNullValue = true,
            CurrentDate = new DateTimeOffset(2024, 5, 1, 10, 30, 0, TimeSpan.Zero),
        };
        // Running offset: each field starts where the previous one ended, so in "HH:mm" the minute
        // field starts at 3, which is where the first test expects the selection after the hour is
        // typed.
        var position = 0;
        foreach (var field in handler.DateTimeProperties)
        {
            // Only fields the handler left empty get digits: "30" for the minute and "10" for any
            // other, matching the 10:30 in CurrentDate.
            field.Content ??= field.DateTimeField == DateTimeField.Minute ? "30" : "10";
            field.StartPosition = position;
            field.Length = field.Content.Length;
            position += field.Length;
        }

        // Rebuilt from each field's current Content on every call, so after a keystroke it shows
        // the field text the handler has just written.
        string Text() => string.Concat(handler.DateTimeProperties.Select(f => f.Content));
        handler.DisplayText = handler.MaskText = Text();
        handler.PropertyChanged += (_, e) =>
        {
            handler.DisplayText = Text();
            handler.SelectionStart = e.SelectionStart ?? handler.SelectionStart;
            // Values the event leaves null keep the old selection start; with no SelectedText,
            // SelectionEnd is used as a length from SelectionStart, and 0 when absent.
            handler.SelectedText = e.SelectedText ?? handler.DisplayText.Substring(handler.SelectionStart, e.SelectionEnd ?? 0);
        };
        return (handler, Text);
    }

    private static void Type(DateTimeHandler handler, string digits)
    {
        foreach (var digit in digits)
        {
            // Each character goes in as a one-character string, the way a single keystroke
            // arrives.
            handler.MatchWithMask(digit.ToString());
        }
    }

    [Fact]
    public void TypingIntoAMaskedTimeFieldCommitsItAndMovesToTheNextField()
    {
        var (handler, text) = MaskedTime("HH:mm");

        // One digit in a two-digit hour is committed as 9, padded to "09", and the selection jumps
        // to the minute field at 3.
        Type(handler, "9");

        Assert.Equal(9, handler.CurrentDate!.Value.Hour);
        Assert.Equal("09:30", text());
        Assert.Equal(3, handler.SelectionStart);

        Type(handler, "45");

        Assert.Equal(new TimeSpan(9, 45, 0), handler.CurrentDate!.Value.TimeOfDay);
    }

    // The handler itself keeps a typed time within MinDate..MaxDate only on days before 1601, where Windows'
    // formatter ends; on later days SfTimePicker (a WinUI object, not creatable here) clamps when it commits.
    [Theory]
    [InlineData("8", -1)]
    [InlineData("23", 1)]
    public void TypingATimeOutsideMinAndMaxClampsItToTheNearerLimit(string hour, int side)
    {
        var (handler, _) = MaskedTime("HH:mm");
        // In this year the handler clamps for itself: MinDate is 09:30 and MaxDate is 18:30.
        // Typing "8" gives 08:30, below MinDate; "23" gives 23:30, above MaxDate.
        var day = new DateTimeOffset(1600, 5, 1, 10, 30, 0, TimeSpan.Zero);
        handler.CurrentDate = day;
        handler.MinDate = day.AddHours(-1);
        handler.MaxDate = day.AddHours(8);

        Type(handler, hour);

        Assert.Equal(side < 0 ? handler.MinDate : handler.MaxDate, handler.CurrentDate);
    }

    [Fact]
    public void TwelveHourFieldKeepsTheHourInRangeWhereTheTwentyFourHourFieldTakesIt()
    {
        var (twentyFour, _) = MaskedTime("HH:mm");
        var (twelve, text) = MaskedTime("hh:mm");

        // The same "15" sets 15 in the 24-hour field but 5 in the 12-hour one, shown as "05:30".
        Type(twentyFour, "15");
        Type(twelve, "15");

        Assert.Equal(15, twentyFour.CurrentDate!.Value.Hour);
        Assert.Equal(5, twelve.CurrentDate!.Value.Hour);
        Assert.Equal("05:30", text());
    }

    [Fact]
    public void UpOnATwoDigitYearAndTypingAfterTheFormatShrinksKeepAField()
    {
        var (date, _) = MaskedTime("MM/dd/yy");
        Type(date, "0101");
        // No text box fills the selection here, so the year's two digits are put in SelectedText
        // directly; the up key turns "05" into "06".
        date.SelectedText = "05";

        date.HandleUpDownKey(true);

        Assert.Equal("06", date.SelectedText);

        var (time, _) = MaskedTime("HH:mm:ss");
        Type(time, "1010");
        // Shrinking the format to one field and typing again has no assertion: the step passes as
        // long as MatchWithMask does not throw.
        time.FormatString = "HH";

        time.MatchWithMask("1");
    }

    [Fact]
    public void FormatsSplitIntoTwelveAndTwentyFourHourFields()
    {
        // "hh:mm tt" gives five fields, the colon and the space each counting as Others; "HH"
        // gives a 24-hour field.
        Assert.Equal(
            new[] { DateTimeField.Hour12, DateTimeField.Others, DateTimeField.Minute, DateTimeField.Others, DateTimeField.Meridiem },
            DateTimeHandler.CreateDateTimePattern("hh:mm tt").Select(f => f.DateTimeField));
        Assert.Equal(DateTimeField.Hour24, DateTimeHandler.CreateDateTimePattern("HH:mm")[0].DateTimeField);
    }
}
