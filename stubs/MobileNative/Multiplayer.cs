// Stand-in for the mobile-services plug-in's real-time multiplayer and invitations: a match or an
// invitation gives a room with one remote participant; what the game sends is kept in Sent, and
// what that participant sends comes from Receive (a test, or the Player's `call GooglePlayRTM GooglePlayRTM Receive TEXT`).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SA.Common.Pattern;
using StandIn;

public enum GP_GamesStatusCodes { STATUS_OK, STATUS_CLIENT_RECONNECT_REQUIRED }

/// <summary>ROOM_VARIANT_DEFAULT while there is no room, ROOM_STATUS_ACTIVE once it is connected.</summary>
public enum GP_RTM_RoomStatus { ROOM_VARIANT_DEFAULT, ROOM_STATUS_ACTIVE }

public enum GP_RTM_PackageType { RELIABLE, UNRELIABLE }

public enum GP_InvitationType { INVITATION_TYPE_REAL_TIME }

public class GP_Participant
{
    internal GP_Participant(string id, string playerId, string displayName)
    {
        this.id = id;
        this.playerId = playerId;
        DisplayName = displayName;
    }

    public string id { get; }

    public string playerId { get; }

    public string DisplayName { get; }
}

public class GP_RTM_Room
{
    public GP_RTM_RoomStatus status = GP_RTM_RoomStatus.ROOM_VARIANT_DEFAULT;

    /// <summary>Everyone in the room: this player first, then the remote one.</summary>
    public List<GP_Participant> participants = new List<GP_Participant>();
}

public class GP_RTM_Network_Package
{
    internal GP_RTM_Network_Package(byte[] buffer) { this.buffer = buffer; }

    public byte[] buffer { get; }
}

public class GP_RTM_Result : GooglePlayResult
{
    internal GP_RTM_Result() { }
}

public class GP_Invite
{
    public string Id;
    public GP_InvitationType InvitationType;
    public GP_Participant Participant;
}

public class GooglePlayRTM : Singleton<GooglePlayRTM>
{
    /// <summary>The remote player that every match and invitation brings.</summary>
    internal static readonly GP_Participant Remote = new GP_Participant("p_2", "remote_player", "Opponent");

    public static event Action<GP_GamesStatusCodes> ActionRoomCreated;
    public static event Action<GP_GamesStatusCodes> ActionRoomConnected;
    public static event Action<GP_RTM_Result> ActionLeftRoom;
    public static event Action ActionDisconnectedFromRoom;
    public static event Action<string[]> ActionPeersDisconnected;
    public static event Action<string[]> ActionPeerLeft;
    public static event Action<string[]> ActionPeerDeclined;
    public static event Action<GP_RTM_Network_Package> ActionDataRecieved;

    /// <summary>What the game has sent to the room, in order.</summary>
    public readonly List<byte[]> Sent = new List<byte[]>();

    internal readonly List<GP_Invite> invitations = new List<GP_Invite>();
    private int variant;

    public GP_RTM_Room currentRoom { get; } = new GP_RTM_Room();

    private bool InRoom => currentRoom.participants.Count > 0;

    public void SetVariant(int val) => variant = val;

    public void FindMatch(int minPlayers, int maxPlayers) => Open(true);

    /// <summary>The invitation screen: the remote player is invited and accepts.</summary>
    public void OpenInvitationBoxUI(int minPlayers, int maxPlayers) => Open(true);

    public void ShowWaitingRoomIntent() => Engine.Write("multiplayer: waiting room, " + currentRoom.participants.Count + " players");

    public void AcceptInvitation(string invitationId)
    {
        if (invitations.RemoveAll(i => i.Id == invitationId) > 0) Open(false);
    }

    public void DeclineInvitation(string invitationId) => invitations.RemoveAll(i => i.Id == invitationId);

    public void DismissInvitation(string invitationId) => invitations.RemoveAll(i => i.Id == invitationId);

    private void Open(bool create)
    {
        PluginCallbacks.Later(() =>
        {
            if (UM_GameServiceManager.Instance.ConnectionSate != UM_ConnectionState.CONNECTED)
            {
                (create ? ActionRoomCreated : ActionRoomConnected)?.Invoke(GP_GamesStatusCodes.STATUS_CLIENT_RECONNECT_REQUIRED);
                return;
            }
            GooglePlayerTemplate me = UM_GameServiceManager.LocalPlayer;
            currentRoom.participants.Clear();
            currentRoom.participants.Add(new GP_Participant("p_1", me.playerId, me.name));
            currentRoom.participants.Add(Remote);
            Engine.Write("multiplayer: room with " + Remote.DisplayName + (create ? ", variant " + variant : ""));
            if (create) ActionRoomCreated?.Invoke(GP_GamesStatusCodes.STATUS_OK);
            currentRoom.status = GP_RTM_RoomStatus.ROOM_STATUS_ACTIVE;
            ActionRoomConnected?.Invoke(GP_GamesStatusCodes.STATUS_OK);
        });
    }

    public void LeaveRoom()
    {
        if (!InRoom) return;
        currentRoom.participants.Clear();
        currentRoom.status = GP_RTM_RoomStatus.ROOM_VARIANT_DEFAULT;
        Engine.Write("multiplayer: left the room");
        PluginCallbacks.Later(() => ActionLeftRoom?.Invoke(new GP_RTM_Result()));
    }

    public void SendDataToAll(byte[] data, GP_RTM_PackageType sendType)
    {
        if (!InRoom) return;
        Sent.Add(data);
        Engine.Write("multiplayer: sent " + Show(data));
    }

    /// <summary>Hands the game a packet from the remote participant; false when there is no room.</summary>
    public bool ReceiveBytes(byte[] data)
    {
        if (!InRoom) return false;
        ActionDataRecieved?.Invoke(new GP_RTM_Network_Package(data));
        return true;
    }

    /// <summary>Hands the game a text from the remote participant, UTF-8 encoded.</summary>
    public bool Receive(string text) => ReceiveBytes(Encoding.UTF8.GetBytes(text));

    private static string Show(byte[] data) =>
        data.All(b => b >= 32 && b < 127) ? Encoding.ASCII.GetString(data) : "0x" + Convert.ToHexString(data);
}

public class GooglePlayInvitationManager : Singleton<GooglePlayInvitationManager>
{
    public static event Action<GP_Invite> ActionInvitationReceived;
    public static event Action<string> ActionInvitationRemoved;

    private bool listening;
    private int count;

    public void RegisterInvitationListener() => listening = true;

    public void UnregisterInvitationListener() => listening = false;

    /// <summary>
    /// The remote player invites this one to a real-time match (a test, or the Player's
    /// `call GooglePlayInvitationManager GooglePlayInvitationManager Invite`); false when the game is not listening.
    /// </summary>
    public bool Invite()
    {
        if (!listening) return false;
        var invite = new GP_Invite { Id = "invitation_" + ++count, InvitationType = GP_InvitationType.INVITATION_TYPE_REAL_TIME, Participant = GooglePlayRTM.Remote };
        GooglePlayRTM.Instance.invitations.Add(invite);
        Engine.Write("multiplayer: invitation from " + invite.Participant.DisplayName);
        ActionInvitationReceived?.Invoke(invite);
        return true;
    }
}
