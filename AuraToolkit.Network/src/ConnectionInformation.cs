using Photon.Realtime;
using UnityEngine;

namespace AuraToolkit.Network
{
    [System.Serializable]
    public struct ConnectionInformation
    {
        /// <summary>
        /// Serializable so TestInfo is editable in the inspector.
        /// </summary>
        public string nickName;
        public string roomName;
        public int maxPlayers;
        public RoomOptions roomOptions;
    }
}
