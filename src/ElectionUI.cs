/*
 * Shows the king election: candidate slots, two vote buttons, a thank-you line and two tips. Awake
 * subscribes to candidate, vote-score and activity-count events, disables both buttons and asks
 * the server for candidates. The candidate event then fills the slots and re-evaluates the
 * buttons. Votes go through RequestVote with the chosen candidate's player number, using index 0
 * for a general vote or a gold tier index passed in from the vote panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class ElectionUI : MonoBehaviour {
    public UILabel sayLabel;
    public UILabel bottomTip0;
    public UILabel bottomTip1;
    public UIImageButton goldVoteButton;
    public UIImageButton genVoteButton;
    public List<CandidateItem> candList = new List<CandidateItem>();
    private bool mStarted;
    private float lastTime = 0.0f;

    void Awake()
    {
        MainPlayer.OnEventKingCandList += OnEventKingCandList;
        MainPlayer.OnEventUpdateCandidate += OnUpdateCandidate;
        MainPlayer.OnEvent_CountryCount += OnEventCountryCount;
        goldVoteButton.isEnabled = genVoteButton.isEnabled = false;
        MainPlayer.Instance.RequestCandidateList();
    }
	// Use this for initialization
	void Start () {
        mStarted = true;
        ClearCanList();
        sayLabel.text = string.Empty;
        // Both tips are set only when the config holds at least two strings; otherwise the labels
        // keep their existing text.
        if (Global.config.client_strings.CountryVoteTips != null
            && Global.config.client_strings.CountryVoteTips.Length >= 2)
        {
            bottomTip0.text = Global.config.client_strings.CountryVoteTips[0];
            bottomTip1.text = Global.config.client_strings.CountryVoteTips[1];
        }

        UpdateButton();
	}

    void OnEnable()
    {
        if (mStarted)
        {
            // Refreshes at most once per 10 seconds of game time; lastTime starts at 0, and the
            // request made in Awake does not update it.
            if (Time.time - lastTime >= 10.0f)
            {
                lastTime = Time.time;
                MainPlayer.Instance.RequestCandidateList();
            }
            UpdateButton();
        }
    }

    /// <summary>
    /// The gold button depends only on the voting period. The general button also needs today's
    /// vote count to be below the limit in the first vote config, e.g. a limit of 3 with 3 used
    /// disables it.
    /// </summary>
    void UpdateButton()
    {
        bool voting = MainPlayer.Instance.InVoting;
        goldVoteButton.isEnabled = voting;
        int enterCount = MainPlayer.Instance.GetCountryEnterCount(ActivityEnterNumType.VOTE);
        int limit = MiscCountryConfig.config.VoteConfig[0].LimitCount;
        genVoteButton.isEnabled = voting && enterCount < limit;
    }

    void OnDestroy()
    {
        MainPlayer.OnEventKingCandList -= OnEventKingCandList;
        MainPlayer.OnEventUpdateCandidate -= OnUpdateCandidate;
        MainPlayer.OnEvent_CountryCount -= OnEventCountryCount;
    }

    /// <summary>
    /// Returns -1 when no candidate is selected; the selection is held statically by CandidateItem,
    /// not by this window.
    /// </summary>
    public int SelectedCandID()
    {

        if (CandidateItem.SelectedCandidate == null)
        {
            return -1;
        }

        return CandidateItem.SelectedCandidate.candidate.player_sn;
    }
    public void GoldVote(int index)
    {
        MainPlayer.Instance.RequestVote(index, SelectedCandID());
    }

    /// <summary>
    /// Players below the configured voter level get a prompt with that level and no request is
    /// sent.
    /// </summary>
    void GeneralVote()
    {
        if (MainPlayer.Instance.Level < MiscCountryConfig.config.VoterLimitLevel)
        {
            string msg = string.Format(ErrorCodes.GetText(ErrorCodes.COUNTRY_VOTE_LIMIT_LEVEL),
                        MiscCountryConfig.config.VoterLimitLevel);
            GameMessgeUI.ShowPrompt(msg, 
                false,
                0,
                40,
                1.5f);
        }
        else
        {
            MainPlayer.Instance.RequestVote(0, SelectedCandID());
        }
    }
        void ClearCanList()
        {
            int length = candList.Count;
            for (int i = 0; i < length; i++)
            {
                candList[i].Dispose();
            }
        }

        /// <summary>
        /// Fills slots in enumerator order, selects the first filled one and disposes the rest:
        /// with 5 slots and 3 candidates, slots 0-2 are set, slot 0 is selected and slots 3-4 are
        /// disposed.
        /// </summary>
        void OnEventKingCandList()
        {
            int cantListIndex = 0;
            foreach (var cand in MainPlayer.Instance.GetCandidateEnumerator())
            {
                candList[cantListIndex++].SetKingCandidate(cand);
            }

            if (cantListIndex > 0)
            {
                candList[0].Selected = true;
            }

            for (int i = candList.Count; cantListIndex < i; cantListIndex++)
            {
                candList[cantListIndex].Dispose();
            }

            UpdateButton();
        }

        /// <summary>
        /// Shows a thank line for the candidate, then stops at the first slot whose UpdateSnCharm
        /// reports a match, so at most one slot is updated.
        /// </summary>
        void OnUpdateCandidate(int sn, int score)
        {
            var cand = MainPlayer.Instance.GetCandidateBySN(sn);
            string name = cand.name;
            ThankSay(name);
            for (int i = 0, length = candList.Count; i < length; ++i)
            {
                if (candList[i].UpdateSnCharm(sn, score))
                {
                    break;
                }
            }
        }

        void OnEventCountryCount(int type, int count)
        {
            if (type == ActivityEnterNumType.VOTE)
            {
                UpdateButton();
            }
        }

        void ThankSay(string name)
        {
            string[] sayConfig = { ErrorCodes.GetText(ErrorCodes.COUNTRY_ELECTION_SAY_THANK1),
                        ErrorCodes.GetText(ErrorCodes.COUNTRY_ELECTION_SAY_THANK2),
                        ErrorCodes.GetText(ErrorCodes.COUNTRY_ELECTION_SAY_THANK3) };
            // Random.Range with integers excludes the upper bound, so the index is 0, 1 or 2.
            int index = Random.Range(0, sayConfig.Length);
            string showSay = string.Format(ErrorCodes.GetText(ErrorCodes.COUNTRY_THANK_SAY),
                            name, sayConfig[index]);
            sayLabel.text = showSay;
        }
}
