/*
 * Reward dropdown icon that exposes its live instance statically, so other code can get its screen
 * position or trigger an effect on it. The effect is loaded asynchronously and attached under the
 * icon, replacing any earlier one.
 */
using UnityEngine;

/// <summary>
/// 活动入口图标-天降礼包
/// </summary>
public class TotalClientReWardIcon : TotalClientActivityIcon
{
    public static TotalClientReWardIcon instance_;

    public Camera Camera_;
    GameObject EffectObj;
    // Use this for initialization
    void Awake()
    {
        instance_ = this;
    }

    void OnDestroy()
    {
        instance_ = null;
    }


    static public Vector3 GetPos()
    {
        // Falls back to Vector3.zero while no instance exists.
        if (instance_)
            return instance_.Camera_.WorldToScreenPoint(instance_.transform.position);
        else
            return Vector3.zero;
    }

    static public void FuncOpenEffect()
    {
        if (instance_)
            XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_019.go", instance_.EffectLoad);
    }


    void EffectLoad(object context, UnityEngine.Object res)
    {
        if (!res)
            return;
        // The icon may have been destroyed while the asset was loading.
        if (!instance_)
            return;

        if (EffectObj)
        {
            Destroy(EffectObj);
            EffectObj = null;
        }
            

        EffectObj = res as GameObject;

        EffectObj.transform.parent = this.transform;
        XYClientCommon.ChangeLayer(EffectObj, this.gameObject.layer);
        // Placed at z -50 relative to the icon and scaled by 40 on every axis.
        EffectObj.transform.localPosition = new Vector3(0, 0, -50);
        EffectObj.transform.localEulerAngles = Vector3.zero;
        EffectObj.transform.localScale = Vector3.one * 40;
    }
}
