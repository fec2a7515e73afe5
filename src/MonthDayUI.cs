/*
 * Shows a month and a day as four digit sprites named "T_" plus a digit: month 3 and day 14 set
 * "T_0", "T_3", "T_1" and "T_4".
 */
using UnityEngine;
using System;

public class MonthDayUI : MonoBehaviour {

    public UITable tbDate;
    public UISprite spMonth_1;
    public UISprite spMonth_2;
    public UISprite spDay_1;
    public UISprite spDay_2;

    public void SetItem(DateTime d)
    {
        SetItem(d.Month, d.Day);
    }

    public void SetItem(int month, int day)
    {
        
        spMonth_1.gameObject.SetActive(true);
        spMonth_2.gameObject.SetActive(true);
        spMonth_1.spriteName = "T_" + month / 10;
        spMonth_2.spriteName = "T_" + month % 10;
        
        spDay_1.gameObject.SetActive(true);
        spDay_2.gameObject.SetActive(true);
        spDay_1.spriteName = "T_" + day / 10;
        spDay_2.spriteName = "T_" + day % 10;
    }
}
