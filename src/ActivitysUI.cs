/*
 * Awake builds one row per activity-table reference from a hidden template, and selecting a row
 * shows that activity's description. The selection travels through ActivityButtonItem's static
 * event and its CurrentItem, which OnGoto uses to jump to the chosen activity.
 */
using UnityEngine;

/// <summary>
/// The activity list window: a row an activity of the table, the selected one's description, and
/// the button that goes to it.
/// </summary>
public class ActivitysUI : MonoBehaviour
{
    public UIGrid grid;
    public GameObject itemTemplate;
    public ActivityDesArea desArea;

    void Awake()
    {
        // The static event holds a reference to this window. The unsubscribe in OnDestroy stops it
        // from being called after the window is destroyed.
        ActivityButtonItem.selectedItemEvent += OnSelected;
        itemTemplate.SetActive(false);
        foreach (ActivityReference reference in Global.activity_mgr.GetEnumerator())
        {
            ActivityButtonItem item = ActivityButtonItem.Create(grid.gameObject, itemTemplate);
            // The row's name is the id padded to three digits, so id 7 becomes "007".
            item.gameObject.name = reference.ID.ToString("000");
            item.gameObject.SetActive(true);
            item.Init(reference);
        }
        grid.repositionNow = true;
    }

    void OnDestroy()
    {
        ActivityButtonItem.selectedItemEvent -= OnSelected;
    }

    private void OnSelected(ActivityReference reference)
    {
        desArea.SetIntro(reference.Comment);
    }

    /// <summary>
    /// Opens the list with the activity selected.
    /// </summary>
    public static void OpenActivitysById(int id)
    {
        GameObject go = WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.ActivitysUI, true, true, true);
        // Every row whose id matches is selected. If no row matches, the window opens with nothing
        // selected.
        foreach (ActivityButtonItem item in go.GetComponentsInChildren<ActivityButtonItem>())
        {
            if (item.ID == id)
            {
                item.Select(true);
            }
        }
    }

    void OnGoto()
    {
        // Without a selected row, the go button does nothing.
        if (ActivityButtonItem.CurrentItem != null)
        {
            ActivityUIOpener.GotoActivityByID(ActivityButtonItem.CurrentItem.ID);
        }
    }

    void OnClose()
    {
        gameObject.SetActive(false);
    }

    public static void ShowItemTips(ClientItem item)
    {
        MianFaceUI.ShowTip(item, 0, Vector3.zero);
    }
}
