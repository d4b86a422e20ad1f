using System;
using Xunit;

public class SortUsingHelperTests
{
    [Fact]
    public void SortsSelectedLinesNarrowestFirstDroppingBlankOnes()
    {
        Assert.Equal("a\nab\nabc\n".Replace("\n", Environment.NewLine), Program.Click("abc\r\na\r\n\r\nab\r\n"));
    }

    [Fact]
    public void DoesNothingWithoutActiveDocument()
    {
        Assert.Null(Program.Click(null));
    }
}
