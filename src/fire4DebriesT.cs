/*
 * After 0.2 seconds, stops the emitter from producing new particles if its minimum emission is
 * above 0.2.
 */
using System;

[Serializable]
public class fire4DebriesT : UnityEngine.MonoBehaviour
{
    public UnityEngine.ParticleEmitter partEmit;

    public virtual void Start()
    {
        this.partEmit = (UnityEngine.ParticleEmitter) this.gameObject.GetComponent(typeof(UnityEngine.ParticleEmitter));
        this.Invoke("decreaseParticle", 0.2f);
    }

    public virtual void decreaseParticle()
    {
        // A minimum of 0.1 keeps emitting.
        if (!(this.partEmit.minEmission <= 0.2f)) {
            this.partEmit.minEmission = 0;
            this.partEmit.maxEmission = 0;
        }
    }

    public virtual void Main()
    {
    }

    public fire4DebriesT()
    {
    }
}
