/*
 * Shows one king candidate cell with name, charm score and a role model. The static
 * selectedCandidate records the selected cell across all instances, and the Selected setter hands
 * it over by deselecting the previous holder before taking it. SetKingCandidate fills the cell,
 * UpdateSnCharm changes its score when the player sn matches, and Dispose empties it and releases
 * the model.
 */
using UnityEngine;

public class CandidateItem : MonoBehaviour
{
    public int index = 0;
    public UISprite bgIcon = null;
    public UISprite border = null;
    public RoleStyleModel roleModel = null;    
    public UILabel charmLabel = null;
    public UILabel nameLabel = null;
    public KingCandidate candidate = null;

    private bool _selected = false;
    /// <summary>
    /// Static, so it is shared by every CandidateItem in the scene.
    /// </summary>
    private static CandidateItem selectedCandidate = null;
    public static CandidateItem SelectedCandidate
    {
        get { return selectedCandidate; }
    }

    public void Dispose()
    {
        _selected = false;

        border.gameObject.SetActive(false);
        bgIcon.gameObject.SetActive(true);
        charmLabel.text = string.Empty;
        nameLabel.text = string.Empty;
        // Dispose clears the shared selection only when this cell is the one holding it.
        if (selectedCandidate != null && selectedCandidate == this) {
            selectedCandidate = null;
        }

        roleModel.Dispose();
    }    

    private void Init()
    {
        _selected = false;
        border.gameObject.SetActive(false);
        // Init hides the background icon and Dispose shows it again, so the icon marks an empty
        // cell.
        bgIcon.gameObject.SetActive(false);

        nameLabel.text = candidate.name;
        charmLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.COUNTRY_CHARM), candidate.score);

        roleModel.SetKingCandidate(candidate);
    }

    void OnClick()
    {
        Selected = true;
    }

    public bool Selected
    {
        get { return _selected; }
        set
        {
            // Returning on an unchanged value also ends the nested call made when the previous
            // holder is deselected. For example, selecting B while A is held sets A.Selected to
            // false, which clears the static field, and then B stores itself.
            if (_selected == value)
                return;
            _selected = value;
            if (null!=selectedCandidate && selectedCandidate!=this && _selected)
                selectedCandidate.Selected = false;
            if (_selected)
                selectedCandidate = this;
            else if (selectedCandidate == this)
                selectedCandidate = null;

            border.gameObject.SetActive(_selected);            
        }
    }

    public void SetKingCandidate(KingCandidate cand)
    {
        candidate = cand;
        Init();
    }

    /// <summary>
    /// 处理玩家的魅力变化消息
    /// </summary>
    public bool UpdateSnCharm(int sn, int score)
    {
        // Returns true only for the matching player sn, so a caller looping over cells can tell
        // which one took the update; the new score is written into the candidate object itself.
        if (candidate.player_sn == sn)
        {
            candidate.score = score;

            charmLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.COUNTRY_CHARM), candidate.score);

            return true;
        }
        return false;
    }
}
