using System;
using Xunit;

public class SortUsingHelperTests
{
    [Theory]
    [InlineData("abc\r\na\r\n\r\nab\r\n", "a\nab\nabc\n")]
    [InlineData("abc\r\na\r\n\r\nab", "a\nab\nabc")]
    public void SortsSelectedLinesNarrowestFirstKeepingTheFinalLineBreak(string selection, string sorted)
    {
        Assert.Equal(sorted.Replace("\n", Environment.NewLine), Program.Click(selection));
    }

    [Fact]
    public void DoesNothingWithoutActiveDocument()
    {
        Assert.Null(Program.Click(null));
    }
}
