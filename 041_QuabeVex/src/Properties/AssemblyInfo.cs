using System.Runtime.CompilerServices;

// The CES core built here is shared with the Admin Tool (097), which uses its internal members.
[assembly: InternalsVisibleTo("AdminTool")]
[assembly: InternalsVisibleTo("041_QuabeVex.Tests")]
[assembly: InternalsVisibleTo("097_AdminTool.Tests")]
