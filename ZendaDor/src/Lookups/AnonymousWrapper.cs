namespace Lookups
{
    /// <summary>
    /// Names the result type of a join selector that picks one value.
    /// </summary>
    class AnonymousWrapper<T>
    {
    }
}
