/*
 * Static helpers that start the Photon connection from its settings asset and then join or create
 * a named room, logging each step only when asked.
 */
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;

namespace AuraToolkit.Network
{
    public class Connect
    {
        internal static void ToServer(bool logsEnabled = true)
        {
            PhotonNetwork.ConnectUsingSettings();

            if (!logsEnabled) return;
            Log.Event("Connecting to server...", logsEnabled, "Network");
        }

        internal static void ToRoom(ConnectionInformation info, bool logsEnabled = true)
        {
            PhotonNetwork.NickName = info.nickName;

            // info is a by-value copy, so this replaces any supplied options without changing the
            // caller's value.
            info.roomOptions = new RoomOptions();
            // An unchecked cast keeps only the low 8 bits, so 300 becomes 44.
            info.roomOptions.MaxPlayers = (byte)info.maxPlayers;
            PhotonNetwork.JoinOrCreateRoom(info.roomName, info.roomOptions, TypedLobby.Default);

            if (!logsEnabled) return;
            Log.Event("Joining room...", logsEnabled, "Network");
        }

        internal static bool IsOffline()
        {
            return PhotonNetwork.PhotonServerSettings.StartInOfflineMode;
        }
    }
}
