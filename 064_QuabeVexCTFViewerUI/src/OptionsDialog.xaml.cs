/*
 * Lets the user edit an ordered list of annotation folder locations. The list is loaded from the
 * registry when the dialog is built, exposed as AnnotationFileLocations, and changed in memory by
 * routed commands that add, edit, delete and move entries. Only OK writes the list back to the
 * registry and sets DialogResult to true, while Cancel just closes and drops the edits. Each
 * CanExecute handler checks the list's selection so that its Executed handler can use
 * SelectedIndex without a range check.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;

using QuabeVex.CTF.Viewer.Engine;

namespace QuabeVex.CTF.Viewer.UI
{
    public partial class OptionsDialog : Window
    {
        public static RoutedCommand OkCommand = new RoutedCommand();
        public static RoutedCommand CancelCommand = new RoutedCommand();
        public static RoutedCommand MoveUpCommand = new RoutedCommand();
        public static RoutedCommand MoveDownCommand = new RoutedCommand();
        public static RoutedCommand DeleteLocationCommand = new RoutedCommand();
        public static RoutedCommand NewLocationCommand = new RoutedCommand();
        public static RoutedCommand EditLocationCommand = new RoutedCommand();

        ObservableCollection<AnnotationLocation> annotationFileLocations = new ObservableCollection<AnnotationLocation>();
        public ObservableCollection<AnnotationLocation> AnnotationFileLocations { get { return annotationFileLocations; } }

        /// <summary>
        /// Each location is turned into a string with ToString, in list order; an empty list gives
        /// an empty array.
        /// </summary>
        public string[] AnnotationPaths
        {
            get
            {
                List<string> locations = new List<string>();
                foreach(AnnotationLocation loc in annotationFileLocations)
                {
                    locations.Add(loc.ToString());
                }
                return locations.ToArray();
            }
        }

        public OptionsDialog()
        {
            InitializeComponent();

            foreach (AnnotationLocation loc in AnnotationLocation.LoadFromRegistry())
            {
                annotationFileLocations.Add(loc);
            }

        }

        private void MoveUpCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // CanExecute stays false unless it is set, so Move Up is disabled with no selection
            // (-1) and on the first item (0).
            if(annotationsList.SelectedIndex > 0)
            {
                e.CanExecute = true;
            }            
        }

        private void MoveUpCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            int index = annotationsList.SelectedIndex;
            AnnotationLocation loc = (AnnotationLocation)annotationsList.SelectedValue;
            // A move is a remove followed by an insert one slot earlier; e.g. moving index 2 of
            // [A, B, C] gives [A, C, B] and selects index 1.
            annotationFileLocations.RemoveAt(index);
            annotationFileLocations.Insert(index - 1, loc);
            annotationsList.SelectedIndex = index - 1;
        }
        private void MoveDownCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enabled only for a real selection that is not the last item; e.g. with 3 items, only
            // indices 0 and 1 qualify.
            if(annotationsList.SelectedIndex >= 0 && annotationsList.SelectedIndex < annotationFileLocations.Count - 1)
            {
                e.CanExecute = true;
            }
        }

        private void MoveDownCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            int index = annotationsList.SelectedIndex;
            AnnotationLocation loc = (AnnotationLocation)annotationsList.SelectedValue;
            annotationFileLocations.RemoveAt(index);
            annotationFileLocations.Insert(index + 1, loc);
            annotationsList.SelectedIndex = index + 1;
        }

        private void CancelCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void CancelCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }

        private void OkCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void OkCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The whole list is saved in its current order, so a reordering survives only if OK is
            // chosen.
            AnnotationLocation.SaveToRegistry(AnnotationFileLocations.ToList());
            DialogResult = true;
            Close();
        }

        private void DeleteLocationCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (annotationsList.SelectedIndex != -1)
            {
                e.CanExecute = true;
            }
        }

        private void DeleteLocationCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // CanExecute ensures SelectedIndex is not -1 here.
            annotationFileLocations.RemoveAt(annotationsList.SelectedIndex);
        }

        private void EditLocationCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {

            if (annotationsList.SelectedIndex != -1)
            {
                e.CanExecute = true;
            }
        }

        private void EditLocationCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();

            // The index and item are read before the picker opens, so the new path replaces the
            // entry in its original slot.
            int index = annotationsList.SelectedIndex;
            AnnotationLocation loc = (AnnotationLocation)annotationsList.SelectedValue;
            // The folder picker opens at the current location's path.
            dialog.SelectedPath = loc.ToString();
            // If the picker is cancelled, the list is left unchanged.
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            //remove old value from list
            annotationFileLocations.RemoveAt(index);
            //insert new value where old value was
            annotationFileLocations.Insert(index, new AnnotationLocation(dialog.SelectedPath));
        }
        private void NewLocationCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void NewLocationCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            if(dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // New folders are added at the end, and nothing checks for duplicates, so the same
            // path can appear twice.
            annotationFileLocations.Add(new AnnotationLocation(dialog.SelectedPath));
        }

    }
}
