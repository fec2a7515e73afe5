/*
 * A panel whose only behavior is showing or hiding itself through its active state.
 */
using UnityEngine;

public class PanelInputName : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}

    void Close()
    {
        gameObject.SetActive(false);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
