// Stands in for the PlayMaker plug-in: an FSM's named float variables, as the game's scripts read them.
using System.Collections.Generic;

namespace HutongGames.PlayMaker
{
    public class FsmFloat
    {
        public float Value;
    }

    public class FsmVariables : Dictionary<string, FsmFloat>
    {
        public FsmFloat GetFsmFloat(string name) => this.GetValueOrDefault(name);
    }
}

public class PlayMakerFSM : UnityEngine.MonoBehaviour
{
    public HutongGames.PlayMaker.FsmVariables FsmVariables = new();
}
