/*
 * Describes one saved work session: its id, save date and name, the user who saved it, the session
 * type, temporary bin, location, and assigned job details. It also holds the saved orders with
 * their items and operations, and the reasons recorded for skipped items.
 */
using System;
using System.Collections.Generic;

namespace BrisaRex.DataObjects
{
    public class SaveSessionInfo
    {
        #region Session Types

        /// <summary>
        /// Values for SessionType; a new object's SessionType is empty and matches neither of them.
        /// </summary>
        public const string SessionTypePick = "Pick";
        public const string SessionTypeAssignedPick = "Assigned Pick";

        #endregion

        public SaveSessionInfo()
        {
            // Strings start empty; both collections are typed as IEnumerable but start as empty
            // lists.
            this.SaveName = "";
            this.SavedByUser = "";
            this.SessionType = "";
            this.SaveSessionObjectInfos = new List<SaveSessionObjectInfo>();
            this.SaveSessionReasonListInfos = new List<SaveSessionReasonListInfo>();
        }

        public int ID { get; set; }

        public DateTime SaveDate { get; set; }

        public string SaveName { get; set; }

        public string SavedByUser { get; set; }

        public string SessionType { get; set; }

        public int TempBinInternalID { get; set; }

        public int LocationID { get; set; }

        public int AssignedJobInternalID { get; set; }

        public string AssignedJobUser { get; set; }

        public IEnumerable<SaveSessionObjectInfo> SaveSessionObjectInfos { get; set; }

        public IEnumerable<SaveSessionReasonListInfo> SaveSessionReasonListInfos { get; set; }
    }
}
