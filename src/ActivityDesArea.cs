/*
 * Shows a titled description; height measures the intro label's widget bounds inside its parent,
 * adds 45 units of margin and logs the result.
 */
using UnityEngine;

public class ActivityDesArea : MonoBehaviour
{
	public UILabel titleLabel;
	public UILabel introLabel;

	public void SetIntro(string text) {
		introLabel.text = text;
	}
	public void SetDescription(DescriptionTag tag) {
		titleLabel.text = tag.title;
		introLabel.text = tag.content;
	}

	public int height {
	  get {
	    int h = 0;
	    Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(introLabel.transform.parent,
	        introLabel.transform);
	    h = (int)bounds.size.y + 45;
	    Debug.Log("ActivityDesArea height=" + h);
	    return h;
	  }
	}
}
