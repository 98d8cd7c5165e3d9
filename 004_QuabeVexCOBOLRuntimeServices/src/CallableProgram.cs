namespace QuabeVex.COBOL.RuntimeServices
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using QuabeVex.COBOL.Info;
	
    /// <summary>
    /// This class is the base class from which all COBOL programs which are to be
    /// callable inherit. 
    /// The managed Runtime uses the services provided by this class when
    /// performing operations such as Call and Cancel
    /// </summary>
    [UserCallableAttribute]
	[CLSCompliant(false)]
    public abstract class CallableProgram: QuabeVex.COBOL.Program.IObjectControl {
		
		/// <summary>
		/// This class member is an implementation detail and not intended
		/// for public use 
		/// </summary>
		private QuabeVex.COBOL.Program.ObjectControl objectControl;
		
		/// <summary>
		/// This class member is an implementation detail and not intended
		/// for public use 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerNonUserCode]
		[Obsolete("Not for public use.")]
		public QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
			// Hidden from the editor and the debugger because only the runtime reads and writes
			// this control object.
			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerNonUserCode]
			get {
				// Returns null until the runtime has assigned a control object through the setter.
				return objectControl;
			}
			[EditorBrowsable(EditorBrowsableState.Never)]
			[DebuggerNonUserCode]
			set {
				// Set by the runtime; _MF_CANCEL reads runUnit from this value, so it must be
				// assigned before any cancel.
				objectControl = value;
			}
		}
		
		/// <summary>
		/// This member method is an implementation detail and not intended
		/// for public use 
		/// </summary>
		[Obsolete("Not for public use.")]
		public void _MF_CANCEL() {
			// Programs that do not implement the callback are cancelled silently. The flag passed
			// on tells the program whether the cancel happens as part of a stop run rather than an
			// explicit cancel.
			if (this is ICancelProgramCallback) {
				((ICancelProgramCallback)this).OnCancelProgram(objectControl.runUnit.StopRunInProgress);
			}
		}
		
		/// <summary>
		/// Default constructor - prevent code generation of empty constructor
		/// </summary>
		protected CallableProgram() {
		}

		/// <summary>
		/// An interface which can be implemented by a program to receive
		/// notification that a Cancel operation is being performed
		/// </summary>
		public interface ICancelProgramCallback {
			
			/// <summary>
			/// Callback method to which Cancel notification is delivered
			/// </summary>
			void OnCancelProgram(bool OnStopRun);
		}
    }
    
}
