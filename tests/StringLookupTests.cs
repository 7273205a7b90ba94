using Xunit;

public class StringLookupTests
{
    [Fact]
    public void MissingKeyGivesTheKeyOrNullAndAKnownKeyItsText()
    {
        Assert.Equal("no such text", StringLookup.Lookup("no such text", true));
        Assert.Null(StringLookup.Lookup("no such text", false));
        // Every key and text is a hidden string; a known key never maps to itself.
        string key = StringTable.ht(-1425707892);
        Assert.NotNull(StringLookup.Lookup(key, false));
        Assert.NotEqual(key, StringLookup.Lookup(key, false));
    }
}
