/*
 * Runs the sort command through Program.Click on sample selections and checks the text left
 * behind.
 */
using Xunit;

public class SortUsingHelperTests
{
    [Theory]
    [InlineData("abc\r\na\r\n\r\nab\r\n", "a\r\nab\r\nabc\r\n")]
    [InlineData("abc\r\na\r\n\r\nab", "a\r\nab\r\nabc")]
    [InlineData("abc\na\n\nab\n", "a\nab\nabc\n")]
    public void SortsSelectedLinesNarrowestFirstKeepingTheirLineBreaks(string selection, string sorted)
    {
        // For example, lines "abc", "a", blank, "ab" are expected back as "a", "ab", "abc", with
        // the blank line gone.
        Assert.Equal(sorted, Program.Click(selection));
    }

    [Fact]
    public void DoesNothingWithoutActiveDocument()
    {
        Assert.Null(Program.Click(null));
    }
}
