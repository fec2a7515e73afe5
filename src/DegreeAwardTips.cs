/*
 * A tip popup for the three reward boxes. show1 to show3 move it to a fixed position for each box
 * and display MainPlayer's reward description for box index 0, 1 or 2 of the given type.
 */
using UnityEngine;

public class DegreeAwardTips : MonoBehaviour
{
    public UILabel contentLabel;

    void Start()
    {

    }

    void Update()
    {
        // Any left mouse press while the tip is shown hides it again.
        if (Input.GetMouseButtonDown(0))
        {
            gameObject.SetActive(false);
        }
    }

    public void show(string s)
    {
        contentLabel.text = s;
        gameObject.SetActive(true);
    }

    public void show1(ActiveDegreeType degreeType)
    {
        gameObject.transform.localPosition = new Vector3(189F, -173.81F, -6F);
        show(MainPlayer.Instance.GetActiveRewardDes(0, degreeType));
    }

    public void show2(ActiveDegreeType degreeType)
    {
        gameObject.transform.localPosition = new Vector3(189F, -52.2F, -6F);
        show(MainPlayer.Instance.GetActiveRewardDes(1, degreeType));
    }

    public void show3(ActiveDegreeType degreeType)
    {
        gameObject.transform.localPosition = new Vector3(189F, 78.8F, -6F);
        show(MainPlayer.Instance.GetActiveRewardDes(2, degreeType));
    }

}
