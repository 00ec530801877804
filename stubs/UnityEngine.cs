// Stand-in for the Unity engine and TextMeshPro: the members that the scripts call, and for the editor
// GameObject.scene, MonoBehaviour.RunFrames and SceneManager.loadedScene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661
    public class Object
    {
        internal bool destroyed;
        public string name;

        // A destroyed object equals null, as in Unity.
        public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>
        /// This stub makes a bare object with only the name and position, ignoring the rotation and
        /// copying no components, unlike Unity, which clones the original with its components and
        /// children.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
            new GameObject(original.name + "(Clone)") { transform = { position = position } };

        /// <summary>
        /// This stub removes a GameObject at once and ignores components, unlike Unity, which
        /// destroys components too and defers destruction to the end of the frame.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is not GameObject gameObject) return;
            GameObject.scene.Remove(gameObject);
            gameObject.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        public static readonly List<GameObject> scene = new();
        internal readonly List<Component> components = new();
        public string tag;
        public readonly Transform transform = new();

        public GameObject(string name) { this.name = name; scene.Add(this); }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour script) MonoBehaviour.starting.Add(script);
            return component;
        }

        /// <summary>
        /// This stub searches only the object's own components, unlike Unity, which also searches
        /// its children.
        /// </summary>
        public T GetComponentInChildren<T>() => components.OfType<T>().FirstOrDefault();
        public static GameObject Find(string name) => scene.Find(o => o.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
        internal static readonly List<MonoBehaviour> starting = new();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double wake)> running = new();

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                running.Add((this, routine, Time.now + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
        }

        // Runs frames of 1/50 s: the clock, the coroutines due, then Start of the scripts added since.
        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Time.deltaTime = 0.02f * Time.timeScale;
                Time.now += Time.deltaTime;
                var due = running.FindAll(r => r.wake <= Time.now);
                running.RemoveAll(due.Contains);
                foreach (var r in due.Where(r => !r.owner.gameObject.destroyed)) r.owner.StartCoroutine(r.routine);
                List<MonoBehaviour> added = starting.ToList();
                starting.Clear();
                foreach (MonoBehaviour script in added.Where(s => !s.gameObject.destroyed))
                    script.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
            }
        }
    }

    public record WaitForSeconds(float seconds);

    public static class Time
    {
        public static float timeScale = 1, deltaTime;
        internal static double now;
    }

    public static class Random
    {
        public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion { public static Quaternion identity; }

    public class Transform
    {
        public Vector3 position, localEulerAngles;
        public void Translate(Vector3 translation) => position += translation;
    }

    public class AudioSource : Component
    {
        public float volume { get; set => field = Math.Clamp(value, 0, 1); } = 1;
    }

    public class Material : Object { }
    public class Texture2D : Object { }
    public class ScriptableObject : Object { }
    public static class RenderSettings { public static Material skybox; }

    public static class Application
    {
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();
    }
}

namespace UnityEngine.Audio { public class AudioMixer : Object { } }

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static int loadedScene = -1;

        // Unloads every object of the current scene.
        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.scene.ToList().ForEach(Object.Destroy);
            loadedScene = sceneBuildIndex;
        }
    }
}

namespace TMPro { public class TextMeshProUGUI { public string text; } }
