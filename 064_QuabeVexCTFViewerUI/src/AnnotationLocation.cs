/*
 * Holds a single annotation path and saves the whole list of paths as one multi-string "paths"
 * value under the application's AnnotationLocations registry key. Loading reads that key first. It
 * falls back to the MFTRACE_ANNOTATIONS environment variable, split on semicolons, only when the
 * key is absent.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace QuabeVex.CTF.Viewer.UI
{
    public class AnnotationLocation
    {
        private static readonly String ANNOTATIONS_KEY = "AnnotationLocations";
        private string location;

        public AnnotationLocation(string location)
        {
            this.location = location;
        }

        /// <summary>
        /// Returns the raw path, which SaveToRegistry writes out unchanged.
        /// </summary>
        public override string ToString()
        {
            return this.location;
        }

        public static List<AnnotationLocation> LoadFromRegistry()
        {
            List<AnnotationLocation> locations = new List<AnnotationLocation>();

            RegistryKey key = CtfRegistry.GetApplicationRegistryKey(ANNOTATIONS_KEY);
            if (key != null)
            {
                foreach (string location in (string[])key.GetValue("paths"))
                {
                    locations.Add(new AnnotationLocation(location));
                }
            }
            else
            {
                // try to read annotations location from ENV
                string annotationsPath = Environment.GetEnvironmentVariable("MFTRACE_ANNOTATIONS");
                if (annotationsPath != null)
                {
                    // Example: "a;;b;" yields a and b, because empty segments from doubled or
                    // trailing semicolons are dropped.
                    String[] paths = annotationsPath.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string path in paths)
                    {
                        locations.Add(new AnnotationLocation(path));
                    }
                }
                // Returns here because key is null on this branch, so the Close call below must
                // not be reached.
                return locations;
            }
            key.Close();
            return locations;
        }

        public static void SaveToRegistry(List<AnnotationLocation> annotationLocations)
        {
            List<String> paths = new List<string>();
            foreach (AnnotationLocation annLoc in annotationLocations)
            {
                paths.Add(annLoc.ToString());
            }
 
            // Overwrites the entire paths value, so the saved list replaces any earlier one rather
            // than merging with it.
            RegistryKey key = CtfRegistry.CreateApplicationRegistryKey(ANNOTATIONS_KEY);
            key.SetValue("paths", paths.ToArray(), RegistryValueKind.MultiString);
            key.Close();
        }
    }
}
