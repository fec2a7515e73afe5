/*
 * Shows one reward box in one of three states, each of which swaps the box sprite name.
 * AwardAlready shows the seal and hides the light background, AwardAction does the reverse, and
 * AwardNoAction hides both.
 */
using UnityEngine;

public class DegreeAwardBox : MonoBehaviour {

	public UILabel degreeLabel;
	public UISprite goldBoxSprite;
	public UISprite sealAlreadySprite;
    public UISprite lightBg;

	void Start () {
	}

	public void SetNeedDegree(int degree){
		degreeLabel.text = degree.ToString ();
	}

	public void AwardAlready()
    {
        goldBoxSprite.spriteName = "box_open2";
        sealAlreadySprite.gameObject.SetActive(true);
        lightBg.gameObject.SetActive(false);
	}

    public void AwardAction()
    {
        goldBoxSprite.spriteName = "box_open";
        sealAlreadySprite.gameObject.SetActive(false);
        lightBg.gameObject.SetActive(true);
    }

    public void AwardNoAction()
    {
        goldBoxSprite.spriteName = "box_gold";
        sealAlreadySprite.gameObject.SetActive(false);
        lightBg.gameObject.SetActive(false);
    }
}
