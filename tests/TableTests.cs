/*
 * Feeds DataProvider a one-line, tab-separated YueKa table through its loader callback, which
 * returns text only for that path. It does this once with eager parsing and once with delayed
 * parsing, and each time checks that the row is found by its id with every column in order.
 */
using Garrevex;
using Xunit;

public class TableTests
{
    [Fact]
    public void TabRowParsesFromTableLineAndIsFoundById()
    {
        try
        {
            // Once parsed at once, once with the delayed path that parses on the first getter.
            foreach (bool delay in new[] { false, true })
            {
                DataProvider.IsDelayLoad = delay;
                // Each pass uses its own id, so the lookup of 9002 can succeed only on the row
                // that the delayed pass loaded.
                int id = delay ? 9002 : 9001;
                string text = id + "\tMonth card\t2\t300\t5001\t20010\r\n";
                bool finished = false;

                DataProvider.Instance.Init(path => path == "Public/YueKa.txt" ? text : null, () => finished = true);

                Assert.True(finished);
                Tab_YueKa row = DataInstance<Tab_YueKa>.Instance.GetDataById(id);
                Assert.NotNull(row);
                Assert.Equal(id, row.GetId());
                Assert.Equal("Month card", row.Name);
                Assert.Equal(2, row.MoneyType);
                Assert.Equal(300, row.MoneyNum);
                Assert.Equal(5001, row.StrId);
                Assert.Equal(20010, row.ShowItem);
            }
        }
        finally
        {
            // IsDelayLoad is static, so it is put back to eager for the tests that run after this
            // one.
            DataProvider.IsDelayLoad = false;
        }
    }
}
