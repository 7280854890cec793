/*
 * Serializable room-join settings; Connect.ToRoom always rebuilds roomOptions and takes only
 * maxPlayers from here.
 */
using Photon.Realtime;
using UnityEngine;

namespace AuraToolkit.Network
{
    [System.Serializable]
    public struct ConnectionInformation
    {
        public string nickName;
        public string roomName;
        public int maxPlayers;
        public RoomOptions roomOptions;
    }
}
