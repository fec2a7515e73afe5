/*
 * Slides a list of transforms down with short position tweens and can snap them back. Start
 * records each entry's starting local position and fixes the entry count, so Reset, FallDown and
 * IsFinish ignore entries added to tranList later.
 */
using System.Collections.Generic;
using UnityEngine;

public class FallDownList : MonoBehaviour {
    public List<Transform> tranList = new List<Transform>();
    TweenPosition[] tweenList;
    private int count;
    private List<Vector3> initPosList = new List<Vector3>();
	// Use this for initialization
	void Start () {
        tweenList = gameObject.GetComponentsInChildren<TweenPosition>(false);
        count = tranList.Count;
        for (int i = 0; i < count; i++)
        {
            Vector3 oldPos = tranList[i].localPosition;
            initPosList.Add(new Vector3(oldPos.x, oldPos.y, oldPos.z));
        }
	}

    public void Reset()
    {
        // Restores the positions saved in Start directly, without a tween.
        for (int i = 0; i < count; i++)
        {
            tranList[i].localPosition = initPosList[i];
        }
    }

    public void FallDown(int fromIndex, float offsetY)
    {
        // Only entries after fromIndex move. With fromIndex 2, entries 3 to the end each tween
        // offsetY lower over 0.2 seconds, starting from their current position, so repeated calls
        // add up.
        fromIndex = fromIndex + 1;
        for (int i = fromIndex; i < count; i++)
        {
            Vector3 oldPos = tranList[i].localPosition;
            Vector3 newPos = new Vector3(oldPos.x, oldPos.y - offsetY, oldPos.z);
            TweenPosition.Begin(tranList[i].gameObject, 0.2f, newPos);
        }
    }

    /// <summary>
    /// True once no entry's tween is still running.
    /// </summary>
    public bool IsFinish
    {
        get 
        {
            bool ret = true;
            for (int i = 0; i < count; i++)
            {
                TweenPosition tween = tranList[i].GetComponent<TweenPosition>();
                if (tween != null && tween.enabled) 
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }
    }
}
