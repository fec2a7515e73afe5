using System;
using System.Collections.Generic;

/// <summary>
/// A role the client knows: the main player, other players, NPCs and monsters. Its base properties
/// are kept by id (PropertyDefine.TYPE); a change calls the handlers registered for that id with the
/// old value, boxed as an int.
/// </summary>
public class ClientRole
{
    public const int BASE_ROLE_VIP = (int)PropertyDefine.TYPE.VIP_LEVEL;
    public const int BASE_ROLE_TL_PAY_BACK_AMOUNT = (int)PropertyDefine.TYPE.TL_PAY_BACK_AMOUNT;
    public const int BASE_ROLE_TL_PAY_BACK_INTEGRAL = (int)PropertyDefine.TYPE.TL_PAY_BACK_INTEGRAL;

    public int Sn;
    public string Name = string.Empty;
    public RoleReference RoleRef;
    public List<ClientBuff> Buffs = new List<ClientBuff>();

    private readonly Dictionary<int, int> properties = new Dictionary<int, int>();
    private readonly Dictionary<int, List<Action<ClientRole, int, object>>> handlers = new Dictionary<int, List<Action<ClientRole, int, object>>>();
    private bool stateDead;

    public event Action<ClientRole, bool> DeathStateChanged;

    public int GetBaseProperty(int type)
    {
        int value;
        properties.TryGetValue(type, out value);
        return value;
    }

    public void SetBaseProperty(int type, int value)
    {
        int old = GetBaseProperty(type);
        properties[type] = value;
        List<Action<ClientRole, int, object>> list;
        if (handlers.TryGetValue(type, out list))
        {
            foreach (Action<ClientRole, int, object> handler in list.ToArray())
            {
                handler(this, type, old);
            }
        }
    }

    public void RegBasePropertyHandler(Action<ClientRole, int, object> handler, params int[] types)
    {
        foreach (int type in types)
        {
            List<Action<ClientRole, int, object>> list;
            if (!handlers.TryGetValue(type, out list))
            {
                list = new List<Action<ClientRole, int, object>>();
                handlers[type] = list;
            }
            list.Add(handler);
        }
    }

    public void UnregBasePropertyHandler(Action<ClientRole, int, object> handler, params int[] types)
    {
        foreach (int type in types)
        {
            List<Action<ClientRole, int, object>> list;
            if (handlers.TryGetValue(type, out list))
            {
                list.Remove(handler);
            }
        }
    }

    public int Level { get { return GetBaseProperty((int)PropertyDefine.TYPE.LEVEL); } }
    public int Hp { get { return GetBaseProperty((int)PropertyDefine.TYPE.HP); } }
    public int MaxHp { get { return GetBaseProperty((int)PropertyDefine.TYPE.MAXHP); } }
    public int Camp { get { return GetBaseProperty((int)PropertyDefine.TYPE.CAMP); } }
    public int Occupation { get { return GetBaseProperty((int)PropertyDefine.TYPE.OCCUPATION); } }

    /// <summary>
    /// Players have no role reference of their own; their role row is their occupation's.
    /// </summary>
    public bool IsPlayer;
    public bool IsNpc;
    public bool IsMonster;
    public int GroupId;

    public bool IsMainPlayer()
    {
        return this == MainPlayer.Instance;
    }

    public bool IsInGroup()
    {
        return GroupId != 0;
    }

    public bool StateDead
    {
        get { return stateDead; }
        set
        {
            if (stateDead == value)
            {
                return;
            }
            stateDead = value;
            if (DeathStateChanged != null)
            {
                DeathStateChanged(this, value);
            }
        }
    }

    /// <summary>
    /// Calls visit on each buff until it returns false.
    /// </summary>
    public void ForeachBuff(Func<ClientBuff, bool> visit)
    {
        foreach (ClientBuff buff in Buffs.ToArray())
        {
            if (!visit(buff))
            {
                return;
            }
        }
    }

    /// <summary>
    /// The sprite of a camp's mark; empty outside the player camps.
    /// </summary>
    public static string CampUIname(int camp)
    {
        return CampType.IsPlayerCamp(camp) ? "icon_camp_" + camp : string.Empty;
    }

    /// <summary>
    /// The head sprite of an occupation.
    /// </summary>
    public static string HeadUIname(int occupation)
    {
        return "head_" + occupation;
    }
}
