/*
 * Supplies the message boxes used by JIT and installs or removes this executable as the debug
 * command in the machine registry. Register and Unregister each handle the 32-bit and then the
 * 64-bit registry view. In each view they locate the product's DefaultVersion and work under its
 * COBOL\Config key. Registration saves the prior command in a backup value, and unregistration
 * copies that backup back and deletes it. A missing product or denied access ends in a message
 * box, and other exceptions are logged and rethrown.
 */
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared.Properties;
using Microsoft.Win32;
using System;
using System.Reflection;
using System.Security;
using System.Windows;

namespace QuabeVex.VSCodeJIT.Windows
{
    public class Utils
    {
        /// <summary>
        /// JIT_DEBUG_KEY holds the active command, and JIT_DEBUG_KEY_VC keeps whatever command was
        /// there before registration.
        /// </summary>
        const string JIT_DEBUG_KEY = "dynamic_debug_cmd_ptrace";
        const string JIT_DEBUG_KEY_VC = "dynamic_debug_cmd_ptrace_vc";
        /// <summary>
        /// string.Format replaces only {0} with the path; the %% and %lX parts pass through
        /// unchanged. They are printf-style, so once filled they give the %hex%hex%hex form that
        /// JIT's regex parses.
        /// </summary>
        const string JIT_DEBUG_COMMAND = "\"{0}\" %%%lX%%%lX%%%lX";

        static ILogger g_logger = LogFactory.GetLogger(typeof(Utils));

        public static bool ShowMessageBox(string message)
        {
            // Only Yes returns true. No is the default button, and Cancel or closing the box also
            // counts as declining.
            return MessageBox.Show(message, JITResources.Caption, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes;
        }

        public static void OutputMessage(string message)
        {
            MessageBox.Show(message, JITResources.Caption, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public static void Register()
        {
            try
            {
                // CodeBase is a file URI, and LocalPath turns it into a plain Windows path for the
                // command string.
                Uri assemblyLocation = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase);
                string assemblyPath = assemblyLocation.LocalPath;
                // The views are done in order, so a missing product in the 32-bit view stops
                // registration before the 64-bit view is touched.
                RegisterExecutable(RegistryView.Registry32, assemblyPath);
                RegisterExecutable(RegistryView.Registry64, assemblyPath);

                OutputMessage(Resources.RegisterMessage);
            }
            catch (SecurityException)
            {
                MessageBox.Show(Resources.RegisterFailed, JITResources.Caption, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (NoCompatibleProductException ex)
            {
                MessageBox.Show(ex.Message, JITResources.Caption, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                g_logger.LogError(ex);
                throw;
            }
        }

        private static void RegisterExecutable(RegistryView view, string executable)
        {
            using (RegistryKey localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
            {
                // The product key, a non-empty DefaultVersion and its COBOL key must all exist, or
                // NoCompatibleProductException is thrown. The COBOL key is opened writable because
                // Config is created under it when absent.
                using (RegistryKey quabeVexCobol = localMachine.OpenSubKey(@"SOFTWARE\QuabeVex\Visual COBOL"))
                {
                    if (quabeVexCobol == null)
                    {
                        throw new NoCompatibleProductException();
                    }
                    string defaultVersion = quabeVexCobol.GetValue("DefaultVersion") as string;
                    if (string.IsNullOrEmpty(defaultVersion))
                    {
                        throw new NoCompatibleProductException();
                    }
                    using (RegistryKey cobol = quabeVexCobol.OpenSubKey($@"{defaultVersion}\COBOL", true))
                    {
                        if (cobol == null)
                        {
                            throw new NoCompatibleProductException();
                        }
                        using (RegistryKey config = cobol.CreateSubKey("Config"))
                        {
                            string ORIGINAL_JIT_DEBUG_VALUE = config.GetValue(JIT_DEBUG_KEY) as string;

                            // The backup is written only when none exists and there is a previous
                            // value. This way registering twice never replaces the saved command
                            // with this helper's own.
                            if (string.IsNullOrEmpty(config.GetValue(JIT_DEBUG_KEY_VC) as string))
                            {
                                if (!string.IsNullOrEmpty(ORIGINAL_JIT_DEBUG_VALUE))
                                {
                                    config.SetValue(JIT_DEBUG_KEY_VC, ORIGINAL_JIT_DEBUG_VALUE);
                                }
                            }
                            config.SetValue(JIT_DEBUG_KEY, string.Format(JIT_DEBUG_COMMAND, executable));
                        }
                    }
                }
            }
        }

        public static void Unregister()
        {
            try
            {
                // Unlike Register, a missing product ends silently here, since its catch shows no
                // message.
                UnregisterExecutable(RegistryView.Registry32);
                UnregisterExecutable(RegistryView.Registry64);

                OutputMessage(Resources.UnregisterMessage);
            }
            catch (SecurityException)
            {
                MessageBox.Show(Resources.UnregisterFailed, JITResources.Caption, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (NoCompatibleProductException)
            {
            }
            catch (Exception ex)
            {
                g_logger.LogError(ex);
                throw;
            }
        }

        private static void UnregisterExecutable(RegistryView view)
        {
            using (RegistryKey localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
            {
                using (RegistryKey quabeVexCobol = localMachine.OpenSubKey(@"SOFTWARE\QuabeVex\Visual COBOL"))
                {
                    if (quabeVexCobol == null)
                    {
                        throw new NoCompatibleProductException();
                    }
                    string defaultVersion = quabeVexCobol.GetValue("DefaultVersion") as string;
                    if (string.IsNullOrEmpty(defaultVersion))
                    {
                        throw new NoCompatibleProductException();
                    }
                    // A missing Config key means nothing was registered in this view, so the
                    // method returns without error.
                    using (RegistryKey config = quabeVexCobol.OpenSubKey($@"{defaultVersion}\COBOL\Config", true))
                    {
                        if (config == null)
                        {
                            return;
                        }
                        string ORIGINAL_JIT_DEBUG_VALUE = config.GetValue(JIT_DEBUG_KEY_VC) as string;
                        // With no backup the current command is left as it is. Otherwise the
                        // backup is restored and then deleted, so a later Register can take a
                        // fresh one.
                        if (!string.IsNullOrEmpty(ORIGINAL_JIT_DEBUG_VALUE))
                        {
                            config.SetValue(JIT_DEBUG_KEY, ORIGINAL_JIT_DEBUG_VALUE);
                            config.DeleteValue(JIT_DEBUG_KEY_VC);
                        }
                    }
                }
            }
        }
    }
}
