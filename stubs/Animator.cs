// Stand-in for Unity's Animator and StateMachineBehaviour. The scene's controller is not rebuilt:
// the scene gives each Animator its plain rules, a first state and the state that a parameter
// ("attack=True", "op01_anim_int=1") or a trigger ("death") switches to.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public string state = "";
        /// <summary>Seconds that one loop of a state lasts.</summary>
        public float length = 1f;
        public Dictionary<string, string> rules = new Dictionary<string, string>();
        public List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        Dictionary<string, object> shown = new Dictionary<string, object>();
        float normalizedTime;

        public void SetBool(string name, bool value) { Set(name, value); }
        public void SetInteger(string name, int value) { Set(name, value); }

        public void SetTrigger(string name)
        {
            Engine.Show("anim " + gameObject.label + " " + name);
            Switch(name);
        }

        void Set(string name, object value)
        {
            if (parameters.TryGetValue(name, out object old) && old.Equals(value)) return;
            parameters[name] = value;
            Switch(name + "=" + value);
        }

        void Switch(string rule)
        {
            if (rules.TryGetValue(rule, out string next))
            {
                state = next;
                normalizedTime = 0;
            }
        }

        /// <summary>Prints the parameters that the frame changed, then plays the state on.</summary>
        internal void Step()
        {
            foreach (KeyValuePair<string, object> p in parameters)
                if (!shown.TryGetValue(p.Key, out object old) || !old.Equals(p.Value))
                {
                    Engine.Show("anim " + gameObject.label + " " + p.Key + " = " + p.Value);
                    shown[p.Key] = p.Value;
                }
            normalizedTime += Time.deltaTime / length;
            foreach (StateMachineBehaviour b in behaviours)
                b.OnStateUpdate(this, new AnimatorStateInfo { name = state, normalizedTime = normalizedTime }, 0);
        }

        internal override Component Copy()
        {
            Animator a = (Animator)base.Copy();
            a.parameters = new Dictionary<string, object>(parameters);
            a.shown = new Dictionary<string, object>(shown);
            a.behaviours = behaviours.ConvertAll(b => b.Copy());
            return a;
        }
    }

    public struct AnimatorStateInfo
    {
        internal string name;
        public float normalizedTime;
        public bool IsName(string n) { return name == n; }
    }

    public class StateMachineBehaviour
    {
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        internal StateMachineBehaviour Copy() { return (StateMachineBehaviour)MemberwiseClone(); }
    }
}
