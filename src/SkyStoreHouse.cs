/*
 * Fills the storehouse slot list from MainPlayer's storehouse enumerator, one entry per slot in
 * order, and hands out slots by position.
 */
using UnityEngine;

using System.Collections.Generic;

public class SkyStoreHouse : MonoBehaviour {
    public List<SealedBookItem> storeItemList;
    
    // Use this for initialization
    void Start () {
        UpdateStore();
    }

    public void UpdateStore()
    {
		
		var it = MainPlayer.Instance.GetSkyBookStoreHouseEnumerator();
		
		int i = 0;
		foreach(ClientSkyBookWithIndex child in it)
		{
			// Entries fill slots 0, 1, 2 and so on in enumeration order. The list needs at least
			// as many slots as entries, and leftover slots keep their earlier content.
			SealedBookItem go = storeItemList[i++];
			go.SetInfo(child);
		}
    }
	
	public SealedBookItem GetItemByIndex(int index)
	{
		return storeItemList[index];
	}
}
