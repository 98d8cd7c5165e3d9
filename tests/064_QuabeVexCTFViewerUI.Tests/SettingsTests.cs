/*
 * Round-trips the CTF viewer's stored recent-file list and annotation locations through their save
 * and load methods. Each test reads the current values first and writes them back in finally, so a
 * run leaves the stored lists as it found them.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace QuabeVex.CTF.Viewer.UI.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void RecentFilesAreSavedAndReadBackInOrder()
        {
            List<string> saved = RecentFilesPersistence.GetRecentFileListFromRegistry();
            try
            {
                RecentFilesPersistence.SaveRecentFileListToRegistry(new[] { "/tmp/b.ctb", "/tmp/a.ctb" });
                // Only the first two entries are compared, so the list read back may hold more
                // than was saved. Their order must stay b, then a.
                Assert.Equal(new[] { "/tmp/b.ctb", "/tmp/a.ctb" }, RecentFilesPersistence.GetRecentFileListFromRegistry().Take(2));
            }
            finally
            {
                RecentFilesPersistence.SaveRecentFileListToRegistry(saved);
            }
        }

        [Fact]
        public void AnnotationLocationsAreSavedAndReadBack()
        {
            List<AnnotationLocation> saved = AnnotationLocation.LoadFromRegistry();
            try
            {
                AnnotationLocation.SaveToRegistry(new List<AnnotationLocation> { new AnnotationLocation("/tmp/ann1"), new AnnotationLocation("/tmp/ann2") });
                // Locations are compared through ToString, which the test expects to give back the
                // path each one was built from.
                Assert.Equal(new[] { "/tmp/ann1", "/tmp/ann2" }, AnnotationLocation.LoadFromRegistry().Select(l => l.ToString()));
            }
            finally
            {
                AnnotationLocation.SaveToRegistry(saved);
            }
        }
    }
}
