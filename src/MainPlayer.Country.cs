/*
 * Keeps the client's copy of the king election and of the office holders, and sends the country's
 * requests to the server. Each request method builds a Request for one message id, sets its fields
 * and sends it; nothing here changes locally until the server pushes back. The handlers set up in
 * RegisterCountryHandlers replace the candidate or official list, or patch one candidate's score,
 * and then raise a static event so the UI can read again through the getters. The office and the
 * reputation are not stored here but read from the base properties on each access.
 */
using System;
using System.Collections.Generic;
using GameMessageDefine_SC;
using MsgPacket;

/// <summary>
/// The main player's country: the king election, the offices and the king's powers.
/// </summary>
public partial class MainPlayer
{
    public static event Action OnEventKingCandList;
    public static event Action<int, int> OnEventUpdateCandidate;
    public static event Action OnEventOfficialList;

    /// <summary>
    /// The KingCandList push assigns a new list rather than refilling this one, so an enumerator
    /// taken earlier keeps walking the old list.
    /// </summary>
    private List<KingCandidate> candidates = new List<KingCandidate>();
    private List<OfficialPosition> officials = new List<OfficialPosition>();

    /// <summary>
    /// Whether the king election is open.
    /// </summary>
    public bool InVoting;

    /// <summary>
    /// Read from the base properties on every access; 0 means no office (see IsCivy), and which
    /// values count as king is left to MiscCountryConfig.
    /// </summary>
    public int official_position { get { return GetBaseProperty((int)PropertyDefine.TYPE.COUNTRY_POSITION_KING); } }
    public int reputation { get { return GetBaseProperty((int)PropertyDefine.TYPE.REPUTATION); } }

    public bool IsKing
    {
        get { return MiscCountryConfig.IsKing(official_position); }
    }

    /// <summary>
    /// A player without an office.
    /// </summary>
    public bool IsCivy
    {
        get { return official_position == 0; }
    }

    /// <summary>
    /// Returns the stored list itself, not a copy.
    /// </summary>
    public IEnumerable<KingCandidate> GetCandidateEnumerator()
    {
        return candidates;
    }

    /// <summary>
    /// Linear search returning null when no candidate has this sn, the case the UpdateCandidate
    /// handler checks for.
    /// </summary>
    public KingCandidate GetCandidateBySN(int sn)
    {
        return candidates.Find(c => c.player_sn == sn);
    }

    public IEnumerable<OfficialPosition> GetOfficialEnumerator()
    {
        return officials;
    }

    /// <summary>
    /// Shared by every request that carries only its message id; the using block disposes the
    /// request after it is sent.
    /// </summary>
    private static void Send(string id)
    {
        using (Request request = new Request(id))
        {
            request.Send();
        }
    }

    public void RequestCandidateList() { Send("RequestCandidateList"); }
    public void RequestOfficialList() { Send("RequestOfficialList"); }
    public void RequestOfficialDaliyAward() { Send("RequestOfficialDaliyAward"); }
    public void GetKingGift() { Send("GetKingGift"); }
    public void KingSendGift() { Send("KingSendGift"); }
    public void CountryPublishTask() { Send("CountryPublishTask"); }
    public void RequestKingChangeAttired() { Send("RequestKingChangeAttired"); }

    /// <summary>
    /// Votes for a candidate: tier 0 is the free vote, 1 to 4 the paid ones.
    /// </summary>
    public void RequestVote(int index, int sn)
    {
        using (Request request = new Request("RequestVote"))
        {
            request.Set("index", index).Set("sn", sn).Send();
        }
    }

    public void CountryDeclareWar(int camp, string msg)
    {
        using (Request request = new Request("CountryDeclareWar"))
        {
            request.Set("camp", camp).Set("msg", msg).Send();
        }
    }

    /// <summary>
    /// Bans a player from chat, by sn or, with sn -1, by name.
    /// </summary>
    public void CountryDisableChat(int sn, string name)
    {
        using (Request request = new Request("CountryDisableChat"))
        {
            request.Set("sn", sn).Set("name", name).Send();
        }
    }

    private static void RegisterCountryHandlers()
    {
        MessageHandlers.Register("KingCandList", m =>
        {
            // The voting flag is set before the list and before the event, so listeners see both
            // updated together.
            Instance.InVoting = (bool)m["voting"];
            Instance.candidates = MessageHandlers.Read<List<KingCandidate>>(m, "list");
            if (OnEventKingCandList != null)
            {
                OnEventKingCandList();
            }
        });
        MessageHandlers.Register("UpdateCandidate", m =>
        {
            // A score for an sn that is not in the list changes nothing locally, but the event
            // below still fires with that sn and score.
            KingCandidate candidate = Instance.GetCandidateBySN((int)m["sn"]);
            if (candidate != null)
            {
                candidate.score = (int)m["score"];
            }
            if (OnEventUpdateCandidate != null)
            {
                OnEventUpdateCandidate((int)m["sn"], (int)m["score"]);
            }
        });
        MessageHandlers.Register("OfficialList", m =>
        {
            // Replaced wholesale, like the candidate list.
            Instance.officials = MessageHandlers.Read<List<OfficialPosition>>(m, "list");
            if (OnEventOfficialList != null)
            {
                OnEventOfficialList();
            }
        });
    }
}
