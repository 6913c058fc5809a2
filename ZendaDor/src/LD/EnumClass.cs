namespace LD.EnumClass
{
    /// <summary>
    /// Groupings a report can be asked for through its filter parameter.
    /// </summary>
    public enum ReGroupBy
    {
        GBY_NousType
    }
}
