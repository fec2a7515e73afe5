/*
 * Shows the prestige ranking rules text, filled once in Start, and hides itself on Close.
 */
using UnityEngine;

public class PanelPrestigeRankRule : MonoBehaviour {
    public UILabel contentLabel;

	// Use this for initialization
	void Start () {
        contentLabel.text = MiscCountryConfig.GetReputRankTips();
    }

    void Close()
    {
        gameObject.SetActive(false);
    }
}
