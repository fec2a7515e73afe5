/*
 * Shows one selectable activity button and tracks the selected one in the static currentItem,
 * shared by all instances. Init binds an ActivityReference that ID and UpdateAwardIcon read, so
 * Init must run before either. A click selects the item, deselects the previous one and raises
 * selectedItemEvent with the bound reference.
 */
using UnityEngine;

public class ActivityButtonItem : MonoBehaviour
{
    public UILabel nameLabel;
    public UISprite awardIcon;
    public UISprite downSprite;
    public UISprite upSprite;

    private bool _select = false;
    private ActivityReference Ref;

    /// <summary>
    /// When item selecte, other item will call Select(false);
    /// </summary>
    /// <value>The current item.</value>
    static private ActivityButtonItem currentItem = null;
    static public event System.Action<ActivityReference> selectedItemEvent;
    public void Awake()
    {
        Select(false);
    }

    void OnDestroy()
    {
        Ref = null;
    }
    public void Init(ActivityReference ar)
    {
        Ref = ar;
        nameLabel.text = ar.Name;
        UpdateAwardIcon();
    }

    public int ID
    {
        get
        {
            return Ref.ID;
        }
    }

    static public ActivityButtonItem CurrentItem
    {
        get
        {
            return currentItem;
        }
    }

    static public ActivityButtonItem Create(GameObject parent, GameObject template)
    {

        // Setting the parent keeps the world transform, so localScale is reset to 1 afterwards;
        // GetComponent yields null if the template has no ActivityButtonItem.
        GameObject go = Instantiate(template, parent.transform.position, parent.transform.rotation) as GameObject;
        go.transform.parent = parent.transform;
        go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        ActivityButtonItem item = go.GetComponent<ActivityButtonItem>();
        return item;
    }

    public void Select(bool b)
    {
        // Only a real state change does anything, so Select(true) on an already selected item
        // raises no second event.
        if (_select != b)
        {
            _select = b;
            downSprite.gameObject.SetActive(b);
            upSprite.gameObject.SetActive(!b);
            if (_select)
            {
                // Select(false) does not clear currentItem; it is only replaced here.
                if (null != currentItem)
                {
                    currentItem.Select(false);
                }

                currentItem = this;
            }
            if (selectedItemEvent != null && _select == true)
            {
                selectedItemEvent(Ref);
            }
        }
    }
    public void UpdateAwardIcon()
    {
        int inProgressCount;
        // The in-progress count is ignored; the award icon shows only when the returned count is
        // above zero.
        int reward = Global.activity_mgr.GetCanEnterCount(Ref, out inProgressCount);

        awardIcon.gameObject.SetActive(reward > 0);
               
    }

    void OnClick()
    {
        Select(true);
    }
}
