namespace System.Windows.Forms
{
	/// <summary>
	/// Off the shelf, the StatusStrip control doesn't implement a DisplayRectangle
	/// to return anything appropriate for actually laying out the panels on the status strip.
	/// If you attempt to use this incomplete control as is, you will see no panels and no sizing grip.
	///
	/// This class addresses that by modifying the semantics a little, such that if
	/// the SizingGrip property is enabled, the stock layout will be used, otherwise
	/// something more reasonable has been implemented that got StatusStrip to perform
	/// layout of the panels correctly.
	///
	/// The differences between this control and the "real" StatusStrip are:-
	///
	/// - The "sizing grip" is automatically enabled for us by ToolStripContainer when
	///   it detects a StatusStrip.  This implementation requires the SizingGrip setting
	///   to be explicitly set to false by the caller to mimic the StatusStrip setting,
	///   which is enabled by default.  This should be set in the constructor of whatever
	///   class you are using.
	/// </summary>
	public class StatusStripEx : StatusStrip
	{
		public StatusStripEx() : base()
		{
			// Turned off here so the custom DisplayRectangle layout below is used unless a caller
			// turns the grip back on.
			SizingGrip = false;
		}

		/// <summary>
		/// Without the sizing grip, returns a rectangle that spans the control's width
		/// with a one pixel margin on each side; otherwise uses the stock layout.
		/// </summary>
		public override System.Drawing.Rectangle DisplayRectangle
		{
			get
			{
				if ((this.SizingGrip == false))
				{
					System.Drawing.Rectangle rect = base.DisplayRectangle;

					// The result always has width Width - 2 at X = 1. For example, with Width 200
					// and a base width of 180, space is 20, so the width becomes 198 and the
					// panels span pixels 1 to 199.
					int space = this.Width - rect.Width;
					rect.Width += (space - 2);
					rect.X = 1;

					return rect;
				}
				else
				{
					return base.DisplayRectangle;
				}
			}
		}
	}
}
