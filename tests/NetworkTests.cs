/*
 * Tests NetworkEntry and CallbackEventRelay against the Photon stub, where connect and join calls
 * run the enabled relay's callbacks before returning, so one SendMessage("Start") can carry the
 * whole connect-then-join chain. PhotonNetwork's state is static and outlives each test instance,
 * so the constructor resets it and Dispose takes the relay off the callback list.
 */
using System;
using System.Collections.Generic;
using AuraToolkit.Network;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine.Events;
using Xunit;
using static ConsoleCapture;

// Joins the components as a scene does; each test enables the relay.
public class NetworkTests : IDisposable
{
    readonly CallbackEventRelay relay = new CallbackEventRelay
    {
        Event_Connected = new UnityEvent(),
        Event_Error = new UnityEvent(),
        Event_JoinedRoom = new UnityEvent(),
        Event_PlayerJoined = new UnityEvent(),
        Event_PlayerLeft = new UnityEvent()
    };
    readonly NetworkEntry entry = new NetworkEntry
    {
        TestInfo = new ConnectionInformation { nickName = "Alice", roomName = "Lobby", maxPlayers = 4 }
    };
    int joinedRoom;

    public NetworkTests()
    {
        // Clears the CurrentRoom and IsConnectedAndReady left by an earlier test, so InRoom starts
        // false.
        PhotonNetwork.Disconnect();
        entry.callbackEventRelay = relay;
        relay.Event_Connected.AddListener(entry.ConnectToRoom);
        relay.Event_JoinedRoom.AddListener(() => joinedRoom++);
    }

    /// <summary>
    /// Unregisters this instance's relay; left registered, its listeners, including
    /// entry.ConnectToRoom, could run when later tests connect.
    /// </summary>
    public void Dispose() => relay.OnDisable();

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void StartConnectsAndJoinsTheTestRoom(bool displayNetworkLogs)
    {
        entry.DisplayNetworkLogs = displayNetworkLogs;
        relay.OnEnable();
        var (output, _) = Run(() => entry.SendMessage("Start"));

        Assert.Equal("Alice", PhotonNetwork.NickName);
        Assert.Equal("Lobby", PhotonNetwork.CurrentRoom.Name);
        Assert.Equal(4, PhotonNetwork.CurrentRoom.MaxPlayers);
        Assert.Equal(1, joinedRoom);
        Assert.Equal(displayNetworkLogs, output.Contains("[Network]: Connecting to server..."));
        Assert.Equal(displayNetworkLogs, output.Contains("[Network]: Joining room..."));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void StartWhenConnectedReplaysTheJoinedRoomOnlyInARoom(bool inRoom)
    {
        // The relay is not enabled yet, so these callbacks reach no relay and joinedRoom stays 0
        // until Start runs.
        PhotonNetwork.ConnectUsingSettings();
        if (inRoom)
            PhotonNetwork.JoinOrCreateRoom("Lobby", new RoomOptions(), TypedLobby.Default);
        relay.OnEnable();
        var (_, error) = Run(() => entry.SendMessage("Start"));

        // Already in a room, Start should replay exactly one join; with no room there is no join
        // but the no-room error, and in neither case the manual-connect message.
        Assert.Equal(inRoom ? 1 : 0, joinedRoom);
        Assert.Equal(!inRoom, error.Contains("FAILED. NO ROOM CONNECTION!"));
        Assert.DoesNotContain("Manually connecting", error);
    }

    [Fact]
    public void RelayTurnsServerCallbacksIntoEvents()
    {
        var fired = new List<string>();
        relay.Event_PlayerJoined.AddListener(() => fired.Add("joined"));
        relay.Event_PlayerLeft.AddListener(() => fired.Add("left"));
        relay.Event_Error.AddListener(() => fired.Add("error"));
        var (_, error) = Run(() =>
        {
            // The relay is not enabled here, so these direct calls are the only way the callbacks
            // reach it.
            relay.OnPlayerEnteredRoom(new Player());
            relay.OnPlayerLeftRoom(new Player());
            relay.OnErrorInfo(new ErrorInfo("quota reached"));
        });

        Assert.Equal(new[] { "joined", "left", "error" }, fired);
        Assert.Equal("[ERROR]: quota reached" + Environment.NewLine, error);
    }
}
