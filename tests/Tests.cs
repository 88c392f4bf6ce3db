using System;
using System.IO;
using InterviewTest;
using Xunit;

public class Tests
{
    [Fact]
    public void MainPrintsFourLines()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(""));
        typeof(Data).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        Assert.Equal("first method\n10\nfirst method\nsecond method\n", output.ToString());
    }

    [Fact]
    public void ContainsUppercase()
    {
        Assert.True(new Data().ContainsUppercase("abC"));
        Assert.False(new Data().ContainsUppercase("abc"));
    }
}
