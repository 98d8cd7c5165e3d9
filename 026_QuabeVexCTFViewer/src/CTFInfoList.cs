using System;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace QuabeVex.CTF.Viewer
{
	/// <summary>
	/// Summary description for CTFInfoList.
	/// </summary>
	public class CTFInfoList : CTFListView
	{
		private CTFViewerControl _viewerControl;
		private Hashtable _viewItems;
		private IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		public CTFInfoList()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Stays hidden until InitializeList sets the virtual size and shows it.
			Visible = false;

			RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(CTFInfoList_RetrieveVirtualItem);
			DoubleClick += new EventHandler(CTFInfoList_DoubleClick);

		}

		/// <summary>
		/// This overload does not call InitializeComponent or hide the list; it hooks the same
		/// event handlers.
		/// </summary>
		public CTFInfoList(CTFViewerControl viewerControl, Hashtable viewItems)
		{
			_viewerControl = viewerControl;
			_viewItems = viewItems;

			RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(CTFInfoList_RetrieveVirtualItem);
			DoubleClick += new EventHandler(CTFInfoList_DoubleClick);
		}

		public void UpdateItem(int recordKey, bool remove)
		{
			if (_viewItems != null && _viewItems.Contains(recordKey))
			{
				if (remove)
				{	
					_viewItems.Remove(recordKey);
				}
			}

			Refresh();
		}

		private void InitializeList(int size)
		{
            Items.Clear();
			// Setting VirtualListSize makes the list pull rows through RetrieveVirtualItem instead
			// of the Items collection.
			VirtualListSize = size;
			Visible = true;
		}	

		private void CTFInfoList_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			e.Item = null;
		}

		private void CTFInfoList_DoubleClick(object sender, EventArgs e)
		{
			ListViewItem item = FocusedItem;
						
			// Item.Tag must hold the line number as an int; FocusedItem is null when nothing is
			// focused.
			if (item == null || _viewerControl == null)
				return;
			_viewerControl.DisplayLine((int)item.Tag);
		}
	}
}
