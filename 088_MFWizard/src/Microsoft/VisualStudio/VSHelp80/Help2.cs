/*
 * Declares the COM Help2 interface, identified by its GUID and marked as an embedded interop type,
 * which adds one method to the Help interface: show the topic for an F1 keyword. MFWizardDlg calls
 * it with its HelpId.
 */
namespace Microsoft.VisualStudio.VSHelp80 {
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Microsoft.VisualStudio;
    using Microsoft.VisualStudio.VSHelp;
    
    
    /// <summary>
    /// <para>This interface represents the Help service.</para>
    /// </summary>
    [ComImport()]
    [Guid("78413D2D-0492-4A9B-AB25-730633679977")]
    [TypeIdentifier]
    public interface Help2 : Microsoft.VisualStudio.VSHelp.Help {
        
        /// <summary>
        /// The keyword crosses to COM as a BSTR under dispatch id 10; the body is supplied by the
        /// runtime.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void DisplayTopicFromF1Keyword(
                [In]
                [MarshalAs(UnmanagedType.BStr)]
                string pszKeyword);
    }
}
