/*
 * Maps an instrument's work and burn states onto two optional particle systems, starting or
 * stopping each one as its state begins or ends.
 */
using UnityEngine;

public class StoveVisualization : InstrumentVisualization
{
    [SerializeField] ParticleSystem workParticle;
    [SerializeField] ParticleSystem burnParticle;

    public override void StartWork()
    {
        // Unassigned systems are skipped. The isPlaying check keeps a running effect from being
        // restarted.
        if (workParticle != null && workParticle.isPlaying == false)
        {
            workParticle.Play();
        }
    }

    public override void EndWork()
    {
        if (workParticle != null && workParticle.isPlaying == true)
        {
            workParticle.Stop();
        }
    }

    /// <summary>
    /// The burn effect is independent of the work effect, so both can play at the same time.
    /// </summary>
    public override void StartBurn()
    {
        if (burnParticle != null && burnParticle.isPlaying == false)
        {
            burnParticle.Play();
        }
    }

    public override void EndBurn()
    {
        if (burnParticle != null && burnParticle.isPlaying == true)
        {
            burnParticle.Stop();
        }
    }
}
