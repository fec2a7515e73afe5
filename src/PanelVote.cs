/*
 * Gold vote panel: four buttons map to vote tiers 1 to 4, and a vote goes through ElectionUI with
 * the tier index once the player can afford its cost.
 */
using System.Collections.Generic;
using UnityEngine;

public class PanelVote : MonoBehaviour
{
    public ElectionUI electionUI;
    public List<UILabel> labels = new List<UILabel>();

	// Use this for initialization
	void Start ()
    {
        CountryVoteConfig[] voteConfigs = Global.config.country.VoteConfig;
        if (voteConfigs != null)
        {
            // Tier 0 is skipped, so label n shows the cost and score of config n+1: with five
            // configs, labels 0-3 show tiers 1-4.
            for (int index = 1, length = voteConfigs.Length; index < length; index++)
            {
                labels[index - 1].text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_BUTTON_GOLD,
                    voteConfigs[index].CostAmount, voteConfigs[index].Score);
            }
        }
	}

    void Close()
    {
        gameObject.SetActive(false);
    }

    public void ShowPanel()
    {
        // Below the voter level, only a prompt with the required level appears and the panel does
        // not open.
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
            gameObject.SetActive(true);
        }
    }

    public void HidePanel()
    {
        gameObject.SetActive(false);
    }

    void VoteClick1()
    {
        Vote(1);
    }

    void VoteClick2()
    {
        Vote(2);		
    }

    void VoteClick3()
    {
        Vote(3);
    }

    void VoteClick4()
    {
        Vote(4);
	}

    void Vote(int index)
    {
	    int cost = MiscCountryConfig.GetVoteCost(index);
        // When the cost can't be paid, a recharge prompt appears and the panel stays open;
        // otherwise the panel hides before the vote is sent.
        if (!MainPlayer.Instance.AmountIsEnough(cost))
        {
            GameMessgeUI.ShowAskRecharge();
        }
        else
        {
            HidePanel();
            electionUI.GoldVote(index);
        }
    }

};
