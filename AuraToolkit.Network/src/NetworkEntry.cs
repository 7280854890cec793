/*
 * Bootstraps networking when the scene starts. With no ready connection it connects using the
 * inspector test settings; otherwise it replays the joined-room event if a room is already joined.
 * ConnectToRoom later uses the copy that ManualConnect caches.
 */
using UnityEngine;
using Photon.Pun;

namespace AuraToolkit.Network
{
    [RequireComponent(typeof(CallbackEventRelay))]
    public class NetworkEntry : MonoBehaviourPun
    {
        public bool DisplayNetworkLogs;
        public ConnectionInformation TestInfo;
        private ConnectionInformation _cachedInfo;

        /// <summary>
        /// RequireComponent adds the relay component but does not fill this field, and Start
        /// dereferences it on the connected path.
        /// </summary>
        public CallbackEventRelay callbackEventRelay;

        private void Start()
        {
            if(!PhotonNetwork.IsConnectedAndReady)
            {
                ManualConnect();

                Debug.LogWarning("Manually connecting via debug mode!");
            }
            else
            {
                if (PhotonNetwork.InRoom)
                    callbackEventRelay.Event_JoinedRoom.Invoke();
                else
                    Debug.LogWarning("FAILED. NO ROOM CONNECTION!");
            }
        }

        public void ManualConnect()
        {
            _cachedInfo = TestInfo;
            _cachedInfo.roomOptions = new Photon.Realtime.RoomOptions();

            Connect.ToServer(DisplayNetworkLogs);
        }

        public void ConnectToRoom()
        {
            Connect.ToRoom(_cachedInfo, DisplayNetworkLogs);
        }
    }
}
