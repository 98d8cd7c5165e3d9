/*
 * Tests for the trace viewer engine and a few viewer controls, run against sample trace files.
 * Loading, searching, viewing and merging report back through callbacks, so the Load and Wait
 * helpers block on a ManualResetEvent until the final callback arrives. Record deserializes a
 * record's items before a test reads its fields. The tests check header and record reading, the
 * find, line, level and bookmark filters, bookmarking and clearing, annotation XML parsing,
 * merging, the info list's double-click, and telling a trace file from plain text. Several tests
 * write uniquely named files to the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using QuabeVex.CTF.Viewer.Engine.Tests;
using QuabeVex.CTF.Viewer.Executable;
using Xunit;

namespace QuabeVex.CTF.Viewer.Tests
{
    public class TraceTests
    {
        /// <summary>
        /// Loads a trace the way CTFViewerControl.LoadFromFile does and waits for its callback.
        /// </summary>
        private static CTFTrace Load(string file)
        {
            CTFTrace loaded = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The progress callback is ignored; only the completion callback stores the trace and
            // releases the wait.
            CTFTrace.LoadTraceFromFile(file, t => { loaded = t; done.Set(); }, (t, text, percent, line) => { }, false);
            // A load that never calls back fails the test after 20 seconds instead of hanging the
            // run.
            Assert.True(done.WaitOne(20000));
            return loaded;
        }

        /// <summary>
        /// Runs one of the trace's threaded searches and gives back the line it reports.
        /// </summary>
        private static int Wait(Action<CTFTrace.ViewCallback> search)
        {
            // -2 is neither a record index nor the -1 that a failed search reports.
            int line = -2;
            ManualResetEvent done = new ManualResetEvent(false);
            // Only a callback whose trace argument is non-null stores the reported line and ends
            // the wait; callbacks with a null trace have no effect.
            search((t, text, percent, selected) => { if (t != null) { line = selected; done.Set(); } });
            Assert.True(done.WaitOne(20000));
            return line;
        }

        private static CTFTraceRecord Record(CTFTrace trace, int index)
        {
            CTFTraceRecord record = (CTFTraceRecord)trace.TraceRecords2[index];
            // Items are deserialized here so that fields such as InternalEvent and LineNumber can
            // be compared.
            record.DeSerializeAllItems();
            return record;
        }

        [Fact]
        public void LoadTraceReadsHeaderAndRecords()
        {
            CTFTrace trace = Load(TraceFiles.CtbWithoutRunUnitIds);
            // The header's machine name is expected to match the machine running the tests.
            Assert.Equal(Environment.MachineName, trace.HeaderRecord.MachineName);
            Assert.True(trace.TraceRecords2.Count > 0);
            CTFTraceRecord first = Record(trace, 0);
            Assert.Equal("MF.RTS", first.InternalComponent);
            Assert.Equal("Information", first.TraceLevel);
        }

        // Run units of one process that trace into the same file each name their components, so a
        // component record comes again with the same id.
        [Fact]
        public void LoadTraceTakesAComponentNamedAgain()
        {
            byte[] bytes = File.ReadAllBytes(TraceFiles.CtbWithoutRunUnitIds);
            // The first two bytes give the header length, big-endian; the next block begins at
            // that offset.
            int header = (bytes[0] << 8) | bytes[1];
            // The block after the header starts with its own two-byte length.
            int component = (bytes[header] << 8) | bytes[header + 1];
            // The test requires the 16-bit value after that length to be 1.
            Assert.Equal(1, (bytes[header + 2] << 8) | bytes[header + 3]);
            MemoryStream twice = new MemoryStream();
            // The copy holds the header and the component block, then the whole file again from
            // the header's end. With a header of 40 and a component block of 30, bytes 40 to 69
            // appear twice.
            twice.Write(bytes, 0, header + component);
            twice.Write(bytes, header, bytes.Length - header);
            // A GUID in the name keeps parallel or repeated runs from sharing one file.
            string file = Path.Combine(Path.GetTempPath(), "components" + Guid.NewGuid().ToString("N") + ".ctb");
            File.WriteAllBytes(file, twice.ToArray());

            CTFTrace trace = Load(file);
            // The repeated component block must add no trace records, so both files yield the same
            // count.
            Assert.Equal(Load(TraceFiles.CtbWithoutRunUnitIds).TraceRecords2.Count, trace.TraceRecords2.Count);
            Assert.Equal("MF.RTS", Record(trace, 0).InternalComponent);
        }

        [Fact]
        public void FindGoesToTheNextMatchingRecord()
        {
            CTFTrace trace = Load(TraceFiles.CtbWithoutRunUnitIds);
            string eventId = Record(trace, 1).InternalEvent;
            CTFRecordFilter filter = new CTFRecordFilter("MF.RTS", eventId, false, -1, "Find", -1, trace);
            // The search starts at 0, so the expected hit is the first matching index from 1 on,
            // not record 0 itself.
            int expected = Enumerable.Range(1, trace.TraceRecords2.Count - 1).First(i => Record(trace, i).InternalEvent == eventId);

            Assert.Equal(expected, Wait(cb => trace.FindByFilter2(0, filter, cb)));
            CTFRecordFilter none = new CTFRecordFilter("NO.SUCH.COMPONENT", null, false, -1, "Find", -1, trace);
            // A component that nothing uses makes the search report -1.
            Assert.Equal(-1, Wait(cb => trace.FindByFilter2(0, none, cb)));
        }

        [Fact]
        public void LineFilterPassesOnlyThatLine()
        {
            CTFTrace trace = Load(TraceFiles.CtbWithoutRunUnitIds);
            int line = Record(trace, 1).LineNumber;
            // Only the line number is set; the test relies on records 1 and 2 having different
            // line numbers.
            CTFRecordFilter filter = new CTFRecordFilter(null, null, false, -1, "Line", line, trace);
            Assert.True(filter.Compare(Record(trace, 1)));
            Assert.False(filter.Compare(Record(trace, 2)));
        }

        [Theory]
        [InlineData(CTFRecord.TraceEventType.Info, true)]
        [InlineData(CTFRecord.TraceEventType.Error, false)]
        public void LevelFilterViewKeepsMatchingRecords(int level, bool keepsAll)
        {
            CTFTrace trace = Load(TraceFiles.CtbWithoutRunUnitIds);
            int all = trace.TraceRecords2.Count;
            // Info is expected to keep every record in the sample file, and Error none.
            List<CTFRecordFilter> filters = new List<CTFRecordFilter> { new CTFRecordFilter(level, "level", trace) };
            // ViewByFilter2 replaces TraceRecords2 with the filtered view, which is why the count
            // is read after the wait.
            Wait(cb => trace.ViewByFilter2(null, filters, cb));
            Assert.Equal(keepsAll ? all : 0, trace.TraceRecords2.Count);
        }

        [Fact]
        public void BookmarkByFilterMarksMatchesAndClearRemovesThem()
        {
            CTFTrace trace = Load(TraceFiles.CtbWithoutRunUnitIds);
            string eventId = Record(trace, 0).InternalEvent;
            // The component is null, so records are matched on the event id alone.
            CTFRecordFilter filter = new CTFRecordFilter(null, eventId, false, -1, "mark", -1, trace);
            Wait(cb => trace.BookmarkByFilter2(filter, cb));
            Assert.NotEmpty(trace.Bookmarks2);
            // Every bookmark created must carry the event id the filter named.
            Assert.All(trace.Bookmarks2, r => Assert.Equal(eventId, r.InternalEvent));
            CTFTrace.ClearBookmarks2(trace);
            Assert.Empty(trace.Bookmarks2);
        }

        [Fact]
        public void BookmarkFilterViewKeepsOnlyBookmarkedRecords()
        {
            CTFTrace trace = Load(TraceFiles.CtbWithoutRunUnitIds);
            Assert.True(trace.TraceRecords2.Count > 1);
            // Exactly one record is bookmarked directly, not through a filter.
            Record(trace, 1).Bookmark = true;
            // The filter the viewer's "compress bookmarks" command applies.
            List<CTFRecordFilter> filters = new List<CTFRecordFilter> { new CTFRecordFilter(null, null, true, -1, null, -1, trace) };
            Wait(cb => trace.ViewByFilter2(null, filters, cb));
            Assert.Equal(1, trace.TraceRecords2.Count);
            // After filtering, the bookmarked record moves to index 0.
            Assert.True(Record(trace, 0).Bookmark);
        }

        [Fact]
        public void AnnotationFileNamesTheComponent()
        {
            CTFTrace trace = Load(TraceFiles.CtbWithoutRunUnitIds);
            CTFTraceRecord record = Record(trace, 0);
            string file = Path.Combine(Path.GetTempPath(), "ctfviewer-annotation-" + Guid.NewGuid().ToString("N") + ".xml");
            // The annotation names the component MF.RTS and describes the event of record 0.
            File.WriteAllText(file,
                "<CTFComponentAnnotation><Component Name=\"MF.RTS\" Description=\"Run-time system\">" +
                "<Events><Event Id=\"" + record.InternalEvent + "\" Description=\"First event\" /></Events>" +
                "</Component></CTFComponentAnnotation>");

            Assert.NotNull(trace.FindAnnotation(file));

            // Once an annotation has been read, the component shows its description followed by
            // the raw name in parentheses.
            Assert.Equal("Run-time system (MF.RTS)", record.Component);
        }

        [Fact]
        public void AnnotationFileKeepsTheArgumentsAfterOneWithAnEndTagAndNoCases()
        {
            string file = Path.Combine(Path.GetTempPath(), "ctfviewer-annotation-" + Guid.NewGuid().ToString("N") + ".xml");
            // Argument 0 has an explicit end tag and no content, and a self-closing argument and a
            // second event follow it; the parser must still read both.
            File.WriteAllText(file,
                "<CTFComponentAnnotation><Component Name=\"ARGS.TEST\" Description=\"Arguments\">" +
                "<Events><Event Id=\"1\" Description=\"First\"><Arguments>" +
                "<Argument Index=\"0\" Description=\"Handle\"></Argument><Argument Index=\"1\" Description=\"Length\" />" +
                "</Arguments></Event><Event Id=\"2\" Description=\"Second\" /></Events>" +
                "</Component></CTFComponentAnnotation>");

            CTFComponentAnnotation annotation = new CTFTrace().FindAnnotation(file);

            Assert.Equal("Length", annotation.GetEventByID("1").GetArgumentByIndex("1").GetDescription(null));
            Assert.Equal("Second", annotation.GetEventByID("2").Description);
        }

        [Fact]
        public void IndentedAnnotationFileKeepsTheEventsAfterOneWithArguments()
        {
            string file = Path.Combine(Path.GetTempPath(), "ctfviewer-annotation-" + Guid.NewGuid().ToString("N") + ".xml");
            // Whitespace and line breaks between elements must not cause the event that follows
            // one with arguments to be lost.
            File.WriteAllText(file, string.Join(Environment.NewLine,
                "<CTFComponentAnnotation>",
                "  <Component Name=\"EVENTS.TEST\" Description=\"Events\">",
                "    <Events>",
                "      <Event Id=\"1\" Description=\"First\">",
                "        <Arguments>",
                "          <Argument Index=\"0\" Description=\"Handle\" />",
                "        </Arguments>",
                "      </Event>",
                "      <Event Id=\"2\" Description=\"Second\" />",
                "    </Events>",
                "  </Component>",
                "</CTFComponentAnnotation>"));

            CTFComponentAnnotation annotation = new CTFTrace().FindAnnotation(file);

            Assert.Equal("Handle", annotation.GetEventByID("1").GetArgumentByIndex("0").GetDescription(null));
            Assert.Equal("Second", annotation.GetEventByID("2").Description);
        }

        [Fact]
        public void MergeFromFileCallsBack()
        {
            CTFTrace trace = Load(TraceFiles.Ctb);
            ManualResetEvent done = new ManualResetEvent(false);
            // The merge completes through its callback, and the result is read only after the
            // callback has run.
            trace.MergeTraceFromFile(TraceFiles.CtbWithoutRunUnitIds, t => done.Set());
            Assert.True(done.WaitOne(20000));
            // One merge yields exactly one entry in MergedTraceCollection.
            Assert.Single(trace.MergedTraceCollection);
        }

        /// <summary>
        /// This subclass exposes the protected OnDoubleClick so a test can raise it without any
        /// user input.
        /// </summary>
        private class InfoList : CTFInfoList
        {
            public InfoList(CTFViewerControl viewer) : base(viewer, new System.Collections.Hashtable()) { }
            public void DoubleClickItem() { OnDoubleClick(EventArgs.Empty); }
        }

        [Fact]
        public void InfoListDoubleClickShowsTheItemsLine()
        {
            using (CTFViewerControl viewer = new CTFViewerControl(TraceFiles.CtbWithoutRunUnitIds))
            {
                // CreateControl gives the control a handle before the asynchronous load starts.
                viewer.CreateControl();
                viewer.LoadFromFile(TraceFiles.CtbWithoutRunUnitIds, false);
                DateTime end = DateTime.Now.AddSeconds(20);
                // Pumping messages until the wait cursor clears, or 20 seconds pass, stands in for
                // waiting on the load.
                while (System.Windows.Forms.Application.UseWaitCursor && DateTime.Now < end)
                    System.Windows.Forms.Application.DoEvents();
                InfoList list = new InfoList(viewer);
                // The item's Tag holds the line that a double-click should go to.
                list.Items.Add("line 2").Tag = 2;
                list.Items[0].Focused = true;
                list.DoubleClickItem();
                // Bookmarking the selection then proves that the viewer had moved to index 2.
                viewer.BookmarkSelectedRecord();
                Assert.True(((CTFTraceRecord)viewer.Trace.TraceRecords2[2]).Bookmark);
            }
        }

        [Fact]
        public void ViewerRefusesAFileThatIsNotATrace()
        {
            // The temp file holds plain text, so the sample trace must be accepted and this file
            // refused.
            string text = Path.GetTempFileName();
            File.WriteAllText(text, "just some text, not a trace");
            Assert.True(CTFViewerFrame.IsTraceFile(TraceFiles.CtbWithoutRunUnitIds));
            Assert.False(CTFViewerFrame.IsTraceFile(text));
        }
    }
}
