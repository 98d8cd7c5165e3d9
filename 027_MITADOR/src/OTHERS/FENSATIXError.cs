/*
 * Shows a modal message box whose caption, buttons and icon depend on iType. 0, and every value
 * outside 0 to 3, give "Importante" with OK and an information icon; 1 gives "Error" with OK and
 * Cancel; 2 gives "Error" with OK only; 3 gives "Ayuda" with a question icon. Two forms add
 * "[class/method]" after a carriage return, and the two-argument form shows the text alone. No
 * form returns the button the user pressed, so callers cannot tell Cancel from OK. The static
 * constructor registers the class with the COBOL runtime before first use.
 */
using System;
using System.Windows.Forms;
using QuabeVex.COBOL;

namespace MITADOR.OTHERS
{
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    [QuabeVex.COBOL.Info.SettingsAttribute(0, 4, 0)]
    [QuabeVex.COBOL.Info.UUIDAttribute("24D8E345B7E7E048A0DA94CE30F81CA9")]
    [QuabeVex.COBOL.Info.DebugIDYFileAttribute("P:\\FensatixPyme\\Version_09.01\\Recursos\\ComponentesExternos\\ValdaLio\\MITADOR\\obj\\Debug\\MITADOR.MITADOR_OTHERS_FENSATIXError.idy")]
    public static class FENSATIXError
    {
        /// <summary>
        /// The text comes from eException.Message, so a null exception throws before any box
        /// appears.
        /// </summary>
        [QuabeVex.COBOL.Info.DebugNameIDAttribute("00000010")]
        public static void k(int iType, System.Exception eException, string sClass, string sMethod)
        {

            switch (iType)
            {
                case 0:
                    // For example, the message "Sin datos" with sClass "X" and sMethod "Y" shows
                    // "Sin datos", a carriage return, then "[X/Y]" under the caption "Importante".
                    MessageBox.Show(eException.Message + "\r" + "[" + sClass + "/" + sMethod + "]", "Importante", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case 1:
                    // OK and Cancel are offered, but the DialogResult is dropped, so either button
                    // only closes the box.
                    MessageBox.Show(eException.Message + "\r" + "[" + sClass + "/" + sMethod + "]", "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                    break;
                case 2:
                    MessageBox.Show(eException.Message + "\r" + "[" + sClass + "/" + sMethod + "]", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 3:
                    MessageBox.Show(eException.Message + "\r" + "[" + sClass + "/" + sMethod + "]", "Ayuda", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    break;
                default:
                    MessageBox.Show(eException.Message + "\r" + "[" + sClass + "/" + sMethod + "]", "Importante", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }

        /// <summary>
        /// Captions match the exception form. A null sException, sClass or sMethod is concatenated
        /// as empty text, so the box still shows; a null class gives "[/Y]".
        /// </summary>
        [QuabeVex.COBOL.Info.DebugNameIDAttribute("00000027")]
        public static void k(int iType, string sException, string sClass, string sMethod)
        {

            switch (iType)
            {
                case 0:
                    MessageBox.Show(sException + "\r" + "[" + sClass + "/" + sMethod + "]", "Importante", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case 1:
                    MessageBox.Show(sException + "\r" + "[" + sClass + "/" + sMethod + "]", "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                    break;
                case 2:
                    MessageBox.Show(sException + "\r" + "[" + sClass + "/" + sMethod + "]", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 3:
                    MessageBox.Show(sException + "\r" + "[" + sClass + "/" + sMethod + "]", "Ayuda", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    break;
                default:
                    MessageBox.Show(sException + "\r" + "[" + sClass + "/" + sMethod + "]", "Importante", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }

        }

        /// <summary>
        /// There is no location suffix: sException is shown exactly as given.
        /// </summary>
        [QuabeVex.COBOL.Info.DebugNameIDAttribute("0000003E")]
        public static void k(int iType, string sException)
        {

            switch (iType)
            {
                case 0:
                    MessageBox.Show(sException, "Importante", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case 1:
                    MessageBox.Show(sException, "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                    break;
                case 2:
                    MessageBox.Show(sException, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case 3:
                    MessageBox.Show(sException, "Ayuda", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    break;
                default:
                    MessageBox.Show(sException, "Importante", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }

        static FENSATIXError()
        {
            // Runs once, before the first call to any k form, as every static constructor does.
            QuabeVex.COBOL.Program.Control.Init(typeof(FENSATIXError).TypeHandle);
        }

    }
}
