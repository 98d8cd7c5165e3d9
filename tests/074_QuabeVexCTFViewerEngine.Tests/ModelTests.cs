/*
 * Tests the trace model against the .ctb trace that TraceFiles produces by running VIEWPROG.
 * Loading builds a machine, process and thread tree and reports each entry to observers; default
 * filters thin that tree, Find searches entry text as a flat list or through the tree, and
 * annotation files label the component and its events. Most loading tests follow the same order:
 * construct a Model, AddObserver, Start, wait for the load-complete event, then call Finish in a
 * finally block. Another test splits a record across two writes, and bookmarks are tested alone
 * through a save and reload.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace QuabeVex.CTF.Viewer.Engine.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Results arrive only through these callbacks, so each test blocks on Loaded or Found.
        /// Trace records are collected into Entries in the order they are reported.
        /// </summary>
        private class Observer : IModelObserver
        {
            public readonly ManualResetEvent Loaded = new ManualResetEvent(false);
            public readonly ManualResetEvent Found = new ManualResetEvent(false);
            public readonly List<TraceEntry> Entries = new List<TraceEntry>();

            public void FindComplete(FindCriteria p_findCriteria) { Found.Set(); }
            public void FindProgressUpdate(FindCriteria p_findCriteria, double p_progress) { }
            public void ModelChange(ChangeEvent p_changeEvent)
            {
                // The lock guards Entries because the model calls back while the test thread waits
                // on the events.
                if (p_changeEvent.GetEventType() == ChangeEvent.CTF_CHANGE_EVENT_TRACE_REC)
                    lock (Entries) Entries.Add((TraceEntry)p_changeEvent.GetEventData());
                if (p_changeEvent.GetEventType() == ChangeEvent.CTF_CHANGE_EVENT_LOAD_COMPLETE)
                    Loaded.Set();
            }
        }

        /// <summary>
        /// FileShare.ReadWrite lets the file still be written while the model reads it, and the
        /// test fails if loading has not completed within 20 seconds.
        /// </summary>
        private static Model Load(string file, Filter filter, Observer observer)
        {
            FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            Model model = new Model(fs, new AnnotationMgr(new string[0]), false, filter);
            model.AddObserver(observer);
            model.Start(CultureInfo.InvariantCulture);
            Assert.True(observer.Loaded.WaitOne(20000));
            return model;
        }

        [Fact]
        public void OpenTraceIndexesMachineProcessThreadsAndEntries()
        {
            Observer observer = new Observer();
            Model model = Load(TraceFiles.Ctb, null, observer);
            try
            {
                // The trace comes from a single run, so exactly one machine with one process is
                // expected; the first entry belongs to that process and to MF.RTS.
                Assert.Single(model.Machines);
                ProcessInfo process = Assert.Single(model.Machines[0].Processes);
                Assert.NotEmpty(process.Threads);
                Assert.NotEmpty(observer.Entries);
                TraceEntry entry = observer.Entries[0];
                Assert.Equal("MF.RTS", model.GetComponentName(entry));
                Assert.Same(process, model.GetProcess(entry));
                bool namesProgram = false;
                // The program name only has to appear in some field of some entry, not in any
                // particular one.
                foreach (TraceEntry e in observer.Entries)
                    foreach (FieldValue value in model.GetTraceDataArray(e))
                        namesProgram |= value.GetValueString().Contains("VIEWPROG");
                Assert.True(namesProgram);
            }
            finally
            {
                model.Finish();
            }
        }
            [Theory]
        [InlineData("Errors", false)]
        [InlineData("Info, Warnings and Errors", true)]
        public void DefaultFilterKeepsOnlyMatchingEntries(string filterName, bool keepsInfo)
        {
            FilterManager filters = new FilterManager();
            filters.AddDefaultFilters();
            Filter filter = filters.Filters.First(f => f.Name == filterName);
            Observer observer = new Observer();
            Model model = Load(TraceFiles.Ctb, filter, observer);
            try
            {
                // the run-time tracer writes at level info (1)
                Assert.Equal(keepsInfo, observer.Entries.Count > 0);
                // With the Errors filter no entry passes, and the model is expected to list no
                // machine either; the wider filter keeps the single machine.
                Assert.Equal(keepsInfo ? 1 : 0, model.Machines.Count);
            }
            finally
            {
                model.Finish();
            }
        }

        [Theory]
        [InlineData("viewprog", true)]
        [InlineData("NoSuchText", false)]
        public void FindSearchesEntryText(string term, bool found)
        {
            Observer observer = new Observer();
            Model model = Load(TraceFiles.Ctb, null, observer);
            try
            {
                FindCriteria criteria = new FindCriteria();
                criteria.SearchTerm = term;
                criteria.Forward = true;
                // A forward search starts from row -1; "viewprog" in lower case must still match
                // "VIEWPROG", so the search is expected to ignore case.
                criteria.Row = -1;
                model.Find(criteria);
                Assert.True(observer.Found.WaitOne(20000));
                Assert.Equal(found ? FindResult.Found : FindResult.NotFound, criteria.Result);
                if (found)
                {
                    // Without TreeSearch, the Row that was found serves directly as an index into
                    // the entries in the order they were reported.
                    TraceEntry entry = observer.Entries[(int)criteria.Row];
                    Assert.Contains(model.GetTraceDataArray(entry), v => v.GetValueString().Contains("VIEWPROG"));
                }
            }
            finally
            {
                model.Finish();
            }
        }

        [Fact]
        public void TreeSearchStepsPastMachineProcessAndThreadRows()
        {
            Observer observer = new Observer();
            Model model = Load(TraceFiles.Ctb, null, observer);
            try
            {
                // Expanding the machine, each process and each thread puts their header rows into
                // the tree, so a tree search from row 0 has to step past them to reach an entry.
                MachineInfo machine = model.Machines[0];
                machine.Expand();
                foreach (ProcessInfo process in machine.Processes)
                {
                    process.Expand();
                    foreach (ThreadInfo thread in process.Threads)
                        thread.Expand();
                }
                FindCriteria criteria = new FindCriteria();
                criteria.SearchTerm = "viewprog";
                criteria.Forward = true;
                criteria.TreeSearch = true;
                criteria.Row = 0;
                model.Find(criteria);
                Assert.True(observer.Found.WaitOne(20000));
                Assert.Equal(FindResult.Found, criteria.Result);
            }
            finally
            {
                model.Finish();
            }
        }

        [Fact]
        public void AnnotationFileNamesComponentAndEvents()
        {
            Observer observer = new Observer();
            Model model = Load(TraceFiles.Ctb, null, observer);
            try
            {
                TraceEntry entry = observer.Entries[0];
                string dir = Path.Combine(Path.GetTempPath(), "ctfengine-annotations-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                File.WriteAllLines(Path.Combine(dir, "MF.RTS.xml"), new[] {
                    "<CTFComponentAnnotation>",
                    "  <Component Name=\"MF.RTS\" Description=\"Run-time system\">",
                    "    <Events>",
                    "      <Event Id=\"" + entry.GetEventId() + "\" Description=\"First event\" />",
                    "    </Events>",
                    "  </Component>",
                    "</CTFComponentAnnotation>" });
                // Before any annotation folder is set, the event is expected to read as its
                // numeric id, taken from GetEventAnnotation or, when that returns null, from
                // GetEvent.
                Assert.Equal(entry.GetEventId().ToString(), model.GetEventAnnotation(entry) ?? model.GetEvent(entry));

                // The file is named after the component, MF.RTS.xml, and its Id comes from the
                // loaded entry, so it matches whatever id the trace recorded.
                model.SetAnnotationFileLocations(new[] { dir });

                Assert.Equal("Run-time system", model.GetComponentAnnotation(entry).GetComponentAnnotation());
                Assert.Equal("First event", model.GetEventAnnotation(entry));
            }
            finally
            {
                model.Finish();
            }
        }

        // The trace with the machine-index flag (16) on and each record led by the given index bytes.
        private static byte[] WithMachineIndex(params byte[] index)
        {
            byte[] ctb = File.ReadAllBytes(TraceFiles.Ctb);
            MemoryStream file = new MemoryStream();
            // The first two bytes, big-endian, give the header length; with 0x00 0x40, the first
            // 64 bytes are copied unchanged.
            int pos = (ctb[0] << 8) | ctb[1];
            file.Write(ctb, 0, pos);
            // GetBuffer edits header bytes that are already written, which needs a header longer
            // than 26 bytes.
            file.GetBuffer()[25] |= 16;
            for (int len; pos < ctb.Length; pos += len)
            {
                // Each record begins with its own big-endian length, and that length includes
                // those two bytes, since pos moves on by exactly len. The index bytes are written
                // in front of each record.
                len = (ctb[pos] << 8) | ctb[pos + 1];
                file.Write(index, 0, index.Length);
                file.Write(ctb, pos, len);
            }
            return file.ToArray();
        }

        [Theory]
        [InlineData(2, new byte[] { 0x00 })]       // in the record length
        [InlineData(5, new byte[] { 0x00 })]       // in the record body
        [InlineData(1, new byte[] { 0x80, 0x00 })] // in a two-byte machine index
        public void ActiveFileReadsARecordWrittenInTwoParts(int cut, byte[] index)
        {
            byte[] all = WithMachineIndex(index);
            string file = Path.Combine(Path.GetTempPath(), "ctfengine-active-" + Guid.NewGuid().ToString("N") + ".ctb");
            File.WriteAllBytes(file, all);
            Observer whole = new Observer();
            Load(file, null, whole).Finish();
            // part starts at the header length and then, for each of the first two records, adds
            // the index bytes plus the length read just after them, which lands on the start of
            // the third record.
            int part = (all[0] << 8) | all[1];
            for (int i = 0; i < 2; i++) // the third record is an event
                part += index.Length + ((all[part + index.Length] << 8) | all[part + index.Length + 1]);
            // With a one-byte index, cut 2 keeps the index and the first length byte, and cut 5
            // keeps the index, both length bytes and two body bytes; with the two-byte index, cut
            // 1 keeps only 0x80.
            File.WriteAllBytes(file, all.Take(part + cut).ToArray());

            Observer observer = new Observer();
            // Unlike Load, this model gets true and no filter, and the test does not wait for
            // load-complete, because the rest of the file is appended after Start.
            Model model = new Model(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite),
                new AnnotationMgr(new string[0]), true);
            model.AddObserver(observer);
            model.Start(CultureInfo.InvariantCulture);
            try
            {
                // The pauses give the model time to read the cut file and then the appended rest;
                // the entry count must equal the full-file load, so the split record is neither
                // lost nor counted twice.
                Thread.Sleep(1500);
                using (FileStream append = new FileStream(file, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                    append.Write(all, part + cut, all.Length - part - cut);
                Thread.Sleep(3000);
                Assert.Equal(whole.Entries.Count, observer.Entries.Count);
            }
            finally
            {
                model.Finish();
            }
        }

        [Fact]
        public void BookmarksToggleAndSurviveSaveAndLoad()
        {
            string file = Path.Combine(Path.GetTempPath(), "ctfengine-bookmarks-" + Guid.NewGuid().ToString("N") + ".xml");
            BookmarkManager bookmarks = new BookmarkManager();
            bookmarks.ToggleBookmark(5, "trace.ctb", "five");
            bookmarks.ToggleBookmark(9, "trace.ctb", "nine");
            bookmarks.ToggleBookmark(7, "trace.ctb", "seven");
            // A second toggle of the same record and file removes bookmark 7, so GetNextBookmark
            // from 5 returns 9, and only 5 and 9 are saved and loaded.
            bookmarks.ToggleBookmark(7, "trace.ctb", "seven");
            Assert.Equal(9, bookmarks.GetNextBookmark(5, "trace.ctb").RecordId);
            bookmarks.SaveToFile(file);

            BookmarkManager loaded = new BookmarkManager();
            Assert.True(loaded.LoadFromFile(file));
            Assert.Equal(new[] { 5, 9 }, loaded.Bookmarks.Select(b => b.RecordId).OrderBy(i => i));
            Assert.Null(loaded.GetBookmark(7, "trace.ctb"));
        }
    }
}
