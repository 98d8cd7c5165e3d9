using NGenDocCS.Enums;

namespace NGenDocCS.Utilities
{
    class Utils
    {
        /// <summary>
        /// Debug messages show only with ShowDebugMessages; Error and Mandatory always show, and
        /// the rest need ShowAllMessages.
        /// </summary>
        public static void ShowMsg(string strMessage, ConnectorEnum.MessageType type, string title = "")
        {
            // Only types labelled by GetBoxType get the " - " separator. For example, Warning with
            // "Guardar" gives the caption "NGenDocCS - Advertencia - Guardar".
            if (!GetBoxType(type).Equals(""))
                title = (!title.Equals("")) ? " - " + title : "";

            bool show = false;
            string strTitle = "NGenDocCS - " + GetBoxType(type) + title;

            if (type == ConnectorEnum.MessageType.Debug)
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowDebugMessages"))
                    show = true;
            }
            else
            {
                if (AppConfigUtils.GetGlobalSettingBoolean("ShowAllMessages") || type == ConnectorEnum.MessageType.Error || type == ConnectorEnum.MessageType.Mandatory)
                    show = true;
            }

            if (show)
            {
                // Mandatory has no label in GetBoxType, so its caption is the caller's title
                // exactly as given.
                if (type == ConnectorEnum.MessageType.Mandatory)
                    strTitle = title;

                System.Windows.Forms.MessageBox.Show(strMessage, strTitle);
            }
        }

        public static string GetBoxType(ConnectorEnum.MessageType boxType)
        {
            switch (boxType)
            {
                case ConnectorEnum.MessageType.Confirmation:
                    return "Confirmación";
                case ConnectorEnum.MessageType.Warning:
                    return "Advertencia";
                case ConnectorEnum.MessageType.Error:
                    return "Error";
                default:
                    // Mandatory and Debug land here, which leaves the caller's title without a
                    // separator.
                    return "";
            }
        }
    }
}
