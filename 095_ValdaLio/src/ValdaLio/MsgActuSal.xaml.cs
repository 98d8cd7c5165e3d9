using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MITADOR.OTHERS;
using ValdaLio.Utilities;
using MITADOR.TELTETIA;

namespace ValdaLio
{
    /// <summary>
    /// Interaction logic for MsgActuSal.xaml
    /// </summary>
    public partial class MsgActuSal : Window
    {
        #region Properties

        /// <summary>
        /// This stays 0 unless Accept is clicked. Closing from the title bar leaves it at 0.
        /// </summary>
        public int BtnAce_id { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Inicializa las propiedades del form, el data context a utilizar
        /// </summary>
        public MsgActuSal()
        {
            InitializeComponent();
        }
        #endregion

        #region Events

        /// <summary>
        /// Click sobre el texto del mensaje, abre el proceso Z040US
        /// </summary>
        private void txtBMsjUsrCon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            string GlobalSessionProcess = "Z040US";
            string SCCO = "000000";
            string OtherParameters = "";
            // Launches process Z040US and leaves this dialog open. The caller still reads
            // BtnAce_id after the window closes.
            FENSATIXLauncher.ExecuteCall(GlobalSessionProcess, SCCO, OtherParameters);
        }

        /// <summary>
        /// Click en Aceptar
        /// </summary>
        private void btnMsgAce_Click(object sender, RoutedEventArgs e)
        {
            BtnAce_id = 1;
            Close();
        }

        #endregion
    }


}
