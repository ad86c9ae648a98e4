// Stand-in for the Unity player's engine loop (not part of Unity's API): it loads scenes (creating
// their scripts, wiring their public fields as the scene files would, calling Start), runs frames
// (Update, InvokeRepeating, coroutines) over player time, and calls the scripts' button methods.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Player
    {
        internal class Invoke
        {
            public MonoBehaviour script;
            public MethodInfo method;
            public long due;
            public long interval;
        }

        class Routine
        {
            public IEnumerator steps;
            public long due;
        }

        /// <summary>
        /// Unity frames follow real time and vary in length. Here every frame adds a fixed 50 ms of
        /// player time, so Wait runs whole frames. Waiting 0.07 s runs two frames and moves now by
        /// 100 ms, and the extra 30 ms carries into the next wait.
        /// </summary>
        const long frame = 50; // milliseconds of player time a frame
        const BindingFlags anyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>();
        public static string scene;
        public static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        public static Dictionary<(Type, string), Object> objects = new Dictionary<(Type, string), Object>();
        public static List<string> printed = new List<string>();
        internal static long now; // player time, in milliseconds
        internal static string pending; // the scene to load once the current call returns
        internal static List<Invoke> invokes = new List<Invoke>();
        static List<Routine> routines = new List<Routine>();
        static int loads;

        public static void Print(string line)
        {
            printed.Add(line);
            Console.WriteLine(line);
        }

        internal static long Milliseconds(float seconds)
        {
            return (long)Math.Round(seconds * 1000.0);
        }

        public static void Load(string name)
        {
            pending = name;
            Settle();
        }

        // taps a button: the tapped object is the scene's object of that name, or a new one so named
        public static void Tap(string script, string method, string tapped = null)
        {
            MonoBehaviour target = scripts.FirstOrDefault(s => s.GetType().Name == script);
            MethodInfo button = target?.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public);
            if (button == null)
            {
                Print("no button " + script + "." + method + " in " + scene);
                return;
            }
            Object found;
            EventSystem.current.currentSelectedGameObject = objects.TryGetValue((typeof(GameObject), tapped), out found) ? (GameObject)found : new GameObject { name = tapped };
            Call(target, button);
            Settle();
        }

        // lets player time pass, frame by frame
        public static void Wait(float seconds)
        {
            for (long end = now + Milliseconds(seconds); now < end;)
            {
                now += frame;
                Frame();
            }
        }

        static void Frame()
        {
            int loaded = loads;
            foreach (MonoBehaviour script in scripts.ToList())
            {
                MethodInfo update = script.GetType().GetMethod("Update", anyInstance);
                if (update != null && !Step(() => Call(script, update), loaded))
                {
                    return;
                }
            }
            foreach (Invoke invoke in invokes.Where(i => i.due <= now).ToList())
            {
                invoke.due += invoke.interval;
                if (!Step(() => Call(invoke.script, invoke.method), loaded))
                {
                    return;
                }
            }
            foreach (Routine routine in routines.Where(r => r.due <= now).ToList())
            {
                if (!Step(() => Advance(routine), loaded))
                {
                    return;
                }
            }
        }

        // runs one piece of the frame; false once a scene load has replaced the scene
        static bool Step(Action piece, int loaded)
        {
            // Unity completes a scene load on a later frame. Here a load a script asks for runs as
            // soon as that call returns, and Step stops the rest of the frame.
            piece();
            Settle();
            return loads == loaded;
        }

        internal static void StartCoroutine(IEnumerator steps)
        {
            Routine routine = new Routine { steps = steps };
            routines.Add(routine);
            Advance(routine);
        }

        static void Advance(Routine routine)
        {
            try
            {
                if (!routine.steps.MoveNext())
                {
                    routines.Remove(routine);
                    return;
                }
                WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
                routine.due = now + (wait != null ? Milliseconds(wait.seconds) : 1);
            }
            catch (Exception e)
            {
                routines.Remove(routine);
                Print("Exception: " + e.Message);
            }
        }

        static void Call(MonoBehaviour script, MethodInfo method)
        {
            try
            {
                method.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Print("Exception: " + e.InnerException.Message);
            }
        }

        static void Settle()
        {
            while (pending != null)
            {
                string name = pending;
                pending = null;
                Open(name);
            }
        }

        static void Open(string name)
        {
            Type[] types;
            if (!scenes.TryGetValue(name ?? string.Empty, out types))
            {
                Print("no scene named " + name);
                return;
            }
            loads++;
            scene = name;
            routines.Clear();
            invokes.Clear();
            objects.Clear();
            scripts = types.Select(t => (MonoBehaviour)Activator.CreateInstance(t)).ToList();
            foreach (MonoBehaviour script in scripts)
            {
                // Unity restores field values from the saved scene. Here a script-typed field gets
                // the first script of its type in this scene, or null. Other Object fields with
                // the same type and name share one new placeholder across all scripts.
                foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (typeof(MonoBehaviour).IsAssignableFrom(field.FieldType))
                    {
                        field.SetValue(script, scripts.FirstOrDefault(field.FieldType.IsInstanceOfType));
                    }
                    else if (typeof(Object).IsAssignableFrom(field.FieldType))
                    {
                        Object wired;
                        if (!objects.TryGetValue((field.FieldType, field.Name), out wired))
                        {
                            wired = (Object)Activator.CreateInstance(field.FieldType);
                            wired.name = field.Name;
                            objects[(field.FieldType, field.Name)] = wired;
                        }
                        field.SetValue(script, wired);
                    }
                    else if (field.FieldType == typeof(string) && field.GetValue(script) == null)
                    {
                        field.SetValue(script, string.Empty); // a scene keeps a string field as "", never null
                    }
                }
            }
            Print(">> scene " + name);
            foreach (MonoBehaviour script in scripts)
            {
                MethodInfo start = script.GetType().GetMethod("Start", anyInstance);
                if (start != null)
                {
                    Call(script, start);
                }
            }
        }
    }
}
