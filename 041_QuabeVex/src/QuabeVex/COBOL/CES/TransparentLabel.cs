using System.Windows.Forms;

namespace AdminTool
{
	public class TransparentLabel : System.Windows.Forms.Label
	{
		private System.ComponentModel.IContainer components;

		public TransparentLabel()
		{
			//preset some style bits to take advantage of WM_PRINTCLIENT windows messages
			this.SetStyle(ControlStyles.Opaque, true);
			// Opaque stops the background being painted so the parent shows through. Double
			// buffering is turned off because a buffered background would cover it.
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
		}
	
		//override the CreateParams to set some style bits that get rid of flicker and make the label transparent
		protected override CreateParams CreateParams 
		{
			get 
			{
				CreateParams cp = base.CreateParams;
				// 0x20 is WS_EX_TRANSPARENT. It is ORed in so the extended styles already set by
				// the base class are kept.
				cp.ExStyle = cp.ExStyle | 0x20; //Controls must be transparent
				return cp;
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
