// Small helpers the scene builders share: objects, components, widgets and tweens, made as a Unity
// scene file would hold them (no art: sprite names stay empty until the scripts set them).
using System.Reflection;
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>A new object under parent (a root when null), with that tag; hidden when active is false.</summary>
        static GameObject Obj(string name, GameObject parent = null, string tag = null, bool active = true)
        {
            GameObject go = new GameObject(name);
            if (parent != null) go.transform.SetParent(parent.transform, false);
            if (tag != null) go.tag = tag;
            if (!active) go.SetActive(false);
            return go;
        }

        static T Add<T>(GameObject go) where T : Component, new() { return go.AddComponent<T>(); }

        /// <summary>A new child object carrying a T.</summary>
        static T Add<T>(string name, GameObject parent, string tag = null, bool active = true) where T : Component, new()
        {
            return Obj(name, parent, tag, active).AddComponent<T>();
        }

        static UILabel Label(string name, GameObject parent) { return Add<UILabel>(name, parent); }

        static UISprite Sprite(string name, GameObject parent) { return Add<UISprite>(name, parent); }

        /// <summary>A tween on the object, stopped until a script starts it (as the scene keeps them).</summary>
        static T Tw<T>(GameObject go, float duration = 0.3f) where T : UITweener, new()
        {
            T tween = go.AddComponent<T>();
            tween.duration = duration;
            tween.enabled = false;
            return tween;
        }

        static T Tw<T>(Component c, float duration = 0.3f) where T : UITweener, new() { return Tw<T>(c.gameObject, duration); }

        /// <summary>A component whose still empty UILabel/UISprite inspector fields each get a child widget named after the field.</summary>
        static T Widgets<T>(T c, GameObject parent = null) where T : Component
        {
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.GetValue(c) != null) continue;
                if (f.FieldType == typeof(UILabel)) f.SetValue(c, Label(f.Name, parent ?? c.gameObject));
                else if (f.FieldType == typeof(UISprite)) f.SetValue(c, Sprite(f.Name, parent ?? c.gameObject));
            }
            return c;
        }

        /// <summary>A new child object with a T whose label and sprite fields are filled (see Widgets).</summary>
        static T Ui<T>(string name, GameObject parent, string tag = null, bool active = true) where T : Component, new()
        {
            return Widgets(Add<T>(name, parent, tag, active));
        }

        /// <summary>A popup hidden until opened, closed by its own CloseGameObj.</summary>
        static GameObject Popup(string name, GameObject parent)
        {
            GameObject go = Obj(name, parent, null, false);
            Add<CloseObj>(go);
            return go;
        }

        /// <summary>A pooled flying coin, hidden: sprite, sound, position/scale/colour tweens (tp: whose end pays it out).</summary>
        static GameObject Coin(string name, GameObject parent, string tag, out TweenPosition tp)
        {
            GameObject go = Obj(name, parent, tag, false);
            Add<UISprite>(go);
            Add<AudioSource>(go);
            tp = Tw<TweenPosition>(go, 0.5f);
            Tw<TweenScale>(go, 0.5f);
            Tw<TweenColor>(go, 0.5f);
            return go;
        }

        static Vector3 V(float x, float y, float z) { return new Vector3(x, y, z); }
    }
}
