/*
 * Works the same way as the stove's work and burn particle control. Both particle systems must be
 * assigned, because neither is null-checked.
 */
using UnityEngine;

public class WashVisualization : InstrumentVisualization
{
    [SerializeField] ParticleSystem workParticle;
    [SerializeField] ParticleSystem burnParticle;

    public override void StartWork()
    {
        if (workParticle.isPlaying == false)
        {
            workParticle.Play();
        }
    }

    public override void EndWork()
    {
        if (workParticle.isPlaying == true)
        {
            workParticle.Stop();
        }
    }

    /// <summary>
    /// An effect is played only if it is idle and stopped only if it is running, so repeated calls
    /// change nothing.
    /// </summary>
    public override void StartBurn()
    {
        if (burnParticle.isPlaying == false)
        {
            burnParticle.Play();
        }
    }

    public override void EndBurn()
    {
        if (burnParticle.isPlaying == true)
        {
            burnParticle.Stop();
        }
    }
}
