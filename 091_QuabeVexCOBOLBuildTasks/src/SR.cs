namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// Looks up the task library's resource strings by name.
    /// </summary>
    internal static class SR
    {
        internal static string GetString(string name)
        {
            return Resource.ResourceManager.GetString(name, Resource.Culture);
        }
    }
}
