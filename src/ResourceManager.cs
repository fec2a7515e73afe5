using UnityEngine;

/// <summary>
/// The cached prefabs of the roles' appearances.
/// </summary>
public static class ResourceManager
{
    public static GameObject GetRoleObject(int apprId)
    {
        return Resources.Load("role/" + apprId) as GameObject;
    }
}
