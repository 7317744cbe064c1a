/*
 * Holds fixed integer indexes into an icon image list for tree nodes, closed folders and map
 * previews, each named after a combination of alarm, warning, sync-loss, monitoring and connection
 * state. Nothing here computes anything; other code uses these values to pick the image for a
 * node's state, so a value changes the icon only if the images are added in the matching order.
 */
namespace BRADANEX_Management_Center.Icons
{
    /// <summary>
    /// Begin RO-1904 : the images are added in the image list in this order
    /// </summary>
    class IconImagelist
    {
        /* Start of ICON Index Setting */
        //TREE_NODES
        public const int SYNC_LOSS = 11;
        /// <summary>
        /// Single-node states use the low indexes 0 to 13. Within each alarm level the
        /// history-warning image comes just before the current-warning image, for example 7 and 8
        /// for history alarm.
        /// </summary>
        public const int NO_MONITORING = 3;
        public const int ANALYZER_DISCONNECT = 4;
        public const int NO_ALARM_CURRENT_WARNING = 6;
        public const int NO_ALARM_HISTORY_WARNING = 5;
        /// <summary>
        /// Index 0 is the first image added to the list, used for a node with no alarm.
        /// </summary>
        public const int NO_ALARM = 0;
        public const int CURRENT_ALARM_CURRENT_WARNING = 10;
        public const int CURRENT_ALARM_HISTORY_WARNING = 9;
        public const int CURRENT_ALARM = 2;
        public const int HISTORY_ALARM_CURRENT_WARNING = 8;
        public const int HISTORY_ALARM_HISTORY_WARNING = 7;
        public const int HISTORY_ALARM = 1;
        public const int SYNC_LOSS_HISTORY_WARNING = 12;
        public const int SYNC_LOSS_CURRENT_WARNING = 13;
        /// <summary>
        /// Plain folder images sit at 19 (closed) and 20 (opened), between the map images and the
        /// closed-folder state variants.
        /// </summary>
        public const int OPENED_FOLDER = 20;
        public const int CLOSED_FOLDER = 19;
        public const int CLOSED_FOLDER_SYNC_LOSS_NO_MONITORING = 59;
        /// <summary>
        /// This has the same value as CLOSED_FOLDER_NO_ALARM_CURRENT_WARNING_NO_MONITORING, so both
        /// names select the same image.
        /// </summary>
        public const int CLOSED_FOLDER_CURRENT_WARNING_NO_MONITORING = 29;
        /// <summary>
        /// Closed-folder images for current alarm take 46 to 53 and 55 to 56, for history alarm 33
        /// to 36 and 38 to 45, and for no alarm 21 to 25 and 28 to 32.
        /// </summary>
        public const int CLOSED_FOLDER_CURRENT_ALARM = 46;
        public const int CLOSED_FOLDER_CURRENT_ALARM_CURRENT_WARNING = 48;
        public const int CLOSED_FOLDER_CURRENT_ALARM_HISTORY_WARNING = 47;
        public const int CLOSED_FOLDER_HISTORY_ALARM = 33;
        public const int CLOSED_FOLDER_HISTORY_ALARM_CURRENT_WARNING = 35;
        public const int CLOSED_FOLDER_HISTORY_ALARM_HISTORY_WARNING = 34;
        public const int CLOSED_FOLDER_NO_ALARM_NO_WARNING = 21;
        public const int CLOSED_FOLDER_NO_ALARM_CURRENT_WARNING = 23;
        public const int CLOSED_FOLDER_NO_ALARM_HISTORY_WARNING = 22;
        /// <summary>
        /// This has the same value as CLOSED_FOLDER_DISCONNECTED_NO_MONITORING, so both names
        /// select the same image.
        /// </summary>
        public const int CLOSED_FOLDER_DISCONNECT = 67;
        // Begin RO-1878: Mule icons
        public const int CLOSED_FOLDER_SYNC_LOSS = 57;
        /// <summary>
        /// The added closed-folder variants keep the pattern of a single number per state
        /// combination; several combinations with disconnect or no monitoring are spread across 57
        /// to 73.
        /// </summary>
        public const int CLOSED_FOLDER_NO_MONITORING = 66;
        public const int CLOSED_FOLDER_SYNC_LOSS_DISCONNECTED = 62;
        /// <summary>
        /// Same index as CLOSED_FOLDER_CURRENT_WARNING_NO_MONITORING above.
        /// </summary>
        public const int CLOSED_FOLDER_NO_ALARM_CURRENT_WARNING_NO_MONITORING = 29;
        public const int CLOSED_FOLDER_NO_ALARM_HISTORY_WARNING_NO_MONITORING = 25;
        public const int CLOSED_FOLDER_SYNC_LOSS_CURRENT_WARNING = 70;
        public const int CLOSED_FOLDER_SYNC_LOSS_HISTORY_WARNING = 58;
        public const int CLOSED_FOLDER_SYNC_LOSS_CURRENT_WARNING_NO_MONITORING = 69;
        public const int CLOSED_FOLDER_SYNC_LOSS_HISTORY_WARNING_NO_MONITORING = 64;
        public const int CLOSED_FOLDER_CURRENT_ALARM_CURRENT_WARNING_NO_MONITORING = 51;
        public const int CLOSED_FOLDER_CURRENT_ALARM_HISTORY_WARNING_NO_MONITORING = 50;
        public const int CLOSED_FOLDER_HISTORY_ALARM_CURRENT_WARNING_NO_MONITORING = 39;
        public const int CLOSED_FOLDER_HISTORY_ALARM_HISTORY_WARNING_NO_MONITORING = 38;
        public const int CLOSED_FOLDER_NO_ALARM_HISTORY_WARNING_DISCONNECT = 28;
        public const int CLOSED_FOLDER_NO_ALARM_CURRENT_WARNING_DISCONNECT = 31;
        public const int CLOSED_FOLDER_CURRENT_ALARM_CURRENT_WARNING_DISCONNECT = 55;
        public const int CLOSED_FOLDER_CURRENT_ALARM_HISTORY_WARNING_DISCONNECT = 71;
        public const int CLOSED_FOLDER_HISTORY_ALARM_CURRENT_WARNING_DISCONNECT = 42;
        public const int CLOSED_FOLDER_HISTORY_ALARM_HISTORY_WARNING_DISCONNECT = 41;
        public const int CLOSED_FOLDER_SYNC_LOSS_CURRENT_WARNING_DISCONNECT = 68;
        public const int CLOSED_FOLDER_SYNC_LOSS_HISTORY_WARNING_DISCONNECT = 61;
        public const int CLOSED_FOLDER_SYNC_LOSS_DISCONNECTED_CURRENT_WARNING_NO_MONITORING = 65;
        public const int CLOSED_FOLDER_SYNC_LOSS_DISCONNECTED_HISTORY_WARNING_NO_MONITORING = 72;
        public const int CLOSED_FOLDER_CURRENT_ALARM_DISCONNECTED_CURRENT_WARNING_NO_MONITORING = 53;
        public const int CLOSED_FOLDER_CURRENT_ALARM_DISCONNECTED_HISTORY_WARNING_NO_MONITORING = 52;
        public const int CLOSED_FOLDER_HISTORY_ALARM_DISCONNECTED_CURRENT_WARNING_NO_MONITORING = 43;
        public const int CLOSED_FOLDER_HISTORY_ALARM_DISCONNECTED_HISTORY_WARNING_NO_MONITORING = 44;
        public const int CLOSED_FOLDER_NO_ALARM_DISCONNECTED_CURRENT_WARNING_NO_MONITORING = 32;
        public const int CLOSED_FOLDER_NO_ALARM_DISCONNECTED_HISTORY_WARNING_NO_MONITORING = 30;
        /// <summary>
        /// The same state words appear in a different order in some names, for example
        /// NO_MONITORING_DISCONNECTED here and DISCONNECTED_NO_MONITORING below, and they carry
        /// different values.
        /// </summary>
        public const int CLOSED_FOLDER_SYNC_LOSS_NO_MONITORING_DISCONNECTED = 63;
        public const int CLOSED_FOLDER_CURRENT_ALARM_NO_MONITORING_DISCONNECTED = 56;
        public const int CLOSED_FOLDER_HISTORY_ALARM_NO_MONITORING_DISCONNECTED = 45;
        public const int CLOSED_FOLDER_NO_ALARM_NO_MONITORING_DISCONNECTED = 73;
        public const int CLOSED_FOLDER_CURRENT_ALARM_NO_MONITORING = 49;
        public const int CLOSED_FOLDER_HISTORY_ALARM_NO_MONITORING = 36;
        public const int CLOSED_FOLDER_NO_ALARM_NO_MONITORING = 24;
        /// <summary>
        /// Same index as CLOSED_FOLDER_DISCONNECT.
        /// </summary>
        public const int CLOSED_FOLDER_DISCONNECTED_NO_MONITORING = 67;
        // End RO-1878: Mule icons
        public const int MAP_TS_SYNC = 74;
        //END TREE_NODES

        //MAP PREVIEW
        public const int MAP_CURRENT_ALARM = 16;
        /// <summary>
        /// Map preview images use 14 to 18, placed between the single-node indexes and the folder
        /// indexes.
        /// </summary>
        public const int MAP_HISTORY_ALARM = 15;
        public const int MAP_NO_ALARM = 14;
        public const int MAP_CONNECTIVITY_LOSS = 18;
        public const int MAP_NO_MONITORING = 17;
    }
}
