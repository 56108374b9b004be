/*
 * Checks the lookup rules of the two-key dictionary: indexing an unknown outer key stores an empty
 * inner map, while ContainsKey with a missing outer or inner key returns false and adds nothing.
 */
using Xunit;

public class MultiKeyDictionaryTests
{
    [Fact]
    public void IndexerAddsAnEmptyMapAndContainsKeyAddsNothing()
    {
        MultiKeyDictionary<string, string, int> dic = new MultiKeyDictionary<string, string, int>();

        Assert.Empty(dic["a"]);
        // Reading dic["a"] alone added one outer entry.
        Assert.Single(dic);

        dic["a"]["x"] = 1;

        Assert.True(dic.ContainsKey("a", "x"));
        Assert.False(dic.ContainsKey("a", "y"));
        Assert.False(dic.ContainsKey("b", "x"));
        // Still one entry, so ContainsKey("b", "x") did not add "b".
        Assert.Single(dic);
    }
}
