// Plays the Unity host for one scene: makes its components, fills their fields as the inspector
// would, wires their events as a designer would, and starts them.
using System;
using System.Collections.Generic;
using AuraToolkit.Network;
using Photon.Pun;
using UnityEngine;
using UnityEngine.Events;

var director = new PanelDirector { Panels = new List<GameObject> { new GameObject("Menu"), new GameObject("Room") } };
var relay = new CallbackEventRelay
{
    Event_Connected = new UnityEvent(),
    Event_Error = new UnityEvent(),
    Event_JoinedRoom = new UnityEvent(),
    Event_PlayerJoined = new UnityEvent(),
    Event_PlayerLeft = new UnityEvent()
};
var entry = new NetworkEntry
{
    callbackEventRelay = relay,
    DisplayNetworkLogs = true,
    TestInfo = new ConnectionInformation { nickName = args[0], roomName = args[1], maxPlayers = int.Parse(args[2]) }
};
relay.Event_Connected.AddListener(entry.ConnectToRoom);
relay.Event_JoinedRoom.AddListener(() => director.SwitchTo(1));

director.SwitchTo(0);
relay.OnEnable();
entry.SendMessage("Start");

var room = PhotonNetwork.CurrentRoom;
Console.WriteLine($"{PhotonNetwork.NickName} is in room {room.Name} (MaxPlayers {room.MaxPlayers})");
foreach (var panel in director.Panels)
    Console.WriteLine($"{panel.name} panel: {(panel.activeSelf ? "shown" : "hidden")}");
