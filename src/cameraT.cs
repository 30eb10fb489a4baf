/*
 * Eases the camera toward a target each physics step. After Shake is called, it jitters position
 * and rotation around the pose captured at that call until the intensity decays to zero or below.
 */
using System;

[Serializable]
public class cameraT : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform target;

    public float smooth;

    public UnityEngine.Vector3 originPosition;

    public UnityEngine.Quaternion originRotation;

    public float shake_decay;

    public float shake_intensity;

    public UnityEngine.Transform myTransform;

    public virtual void Start()
    {
        this.smooth = 2;
        this.myTransform = this.transform;
    }

    public virtual void FixedUpdate()
    {
        // With smooth 2 and a step of 0.02 seconds, each step covers 4 percent of the remaining
        // gap to the target.
        this.myTransform.position = UnityEngine.Vector3.Lerp(this.myTransform.position, this.target.position, UnityEngine.Time.deltaTime * this.smooth);
        if (!(this.shake_intensity <= 0)) {
            // While shaking, this overrides the lerp result, so following resumes only once the
            // intensity runs out.
            this.myTransform.position = this.originPosition + UnityEngine.Random.insideUnitSphere * this.shake_intensity;
            this.myTransform.rotation = new UnityEngine.Quaternion(this.originRotation.x + UnityEngine.Random.Range(- this.shake_intensity, this.shake_intensity) * 0.2f, this.originRotation.y + UnityEngine.Random.Range(- this.shake_intensity, this.shake_intensity) * 0.2f, this.originRotation.z + UnityEngine.Random.Range(- this.shake_intensity, this.shake_intensity) * 0.2f, this.originRotation.w + UnityEngine.Random.Range(- this.shake_intensity, this.shake_intensity) * 0.2f);
            this.shake_intensity -= this.shake_decay;
        }
    }

    public virtual void Shake()
    {
        this.originPosition = this.myTransform.position;
        this.originRotation = this.myTransform.rotation;
        // Starting at 0.005 and falling 0.001 per step, the shake lasts about five fixed steps.
        this.shake_intensity = 0.005f;
        this.shake_decay = 0.001f;
    }

    public virtual void Main()
    {
    }

    public cameraT()
    {
    }
}
