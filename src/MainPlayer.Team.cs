/*
 * Keeps the main player's team list, group id and group invitations, and sends relation, group
 * invite and duel requests. Each request builds one Request, sets its fields and sends it. The
 * handlers registered by RegisterTeamHandlers store the server's data on Instance, then raise the
 * matching event, so listeners read the new values. Duel data is not stored; only its count goes
 * to listeners through OnPVPDataChg.
 */
using System;
using System.Collections.Generic;
using GameMessageDefine_SC;
using MsgPacket;

/// <summary>
/// The main player's team, group (legion) and invitations, friends and duels.
/// </summary>
public partial class MainPlayer
{
    public static event Action TeamMemberChanged;
    public static event Action GroupInviteChanged;
    public static event Action<int> OnPVPDataChg;

    public event Action OnEventGroup;

    /// <summary>
    /// Each Team message replaces this list whole rather than merging into it. GetTeamMemberByIndex
    /// throws for an index outside 0 to GetMemberCount() - 1.
    /// </summary>
    private List<TeamMember> teamMembers = new List<TeamMember>();

    /// <summary>
    /// The groups that invited the player, by their names.
    /// </summary>
    public List<string> GroupInviteInfo = new List<string>();

    /// <summary>
    /// The player's rank in the group (GroupMemberType).
    /// </summary>
    public int GroupType { get { return GetBaseProperty((int)PropertyDefine.TYPE.GROUP_TYPE); } }

    public int GetMemberCount()
    {
        return teamMembers.Count;
    }

    public TeamMember GetTeamMemberByIndex(int index)
    {
        return teamMembers[index];
    }

    /// <summary>
    /// The duel requests have timed out.
    /// </summary>
    public static void PVPDataClear()
    {
        // Raises the same event with 0 that a PVPData message with count 0 would raise.
        Fire(OnPVPDataChg, 0);
    }

    public void SendAddRelationMsg(int sn, string name, int relation)
    {
        using (Request request = new Request("SendAddRelationMsg"))
        {
            request.Set("sn", sn).Set("name", name).Set("relation", relation).Send();
        }
    }

    private static void SendSn(string id, int sn)
    {
        using (Request request = new Request(id))
        {
            request.Set("sn", sn).Send();
        }
    }

    public void GroupInviteRequest(int sn) { SendSn("GroupInviteRequest", sn); }
    public void PVPRequest(int sn) { SendSn("PVPRequest", sn); }

    public void ClearGroupInviteInfo()
    {
        GroupInviteInfo.Clear();
        // The event fires here even though no server message came, so listeners refresh after a
        // local clear.
        Fire(GroupInviteChanged);
    }

    private static void RegisterTeamHandlers()
    {
        MessageHandlers.Register("Team", m =>
        {
            Instance.teamMembers = MessageHandlers.Read<List<TeamMember>>(m, "members");
            Fire(TeamMemberChanged);
        });
        MessageHandlers.Register("Group", m =>
        {
            Instance.GroupId = (int)m["group"];
            // OnEventGroup is an instance event, so it is read through Instance, unlike the static
            // events in the other handlers.
            Fire(Instance.OnEventGroup);
        });
        MessageHandlers.Register("GroupInvite", m =>
        {
            // Assigns a new list object, so any reference to GroupInviteInfo taken earlier still
            // holds the old names.
            Instance.GroupInviteInfo = MessageHandlers.Read<List<string>>(m, "groups");
            Fire(GroupInviteChanged);
        });
        MessageHandlers.Register("PVPData", m => Fire(OnPVPDataChg, (int)m["count"]));
    }
}
