// Stand-in for Photon PUN classic and its server: one player in one process. Rooms are its own,
// nobody else ever joins, the player is master of the room it creates; callbacks go by name to every
// live MonoBehaviour on a later frame; RPC to All calls the [RPC] method on that GameObject, Others reaches nobody.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace ExitGames.Client.Photon
{
    public class Hashtable : Dictionary<object, object>
    {
        public new object this[object key]
        {
            get { object v; return TryGetValue(key, out v) ? v : null; }
            set { base[key] = value; }
        }
    }
}

namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView { get { return GetComponent<PhotonView>(); } }
    }
}

public enum PhotonTargets { All, Others }
public enum MatchmakingMode { FillRoom }
public enum LobbyType { SqlLobby }
public enum ConnectionState { Disconnected, Connected }

public class TypedLobby
{
    public string name;
    public LobbyType type;
    public TypedLobby(string name, LobbyType type) { this.name = name; this.type = type; }
}

public class RoomOptions
{
    public bool isVisible = true;
    public bool isOpen = true;
    public int maxPlayers;
    public ExitGames.Client.Photon.Hashtable customRoomProperties;
    public string[] customRoomPropertiesForLobby;
}

public class RoomInfo
{
    public string name { get; internal set; }
    public bool open = true;
}

public class Room : RoomInfo { }

public class PhotonPlayer
{
    public ExitGames.Client.Photon.Hashtable customProperties = new ExitGames.Client.Photon.Hashtable();
    /// <summary>
    /// Only the custom properties come back here; PUN's allProperties also holds the well-known
    /// ones, such as the player's name.
    /// </summary>
    public ExitGames.Client.Photon.Hashtable allProperties { get { return customProperties; } }
    public void SetCustomProperties(ExitGames.Client.Photon.Hashtable props)
    {
        foreach (KeyValuePair<object, object> kv in props) customProperties[kv.Key] = kv.Value;
    }
}

public class PhotonView : UnityEngine.MonoBehaviour
{
    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        if (target != PhotonTargets.All) return;
        foreach (UnityEngine.MonoBehaviour mb in gameObject.components_lst.OfType<UnityEngine.MonoBehaviour>().ToList())
        {
            for (Type t = mb.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == methodName && x.GetCustomAttributes(typeof(RPC), false).Length > 0);
                if (m == null) continue;
                try { m.Invoke(mb, parameters); }
                catch (TargetInvocationException e) { throw e.InnerException; }
                return;
            }
        }
        Debug.LogError("PhotonView has no method \"" + methodName + "\" marked with the [RPC] attribute");
    }
}

public static class PhotonNetwork
{
    public static bool autoJoinLobby = true;
    public static bool connected { get; private set; }
    public static ConnectionState connectionState { get { return connected ? ConnectionState.Connected : ConnectionState.Disconnected; } }
    public static Room room { get; private set; }
    public static bool inRoom { get { return room != null; } }
    public static bool isMasterClient { get { return room != null; } }
    public static PhotonPlayer player = new PhotonPlayer();
    public static PhotonPlayer[] playerList { get { return new[] { player }; } }
    /// <summary>
    /// A fixed 1 while connected, since this process is the only player; PUN reports how many
    /// players its server counts for the application.
    /// </summary>
    public static int countOfPlayers { get { return connected ? 1 : 0; } }
    public static int countOfPlayersInRooms { get { return room != null ? 1 : 0; } }
    public static int countOfRooms { get { return room != null ? 1 : 0; } }
    private static int roomCount_int;
    private static Queue<string> callbacks_q = new Queue<string>();

    static PhotonNetwork()
    {
        UnityEngine.Engine.frameStart_act += () =>
        {
            int n = callbacks_q.Count;
            for (int i = 0; i < n; i++) UnityEngine.Engine.sendToAll_func(callbacks_q.Dequeue(), new object[0]);
        };
    }

    private static void callback_func(params string[] names) { foreach (string n in names) callbacks_q.Enqueue(n); }

    public static bool ConnectUsingSettings(string gameVersion)
    {
        connected = true;
        callback_func("OnConnectedToPhoton", "OnConnectedToMaster");
        if (autoJoinLobby) callback_func("OnJoinedLobby");
        return true;
    }
    public static bool JoinLobby() { return JoinLobby(null); }
    public static bool JoinLobby(TypedLobby lobby)
    {
        if (!connected) return false;
        callback_func("OnJoinedLobby");
        return true;
    }
    /// <summary>No other player has a room here.</summary>
    public static bool JoinRandomRoom(ExitGames.Client.Photon.Hashtable expectedProperties, byte expectedMaxPlayers, MatchmakingMode mode, TypedLobby lobby, string sqlLobbyFilter)
    {
        if (!connected) return false;
        callback_func("OnPhotonRandomJoinFailed");
        return true;
    }
    public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
    {
        if (!connected || room != null) return false;
        // A null name gets "room" and a running count here, so "room1" and then "room2"; in PUN
        // the server names an unnamed room.
        room = new Room { name = roomName ?? "room" + (++roomCount_int), open = roomOptions == null || roomOptions.isOpen };
        callback_func("OnJoinedRoom");
        return true;
    }
    public static bool LeaveRoom()
    {
        if (room == null) return false;
        room = null;
        callback_func("OnLeftRoom", "OnConnectedToMaster");
        if (autoJoinLobby) callback_func("OnJoinedLobby");
        return true;
    }
    public static void Disconnect()
    {
        if (!connected) return;
        connected = false;
        if (room != null) { room = null; callback_func("OnLeftRoom"); }
        callback_func("OnDisconnectedFromPhoton");
    }
    /// <summary>Loads the scene and keeps the room.</summary>
    public static void LoadLevel(string levelName) { Application.LoadLevel(levelName); }
    /// <summary>
    /// A fixed 1 while connected and 0 otherwise, where PUN gives the measured round-trip time to
    /// the server in milliseconds.
    /// </summary>
    public static int GetPing() { return connected ? 1 : 0; }
}
