// Stand-in for the obfuscator's string table, which is not part of the sources.
// It decodes nothing: each id maps to a fixed token made from the id alone.
public static class StringTable
{
    public static string ht(int id)
    {
        return "#" + id;
    }

    public static string Get(int id)
    {
        return ht(id);
    }
}
