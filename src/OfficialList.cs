/*
 * Lists the country's officials, with the king shown apart by name and head image. Start blanks
 * the king display, hides the template, keeps it as the first pooled row and requests the list.
 * The list event fills rows from the pool, clones more when needed and hides any extra rows. Later
 * showings request the list again, at most once per 10 seconds.
 */
using System.Collections.Generic;
using UnityEngine;

public class OfficialList : MonoBehaviour
{
    public UIGrid listGrid;
    public OfficialListItem itemTpl;
    public UILabel campNameLabel;
    public UILabel kingNameLabel;
    public UITexture kingHeadTex;
    List<OfficialListItem> itemList = new List<OfficialListItem>();
    private float lastTime;
    private bool mStarted;
	// Use this for initialization
	void Start ()
    {
        campNameLabel.text = string.Empty;
        kingNameLabel.text = string.Empty;
        kingHeadTex.gameObject.SetActive(false);
        itemTpl.Hide();
        itemList.Add(itemTpl);
        MainPlayer.OnEventOfficialList += OnEventOfficialList;
        MainPlayer.Instance.RequestOfficialList();
        mStarted = true;
	}

    void OnEnable()
    {
        if (mStarted && Time.time - lastTime > 10f)
        {
            lastTime = Time.time;
            MainPlayer.Instance.RequestOfficialList();
        }
    }

    void OnDestroy()
    {
        MainPlayer.OnEventOfficialList -= OnEventOfficialList;
    }

    /// <summary>
    /// The clone is added to the pool so later refreshes reuse it; the caller shows it.
    /// </summary>
    OfficialListItem CreateItem()
    {
        GameObject newItem = Instantiate(itemTpl.gameObject, listGrid.transform.position, listGrid.transform.rotation) as GameObject;
        newItem.transform.parent = listGrid.transform;
        newItem.transform.localScale = new Vector3(1, 1, 1);
        OfficialListItem tpl = newItem.GetComponent<OfficialListItem>();
        itemList.Add(tpl);
        return tpl;
    }

    void OnEventOfficialList()
    {
        OfficialListItem tpl;
        int officialCount = itemList.Count;
        int index = 0;
        OfficialPosition kingOP = null;
        // A king entry fills no row; if several king entries arrive, the last one is shown.
        foreach (OfficialPosition op in MainPlayer.Instance.GetOfficialEnumerator())
        {
            LOG.Trace("OfficialList: name={0}, op_id={1}", op.name, op.op_id);
            if (MiscCountryConfig.IsKing(op.op_id))
            {
                kingOP = op;
            }
            else
            {
                // Pooled rows are reused in order. Once the pool runs out, index stops advancing
                // and new rows are created, which leaves index equal to the old pool size.
                if (index < officialCount)
                {
                    tpl = itemList[index++];
                }
                else
                {
                    tpl = CreateItem();
                }

                tpl.SetOfficial(op);
                tpl.Show();
            }
        }

        if (kingOP != null)
        {
            // The head texture depends only on whether the king's occupation is Shu; it appears
            // when the async load finishes.
            if (kingOP.occupation == GeneralOccupation.Shu)
            {
                XYSingleAssetLoader.AsyncLoad("res/gui/king_head_001.tex", OnKingHead);
            }
            else
            {
                XYSingleAssetLoader.AsyncLoad("res/gui/king_head_002.tex", OnKingHead);
            }

            campNameLabel.text = string.Empty;
            kingNameLabel.text = kingOP.name;
        }
        else
        {
            campNameLabel.text = string.Empty;
            kingNameLabel.text = string.Empty;
            kingHeadTex.gameObject.SetActive(false);
        }

        // Pooled rows past the used ones are hidden: with 5 rows and 3 non-king officials, rows 3
        // and 4 are hidden.
        for (; index < officialCount; index++)
        {
            itemList[index].Hide();
        }

        listGrid.repositionNow = true;
    }


    void OnKingHead(object context, Object res)
    {
        kingHeadTex.mainTexture = res as Texture2D;
        kingHeadTex.gameObject.SetActive(true);
    }
}
