/*
 * Result window for the sword pool dungeon. Initialize registers the opener with the dungeon
 * result system. On Start the window fills its labels from ActivityData's dungeon result and from
 * the item table, while the background texture loads asynchronously and stays disabled until
 * OnTexLoad assigns it. Closing hides the window and leaves the dungeon.
 */
using UnityEngine;

public class FeteSwordRewardUI : MonoBehaviour, IUIEntry
{
    /// <summary>
    /// Bg
    /// </summary>
    public UITexture RewardBg_tex;
    public UISprite Score;
    public UILabel UseHp;
    public UILabel UseTime;
    public UISprite RewardItem1;
    public UISprite RewardItem2;
    public UILabel Exp;
    public UILabel Money;
    public UILabel RewardItemCount1;
    public UILabel RewardItemCount2;
    public UILabel Item1name;
    public UILabel Item2name;

    string ScoreBgPath = "res/gui/pinfentubiao.tex";

    public int GetDefineID()
    {
        return 0;
    }


    /// <summary>
    // UI 初始化入口
    /// </summary>
    #region init entry

    public static void Initialize()
    {
        World.DungeonResultUIOpener.RegisterOpener((int)World.DungeonResultUIType.sword_pool, OpenFeteSwordRewardUI);
    }


    private static void OpenFeteSwordRewardUI(int act_type)
    {
        // The reward window opens with the second flag false, unlike the other windows here.
        WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.FeteSwordRewardUI, true, false, true);
    }
    #endregion



    void Start()
    {
        RewardBg_tex.enabled = false;
        // The texture is passed as context, so the callback enables the same widget it fills.
        XYSingleAssetLoader.AsyncLoad(ScoreBgPath, OnTexLoad, RewardBg_tex);
        Exp.text = ActivityData.Instance.mDungeonExp.ToString();
        Money.text = ActivityData.Instance.mDungeonMoney.ToString();
        UseHp.text = ActivityData.Instance.UseHpCount.ToString();
        UseTime.text = XYTime.GetMinuteStr((uint)ActivityData.Instance.UesTime);

        // Result types 0, 1 and 2 pick the first three grade sprites; any other value falls
        // through to the last.
        if (ActivityData.Instance.mResultType == 0)
        {
            Score.spriteName = "pingfenzi_s";
        }
        else if (ActivityData.Instance.mResultType == 1)
        {
            Score.spriteName = "pingfenzi_a";
        }
        else if (ActivityData.Instance.mResultType == 2)
        {
            Score.spriteName = "pingfenzi_b";
        }
        else
        {
            Score.spriteName = "pingfenzi_c";
        }
        // Only the first two awards have widgets, so later entries are looked up but not shown.
        // With a single award, the second slot keeps its editor values.
        for (int j = 0; j < ActivityData.Instance.mItemAward.Count; j++)
        {
            SItemAward item = ActivityData.Instance.mItemAward[j];
            ItemReference itemref = Global.item_mgr.GetReference(item.itemId);
            if (j == 0)
            {
                RewardItem1.spriteName = UIManager.GetUISprintname(itemref.IconFile);
                RewardItemCount1.text = item.itemCount.ToString();
                Item1name.text = itemref.Name;
            }

            if (j == 1)
            {
                RewardItem2.spriteName = UIManager.GetUISprintname(itemref.IconFile);
                RewardItemCount2.text = item.itemCount.ToString();
                Item2name.text = itemref.Name;
            }
        }
    }

    void OnTexLoad(object context, UnityEngine.Object res)
    {
        UITexture result = context as UITexture;
        if (result != null)
        {
            result.enabled = true;
            result.mainTexture = res as Texture;
        }
    }

    void Close()
    {
        gameObject.SetActive(false);
        // The dungeon exit comes after hiding, so closing the result is also what takes the player
        // out.
        MainPlayer.Instance.ExitDungeon();
    }
}
