// Stand-in for the engine's components that have no engine behind them here: camera, sound,
// animation, lines and the UI. Sounds are written as lines; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        public void PlayOneShot(AudioClip clip) => Debug.Log("sound " + clip.name);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> parameters = new Dictionary<string, float>();
        public void SetFloat(string name, float value) => parameters[name] = value;
        public void SetBool(string name, bool value) => parameters[name] = value ? 1 : 0;
        public void SetTrigger(string name) => SetBool(name, true);

        // Host: what the scripts set.
        public float GetFloat(string name) => parameters.GetValueOrDefault(name);
        public bool GetBool(string name) => GetFloat(name) != 0;
    }

    public class LineRenderer : Component
    {
        Vector3 start, end;
        public void SetPosition(int index, Vector3 position) { if (index == 0) start = position; else end = position; }

        // Host: where the line runs.
        public Vector3 GetPosition(int index) => index == 0 ? start : end;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color;
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1;
    }
}
