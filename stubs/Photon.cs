// Stand-in for Photon PUN 2 and Photon's cloud server, which can't be had here: only the members
// that this project's scripts, the example and the tests call. The client connects and joins rooms
// in this process, and each callback reaches the callback targets at once, inside the call.
using System.Collections.Generic;
using Photon.Realtime;
using UnityEngine;

namespace Photon.Realtime
{
    public class RoomOptions
    {
        public byte MaxPlayers;
    }

    public class TypedLobby
    {
        public static readonly TypedLobby Default = new TypedLobby();
    }

    public class Player { }

    public class Room
    {
        public string Name;
        public byte MaxPlayers;
    }

    public class ErrorInfo
    {
        public readonly string Info;

        public ErrorInfo(string info)
        {
            Info = info;
        }
    }
}

namespace Photon.Pun
{
    public class MonoBehaviourPun : MonoBehaviour { }

    public class MonoBehaviourPunCallbacks : MonoBehaviourPun
    {
        public virtual void OnEnable() => PhotonNetwork.CallbackTargets.Add(this);
        public virtual void OnDisable() => PhotonNetwork.CallbackTargets.Remove(this);

        public virtual void OnConnectedToMaster() { }
        public virtual void OnErrorInfo(ErrorInfo errorInfo) { }
        public virtual void OnJoinedRoom() { }
        public virtual void OnPlayerEnteredRoom(Player newPlayer) { }
        public virtual void OnPlayerLeftRoom(Player otherPlayer) { }
    }

    public class ServerSettings
    {
        public bool StartInOfflineMode;
    }

    public static class PhotonNetwork
    {
        internal static readonly List<MonoBehaviourPunCallbacks> CallbackTargets = new();

        public static ServerSettings PhotonServerSettings = new ServerSettings();
        public static string NickName;
        public static bool IsConnectedAndReady { get; private set; }
        public static Room CurrentRoom { get; private set; }
        public static bool InRoom => CurrentRoom != null;

        /// <summary>
        /// Unlike PUN, which connects asynchronously and raises OnConnectedToMaster later from its
        /// message loop, this stub is connected at once and calls every registered target before
        /// returning.
        /// </summary>
        public static bool ConnectUsingSettings()
        {
            IsConnectedAndReady = true;
            foreach (var target in CallbackTargets.ToArray())
                target.OnConnectedToMaster();
            return true;
        }

        /// <summary>
        /// Unlike PUN, this stub neither checks for a connection nor waits for the server: the room
        /// exists and OnJoinedRoom runs before the call returns.
        /// </summary>
        public static bool JoinOrCreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
        {
            CurrentRoom = new Room { Name = roomName, MaxPlayers = roomOptions.MaxPlayers };
            foreach (var target in CallbackTargets.ToArray())
                target.OnJoinedRoom();
            return true;
        }

        public static void Disconnect()
        {
            CurrentRoom = null;
            IsConnectedAndReady = false;
        }
    }
}
