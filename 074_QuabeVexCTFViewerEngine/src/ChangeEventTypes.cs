namespace QuabeVex.CTF.Viewer.Engine
{
    /// <summary>
    /// The ChangeEvent codes by the stage of loading they report to the viewer.
    /// </summary>
    public static class ChangeEventTypes
    {
        /// <summary>The header record has been read: loading of the entries starts.</summary>
        public const int LoadStart = ChangeEvent.CTF_CHANGE_EVENT_HEADER_REC;

        public const int ComponentChanged = ChangeEvent.CTF_CHANGE_EVENT_COMPONENT_REC;

        /// <summary>An entry asked for by the view has been read (RecordNum gives its record).</summary>
        public const int TraceEntryLoaded = ChangeEvent.CTF_CHANGE_EVENT_RECORD_FOUND;

        /// <summary>The model starts over (Restart), so the view empties.</summary>
        public const int ResetListView = ChangeEvent.CTF_CHANGE_EVENT_RELOAD_FILE;

        public const int LoadComplete = ChangeEvent.CTF_CHANGE_EVENT_LOAD_COMPLETE;

        public const int LoadAnnotationFile = ChangeEvent.CTF_CHANGE_EVENT_ANNOTATION_FILE_LOADING;

        // Stages this Model does not report; the values only keep them apart from the codes above.
        public const int ModelCreated = 8;

        public const int ModelLoadComplete = 9;

        public const int ModelClosed = 10;
    }
}
