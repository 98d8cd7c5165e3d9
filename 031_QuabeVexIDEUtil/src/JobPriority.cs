namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// The priority of an <see cref="IJob"/>.
    /// </summary>
    public enum JobPriority
    {
        Low,
        Normal,
        High
    }
}
