/*
 * Checks that StringLookup.Lookup gives back the key or null for unknown text, as its flag
 * selects.
 */
using Xunit;

public class StringLookupTests
{
    [Fact]
    public void MissingKeyGivesTheKeyOrNull()
    {
        Assert.Equal("no such text", StringLookup.Lookup("no such text", true));
        Assert.Null(StringLookup.Lookup("no such text", false));
    }
}
