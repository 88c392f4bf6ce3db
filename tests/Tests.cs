/*
 * Tests for InterviewTest: one runs the program's entry point with console input and output
 * redirected to in-memory readers and writers, one checks uppercase detection, and one uses
 * GetDataset to build a table and view, then reads the view back.
 */
using System;
using System.Data.SqlClient;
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
        // Empty input means any console read ends at once instead of waiting.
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

    [Fact]
    public void GetDataset()
    {
        var data = new Data();
        // Dropping first lets repeated runs start from a fresh table.
        data.GetDataset("DROP TABLE IF EXISTS t", false);
        data.GetDataset("CREATE TABLE t (a, b)", false);
        Assert.False(data.GetDataset("INSERT INTO t VALUES (1, 'x'), (2, NULL)", false).HasData());
        data.GetDataset("CREATE VIEW IF NOT EXISTS v AS SELECT * FROM t", false);
        var ds = data.GetDataset("v", true);
        Assert.True(ds.HasData());
        // The second row's "a" column is expected as the string "2".
        Assert.Equal("2", ds.Tables[0].Rows[1]["a"]);
        Assert.Throws<SqlException>(() => data.GetDataset("SELECT * FROM missing", false));
    }
}
