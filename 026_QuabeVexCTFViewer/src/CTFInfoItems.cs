/*
 * Provides a ListView subclass whose small and state images are loaded from embedded resources in
 * the order of its Icons enum, so an Icons value can be used directly as an image index. The
 * constructor turns on double buffering and fills the image list. All the owner-draw callbacks
 * fall back to default system drawing. Controls paired with list items are collected through
 * AddControl, and a small internal class pairs an icon with a line number.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;

namespace QuabeVex.CTF.Viewer
{
	internal class CTFInfoItem
	{
		private CTFListView.Icons _icon = CTFListView.Icons.ICON_NONE;
		private int _lineNumber = -1;

		public CTFInfoItem(CTFListView.Icons icon, int lineNumber)
		{
			_icon = icon;
			_lineNumber = lineNumber;
		}
	}

	/// <summary>
	/// Summary description for CTFListView.
	/// </summary>
	public class CTFListView : ListView
	{
		//===========================================================================
		// ICONS - INDEXES INTO THE IMAGE LIST...DO NOT REORDER
		//===========================================================================
		public enum Icons
		{
			/// <summary>
			/// Values 0 to 8 are positions in _images and match the order of the Add calls in the
			/// constructor; ICON_NONE is -1, which a ListView image index treats as no image.
			/// </summary>
			ICON_NONE = -1,
			ICON_DEBUG = 0,    
			ICON_INFO = 1,     
 			ICON_WARNING = 2,  
			ICON_ERROR = 3,    
			ICON_BOOKMARK = 4, 
			ICON_FILTER = 5,   
			ICON_EXPANDED = 6, 
			ICON_COMPRESSED = 7,
			ICON_BLANK = 8
		}

		private const int WM_VSCROLL = 0x115;
		private const int WM_PAINT = 0x000f;
		private const int LVM_FIRST            = 0x1000;
		private const int LVM_SETITEM              =(LVM_FIRST + 6);
		private const int LVM_GETEXTENDEDLISTVIEWSTYLE  =(LVM_FIRST + 55);
		private const int LVM_SETEXTENDEDLISTVIEWSTYLE = (LVM_FIRST + 54);
		private const int LVS_EX_SUBITEMIMAGES    =0x00000002;
		private const int LVIF_IMAGE              =0x00000002;
		private const int LVS_EX_DOUBLEBUFFER   =0x00010000;

		/// <summary>
		/// This is a value type, so AddControl boxes a copy into _embeddedControls; changing a
		/// struct read back from the list does not change the stored entry.
		/// </summary>
		private struct EmbeddedControl
		{
            public Control ctl;
			public ListViewItem item;
		}

		/// <summary>
		/// The fields mirror the native LVITEM structure in order and type, because SendMessage
		/// passes it by reference to user32; reordering or retyping a field would corrupt the
		/// message.
		/// </summary>
		private struct LV_ITEM
		{
            public uint mask;
            public int iItem;
            public int iSubItem;
            public uint state;
            public uint stateMask;
            public string  pszText;
            public int cchTextMax;
            public int iImage;
            public IntPtr lParam;
		}

        private ImageList _images;

		// Declare the Win32 API function. (User 32)
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern int SendMessage (IntPtr hWnd, int msg, int wParam, ref LV_ITEM lvItem);
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern int SendMessage (IntPtr hWnd, int msg, int wParam, int lParam);

		public ArrayList _embeddedControls = new ArrayList();

		public CTFListView() 
			: base()
        {
            // OptimizedDoubleBuffer together with AllPaintingInWmPaint makes the control paint
            // through an off-screen buffer in a single pass, which reduces flicker while the list
            // redraws.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            
			_images = new ImageList();

			Assembly myAssembly = Assembly.GetExecutingAssembly();
			// Each image is appended, so its index is its position in this sequence: GEARS is 0
			// (ICON_DEBUG) through BLANK at 8 (ICON_BLANK), and FatalError becomes index 9, which
			// no Icons member names. A resource name that is not found yields a null stream, and
			// Image.FromStream then throws, ending construction.
			System.IO.Stream myStream = myAssembly.GetManifestResourceStream("CTFViewer.Resources.GEARS.GIF");
			_images.Images.Add(Image.FromStream(myStream));

            myStream = myAssembly.GetManifestResourceStream("CTFViewer.Resources.INFO.GIF");
            _images.Images.Add(Image.FromStream(myStream));

            myStream = myAssembly.GetManifestResourceStream("CTFViewer.Resources.ALERT.GIF");
            _images.Images.Add(Image.FromStream(myStream));

            myStream = myAssembly.GetManifestResourceStream("CTFViewer.Resources.Error.bmp");
            _images.Images.Add(Image.FromStream(myStream));

            myStream = myAssembly.GetManifestResourceStream("CTFViewer.Resources.Flag_red.bmp");
            _images.Images.Add(Image.FromStream(myStream));

            myStream = myAssembly.GetManifestResourceStream("CTFViewer.Resources.MAGNIFY.GIF");
            _images.Images.Add(Image.FromStream(myStream));

            myStream = myAssembly.GetManifestResourceStream("CTFViewer.Resources.EXPANDED.GIF");
            _images.Images.Add(Image.FromStream(myStream));

            myStream = myAssembly.GetManifestResourceStream("CTFViewer.Resources.COMPRESSED.GIF");
            _images.Images.Add(Image.FromStream(myStream));

            myStream = myAssembly.GetManifestResourceStream("CTFViewer.Resources.BLANK.GIF");
            _images.Images.Add(Image.FromStream(myStream));

            myStream = myAssembly.GetManifestResourceStream("CTFViewer.Resources.FatalError.bmp");
            _images.Images.Add(Image.FromStream(myStream));

			// The same ImageList backs both small and state images, so a state index selects the
			// same picture as the matching Icons value; magenta pixels are drawn transparent in
			// both.
			SmallImageList = _images;
			StateImageList = _images;
			
			SmallImageList.TransparentColor = Color.Magenta;
            StateImageList.TransparentColor = Color.Magenta;
		}

        /// <summary>
        /// This only stores the item-control pair in _embeddedControls; it does not add the control
        /// to the list's Controls collection or place it.
        /// </summary>
        public void AddControl(ListViewItem item, Control ctl)
        {
            EmbeddedControl ec = new EmbeddedControl();

            ec.item = item;
            ec.ctl = ctl;
            _embeddedControls.Add(ec);
        }

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
		}

		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
		{
			// Every item must carry a Tag: an item without one makes sub-item drawing throw
			// instead of drawing.
			if (e.Item.Tag == null)
			{
				throw new Exception("The method or operation is not implemented.");
			}

			// DrawDefault hands this part back to the system for drawing, so the owner-draw
			// overrides here add no custom painting.
			e.DrawDefault = true;
			base.OnDrawSubItem(e);
		}

		protected override void OnDrawItem(DrawListViewItemEventArgs e)
		{
			e.DrawDefault = true;
			base.OnDrawItem(e);
		}

		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
		{	
			e.DrawDefault = true;
			base.OnDrawColumnHeader(e);
		}

		protected override void WndProc(ref Message m)
		{
		  base.WndProc(ref m);
		 }
	}

}
