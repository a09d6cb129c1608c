using System;
using System.Collections.Generic;

namespace SipDevice
{
    /// <summary>
    /// A data-file rule: when a client writes the trigger parameter with exactly the trigger value,
    /// the listed parameters take the listed data or data status. It is how the stand-in shows a
    /// drive's reaction without computing one.
    /// </summary>
    internal sealed class Rule
    {
        internal uint Trigger;
        internal byte[] TriggerData;
        internal readonly List<Action> Effects = new List<Action>();

        /// <summary>Applies the rule if this write triggers it; the caller holds the store's lock.</summary>
        internal void Apply(uint eidn, byte[] data)
        {
            if (eidn != Trigger || data.Length != TriggerData.Length) return;
            for (int i = 0; i < data.Length; i++)
                if (data[i] != TriggerData[i]) return;
            foreach (Action effect in Effects) effect();
        }
    }
}
