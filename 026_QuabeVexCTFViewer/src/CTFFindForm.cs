using System;
using System.Windows.Forms;

namespace QuabeVex.CTF.Viewer
{
    /// <summary>
    /// The find dialog of the viewer control. It builds a CTFRecordFilter from a component id, an
    /// event id and a trace level; find and find next search with it, and "bookmark results" marks
    /// every match instead. Given a filter, it fills that filter: a new one joins the trace's
    /// filter list, an existing one is edited in place.
    /// </summary>
    public partial class CTFFindForm : Form
    {
        private CTFRecordFilter _findFilter;
        private CTFRecordFilter _targetFilter;
        private CTFTrace _trace;
        private bool _edit;

        public CTFFindForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The filter of the last accepted dialog; null until then.
        /// </summary>
        public CTFRecordFilter FindFilter
        {
            get { return _findFilter; }
        }

        public bool BookmarkResults
        {
            get { return bookmarkCheckBox.Checked; }
        }

        public DialogResult ShowDialog(IWin32Window owner, CTFTraceRecord focusRec, CTFRecordFilter filter, bool edit)
        {
            _targetFilter = filter;
            _edit = edit;
            _trace = (focusRec != null) ? focusRec.Parent : null;

            if (focusRec != null)
            {
                focusRec.DeSerializeAllItems();
            }
            // A filter being added or edited is named and cannot bookmark; a find starts from the
            // focused record.
            nameTextBox.Enabled = (filter != null);
            bookmarkCheckBox.Enabled = (filter == null);
            if (filter != null)
            {
                bookmarkCheckBox.Checked = false;
                nameTextBox.Text = filter.Name;
            }
            if (filter != null && edit)
            {
                componentTextBox.Text = filter.Component == "Search all components" ? "" : filter.Component;
                eventTextBox.Text = filter.EventId == "Search all events" ? "" : filter.EventId;
            }
            else if (focusRec != null)
            {
                componentTextBox.Text = focusRec.InternalComponent;
                eventTextBox.Text = focusRec.InternalEvent;
            }
            if (levelComboBox.SelectedIndex < 0)
            {
                levelComboBox.SelectedIndex = 0;
            }
            return ShowDialog(owner);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string componentId = componentTextBox.Text.Trim();
            string eventId = eventTextBox.Text.Trim();
            // The level list starts with "All levels" (-1), then the levels 0 to 4 in order.
            int level = levelComboBox.SelectedIndex - 1;
            string name = (_targetFilter != null) ? nameTextBox.Text : "Find";

            CTFRecordFilter filter = new CTFRecordFilter(componentId.Length == 0 ? null : componentId,
                eventId.Length == 0 ? null : eventId, false, level, name, -1, _trace);

            if (_targetFilter != null)
            {
                filter.CopyTo(_targetFilter);
                if (!_edit && _trace != null)
                {
                    _trace.Filters.Add(_targetFilter);
                }
                filter = _targetFilter;
            }
            _findFilter = filter;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
