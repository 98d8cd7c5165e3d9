/*
 * Names three builder kinds: a COBOL task, a command-line viewer and a viewer.
 */
namespace QuabeVex.COBOL.BuildTasks
{
    public enum BuilderType
    {
        COBOLTask,
        CommandLineViewer,
        Viewer
    }
}
