using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What a cooking tool shows; a tool with nothing to show for a call leaves it empty.
/// </summary>
public class InstrumentVisualization : MonoBehaviour
{
    public virtual void SyncSlots(List<string> slots) { }
    public virtual void StartWork() { }
    public virtual void EndWork() { }
    public virtual void StartBurn() { }
    public virtual void EndBurn() { }
}
