/*
 * Displays one activity-degree row (name, points, progress, finished mark) and, on click, decodes
 * its comma-separated gotoOption to jump elsewhere in the game. The first field picks the jump
 * kind and the later fields are its arguments, parsed with int.Parse or invariant-culture
 * float.Parse, so a malformed field throws.
 */
using System;
using UnityEngine;

public class ActivityDegreeItem : MonoBehaviour
{
    public GameObject root;
    public UISprite bg;
    public UILabel labelName;
    public UILabel labelDegree;
    public UILabel labelTimes;
    public UISprite finishedIcon;
    public int id;
    public int degree;
    public int times;
    public int timesMax;
    public string gotoOption = string.Empty;

    /// <summary>
    /// Only changes the label; unlike setDegree and setTimes, nothing is stored on the item.
    /// </summary>
    public void setName(string value)
    {
        labelName.text = value;
    }

    public void setDegree(int value)
    {
        degree = value;
        labelDegree.text = value.ToString();
    }

    public void setTimes(int times, int timesMax)
    {
        this.times = times;
        this.timesMax = timesMax;
        labelTimes.text = times.ToString() + "/" + timesMax.ToString();
    }

    public bool isFinish
    {
        // Write-only: it toggles the finished icon and leaves times untouched.
        set
        {
            finishedIcon.gameObject.SetActive(value);
        }
    }

    void gotoOnClick()
    {
        Debug.Log("labelName.text=" + labelName.text);
        string[] strArray = gotoOption.Split(new char[] { ',' });
        int jumpType = int.Parse(strArray[0]);
        // root is deactivated for every jump kind, unknown ones included, once the first field has
        // parsed.
        root.SetActive(false);
        switch (jumpType)
        {
            case 1:     //窗口跳转
                {
                    int winId = int.Parse(strArray[1]);
                    int tab = 0;
                    // The tab field is optional, and a negative tab opens no window. Example:
                    // "1,60,0,5" gives winId 60 and tab 0, and opens activity 5 from the fourth
                    // field, which winId 60 requires.
                    if (strArray.Length > 2)
                    {
                        tab = int.Parse(strArray[2]);
                    }
                    Debug.Log("ActivityDegreeItem winId=" + winId+", tab="+tab);

                    if (tab >= 0)
                    {
                        switch (winId)
                        {
                            case 2:
                                MainPlayerUI.OpenBagUI();
                                break;
                            case 12:
                                WindowControl.ShowWindowWithCheckCoExist(winId, true, true, true);
                                break;
                            case 60:
                                int degreeId = int.Parse(strArray[3]);
                                ActivitysUI.OpenActivitysById(degreeId);
                                break;
                            default:
                                WindowControl.ShowWindowWithCheckCoExist(winId, true, true, true);
                                break;
                        }
                    }
                }

                break;
            case 2:    //功能跳转
                int funType = int.Parse(strArray[1]);
                Debug.Log("ActivityDegreeItem funType=" + funType);

                FuncUI.ShowChild(funType);
                break;
            case 3:    //每日活动跳转
                int actId = int.Parse(strArray[1]);
                QuickEnterUI.OpenActive(actId);
                break;
            case 4:    //NPC对白跳转
                int npcId = int.Parse(strArray[1]);
                
                QuickEnterUI.OpenNPCChat(npcId);
                break;
            case 5:    //自动移动坐标
                int mapId = int.Parse(strArray[1]);
                // Example: "5,3,12.5,40" moves to x 12.5 and z 40 on map 3; the invariant culture
                // makes '.' the decimal separator whatever the device locale.
                float dx = float.Parse(strArray[2], System.Globalization.CultureInfo.InvariantCulture);
                float dz = float.Parse(strArray[3], System.Globalization.CultureInfo.InvariantCulture);

                AutoMove.Goto(dx, dz, mapId, false);

                break;
            case 6:    //世界聊天
                int camp =  MainPlayer.Instance.Camp;
                if (camp == -1)
                {
                    break;
                }

                break;
            default:
                break;

        }
    }
}
