/*
 * Keeps one dot per scene role under a container, placed by the role's offset from the main
 * player. Open sets the container; Update, which the caller must invoke, prunes dots of destroyed
 * roles, adds dots for new ones and moves them all; Close destroys every dot and clears the
 * container.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The minimap outside the cities: a dot a role around the player, placed by the role's position.
/// </summary>
public class Radar
{
    public static readonly Radar Instance = new Radar();

    private const float Scale = 2f;

    private GameObject container;
    private readonly Dictionary<RoleObject, GameObject> dots = new Dictionary<RoleObject, GameObject>();

    public void Open(GameObject dotContainer, GameObject mapSprite, MeshRenderer render)
    {
        container = dotContainer;
        mapSprite.SetActive(true);
    }

    public void Close()
    {
        foreach (GameObject dot in dots.Values)
        {
            if (dot != null)
            {
                Object.Destroy(dot);
            }
        }
        dots.Clear();
        container = null;
    }

    /// <summary>
    /// Moves the dots to the roles, adds the new roles' and removes the gone ones'.
    /// </summary>
    public void Update()
    {
        // Before Open or after Close the container is null, so nothing is drawn.
        if (container == null || MainPlayControl.Instance == null)
        {
            return;
        }
        Vector3 centre = MainPlayControl.Instance.Position;
        // Destroyed roles are gathered first, since removing keys while enumerating the dictionary
        // would throw.
        List<RoleObject> gone = new List<RoleObject>();
        foreach (RoleObject role in dots.Keys)
        {
            if (role == null)
            {
                gone.Add(role);
            }
        }
        foreach (RoleObject role in gone)
        {
            Object.Destroy(dots[role]);
            dots.Remove(role);
        }
        foreach (RoleObject role in Object.FindObjectsOfType<RoleObject>())
        {
            GameObject dot;
            if (!dots.TryGetValue(role, out dot))
            {
                dot = new GameObject("dot_" + role.cr.Sn);
                dot.transform.parent = container.transform;
                dots[role] = dot;
            }
            Vector3 offset = role.transform.position - centre;
            // World x and z map to the dot's x and y: an offset of (3, 0, -1.5) becomes (6, -3,
            // 0).
            dot.transform.localPosition = new Vector3(offset.x * Scale, offset.z * Scale, 0f);
        }
    }
}
