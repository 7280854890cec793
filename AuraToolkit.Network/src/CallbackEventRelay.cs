/*
 * Forwards Photon connection, room and error callbacks to UnityEvents that can be assigned in the
 * inspector, so scene objects can react without subclassing Photon callback classes. Each event is
 * raised with no arguments, so player and error details never reach listeners.
 */
using UnityEngine;
using UnityEngine.Events;
using Photon.Pun;

namespace AuraToolkit.Network
{
    public class CallbackEventRelay : MonoBehaviourPunCallbacks
    {
        public bool logsEnabled;

        public UnityEvent Event_Connected;
        public UnityEvent Event_Error;
        public UnityEvent Event_JoinedRoom;
        public UnityEvent Event_PlayerJoined;
        public UnityEvent Event_PlayerLeft;

        public override void OnConnectedToMaster()
        {
            Event_Connected.Invoke();
        }

        public override void OnErrorInfo(Photon.Realtime.ErrorInfo errorInfo)
        {
            Event_Error.Invoke();
            // The error text goes only to the log, after listeners have already run.
            Log.Error(errorInfo.Info, true);
        }

        public override void OnJoinedRoom()
        {
            Event_JoinedRoom.Invoke();
        }

        public override void OnPlayerEnteredRoom(Photon.Realtime.Player newPlayer)
        {
            Event_PlayerJoined.Invoke();
        }

        public override void OnPlayerLeftRoom(Photon.Realtime.Player otherPlayer)
        {
            Event_PlayerLeft.Invoke();
        }
    }
}
