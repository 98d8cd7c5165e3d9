/*
 * Shows a modal message box. Windows Forms MessageBox.Show is called through reflection when that
 * assembly is already loaded; otherwise the platform's native message box is called. The local
 * enums hold the Forms numeric values, so they can be ORed into one native flags word and also
 * converted to the Forms enums by name.
 */
using System;
using System.Reflection;

namespace QuabeVex.COBOL.Runtime.Common
{
    class RunTimeMessageBox
    {
        private const string AssemblySystem_Windows_Forms =
        "System.Windows.Forms, Version=2.0.0.0, " +
        "Culture=neutral, PublicKeyToken=b77a5c561934e089";
        private static readonly MethodInfo showMethod;
        private static readonly Type messageBoxButtons, messageBoxIcon;

        /// <summary>
        /// Only assemblies already loaded are searched and Windows Forms is never loaded here; the
        /// first assembly that defines MessageBox wins, and if none does, showMethod stays null and
        /// the native path is used.
        /// </summary>
        static RunTimeMessageBox() {
            Type type;
            //try the already loaded
            foreach (Assembly assem in AppDomain.CurrentDomain.GetAssemblies()) {
                type = assem.GetType("System.Windows.Forms.MessageBox");
                if (type != null) {
                    messageBoxButtons = assem.GetType("System.Windows.Forms.MessageBoxButtons");
                    messageBoxIcon = assem.GetType("System.Windows.Forms.MessageBoxIcon");
                    showMethod = type.GetMethod("Show", new Type[] { typeof(string), typeof(string), messageBoxButtons, messageBoxIcon });
                    return;
                }
            }
        }

        /// <summary>
        /// Defaults to the first button as default and DefaultDesktopOnly as the option.
        /// </summary>
        internal static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;

            MessageBoxOptions options = MessageBoxOptions.DefaultDesktopOnly;

            return Show(text, caption, buttons, icon, defaultButton, options);
        }


        internal static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options) {

            // For example, YesNo (4) | Question (0x20) | Button1 (0) | DefaultDesktopOnly
            // (0x20000) gives 0x20024. Only the native path uses this word, so the Forms path
            // ignores defaultButton and options.
            Int32 numericOptions = (int)buttons | (int)icon | (int)defaultButton | (int)options;

            if (showMethod == null) {
                return Win32MessageBoxValueToDialogResult(
                        RuntimePlatform.MessageBox(IntPtr.Zero, text, caption, numericOptions));
            }

            try {
                // Buttons and icon are converted by name, so local names must exist in the Forms
                // enums; the result casts to the local DialogResult because the numeric values
                // match.
                return (DialogResult)showMethod.Invoke(null, new Object[] { text, caption, Enum.Parse(messageBoxButtons, buttons.ToString()), Enum.Parse(messageBoxIcon, icon.ToString()) });
            }
            catch {
                return DialogResult.None;
            }
        }

        // all values are copied from System.Windows.Forms


        [Flags]
        internal enum MessageBoxOptions {
            ServiceNotification = 0x200000,
            DefaultDesktopOnly = 0x20000,
            RightAlign = 0x80000,
            RtlReading = 0x100000,
        }

        public enum DialogResult {
            None = 0,
            OK = 1,
            Cancel = 2,
            Abort = 3,
            Retry = 4,
            Ignore = 5,
            Yes = 6,
            No = 7,
            SecurityFailure = -1
        }

        internal enum MessageBoxButtons {
            OK = 0,
            OKCancel = 1,
            RetryCancel = 5,
            YesNo = 4,
            YesNoCancel = 3,
            AbortRetryIgnore = 2,
        }

        public enum MessageBoxDefaultButton {
            Button1 = 0x000,
            Button2 = 0x100,
            Button3 = 0x200,
        }

        /// <summary>
        /// Error and Stop alias Hand (0x10), Exclamation aliases Warning (0x30), and Asterisk
        /// aliases Information (0x40), so aliases share one numeric flag.
        /// </summary>
        internal enum MessageBoxIcon {
            None = 0,
            Error = Hand,
            Hand = 0x10,
            Question = 0x20,
            Exclamation = Warning,
            Warning = 0x30,
            Asterisk = Information,
            Information = 0x40,
            Stop = Hand,
        }

        /// <summary>
        /// Native return codes 1 to 7 map to the matching result; any other value, including 0 from
        /// a failed call, becomes None.
        /// </summary>
        private static DialogResult Win32MessageBoxValueToDialogResult(Int32 value) {
            switch (value) {
                case 1:
                    return DialogResult.OK;
                case 2:
                    return DialogResult.Cancel;
                case 3:
                    return DialogResult.Abort;
                case 4:
                    return DialogResult.Retry;
                case 5:
                    return DialogResult.Ignore;
                case 6:
                    return DialogResult.Yes;
                case 7:
                    return DialogResult.No;
            }
            return DialogResult.None;
        }
    }
}
