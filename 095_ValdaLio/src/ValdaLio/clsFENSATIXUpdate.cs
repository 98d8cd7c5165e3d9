using System.IO;
using WELTETEC.SESSION;

namespace ValdaLio
{
    /// <summary>
    /// State of the program update, read from the control files that QualeTra's update jobs leave
    /// in the shared folder RAIZA + "00": OnProgress.LOG while the download runs, CtrlUpdate.LOG
    /// once it is downloaded and can be applied, Aldia.LOG when this session is up to date.
    /// _State: 0 an update can be downloaded, 1 downloading, 2 ready to apply, 3 up to date.
    /// </summary>
    public class clsFENSATIXUpdate
    {
        public int _State;
        public string _Tittle;
        public string _Message;

        public clsFENSATIXUpdate()
        {
            RefreshState();
        }

        public void RefreshState()
        {
            string sBase = FENSATIXSession.FindKey("RAIZA").Trim() + "00";
            if (File.Exists(Path.Combine(sBase, "OnProgress.LOG")))
            {
                _State = 1;
                _Tittle = "Descarga en progreso";
            }
            else if (File.Exists(Path.Combine(sBase, "CtrlUpdate.LOG")))
            {
                _State = 2;
                _Tittle = "Aplicar actualización";
            }
            else if (File.Exists(Path.Combine(sBase, "Aldia.LOG")))
            {
                _State = 3;
                _Tittle = "La versión de FENSATIX está al día";
            }
            else
            {
                _State = 0;
                _Tittle = "Descarga la nueva versión de FENSATIX disponible";
            }
            _Message = _Tittle;
        }

        /// <summary>
        /// 0 an update is there and not downloaded, 1 downloaded and ready to install, 2 any other
        /// state (the button is hidden), 3 up to date.
        /// </summary>
        public int UpdateVisibility()
        {
            RefreshState();
            switch (_State)
            {
                case 0: return 0;
                case 2: return 1;
                case 3: return 3;
                default: return 2;
            }
        }
    }
}
