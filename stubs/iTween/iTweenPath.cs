// Stand-in for iTween's iTweenPath: a named list of points in world space, found by name while its
// object is active.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
    static readonly List<iTweenPath> paths = new List<iTweenPath>();

    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    void OnEnable() { paths.Add(this); }

    void OnDisable() { paths.Remove(this); }

    /// <summary>The points of the active path of that name (case ignored), the latest one first; null when none.</summary>
    public static Vector3[] GetPath(string requestedName)
    {
        for (int i = paths.Count - 1; i >= 0; i--)
            if (string.Equals(paths[i].pathName, requestedName, System.StringComparison.OrdinalIgnoreCase))
                return paths[i].nodes.ToArray();
        Debug.Log("No path with that name (" + requestedName + ") exists!");
        return null;
    }
}
