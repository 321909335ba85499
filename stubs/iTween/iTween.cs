// Stand-in for iTween: MoveTo along a path of points over "time" seconds of game time (linear, at
// constant speed along the segments), Hash and PointOnPath.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }

    Vector3[] path;
    float time;
    float elapsed;

    /// <summary>Builds the argument table from name, value pairs.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>Moves the target along args["path"] over args["time"] seconds (1 when absent), starting over if it was moving.</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3[] points = args["path"] as Vector3[];
        if (points == null || points.Length == 0)
            throw new ArgumentException("iTween.MoveTo needs a \"path\" of points");
        iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        tween.path = points;
        tween.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        tween.elapsed = 0f;
        tween.transform.position = points[0];
        tween.enabled = true;
        Debug.Log("iTween: " + target.name + " moves along its path over " + tween.time + " s");
    }

    public void Update()
    {
        if (path == null) return;
        elapsed += Time.deltaTime;
        float percent = time > 0f ? Math.Min(1f, elapsed / time) : 1f;
        transform.position = PointOnPath(path, percent);
        if (percent < 1f) return;
        enabled = false;
        Debug.Log("iTween: " + name + " reached the end of its path at " + transform.position);
    }

    /// <summary>The point at that fraction (0..1) of the path's length.</summary>
    public static Vector3 PointOnPath(Vector3[] path, float percent)
    {
        if (path.Length == 1) return path[0];
        float total = 0f;
        for (int i = 1; i < path.Length; i++) total += (path[i] - path[i - 1]).magnitude;
        float left = Math.Max(0f, Math.Min(1f, percent)) * total;
        for (int i = 1; i < path.Length; i++)
        {
            float length = (path[i] - path[i - 1]).magnitude;
            if (left <= length && length > 0f) return path[i - 1] + (path[i] - path[i - 1]) * (left / length);
            left -= length;
        }
        return path[path.Length - 1];
    }
}
