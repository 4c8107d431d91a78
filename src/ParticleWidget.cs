/*
 * Keeps particle size and lifetime in proportion to a parent transform's x scale, for either a
 * ParticleSystem or a legacy ParticleEmitter. Start picks the parent, detects which particle
 * component is present and calls AdaptView, which saves the base values and applies the scale.
 * Update then reapplies base times scale every frame.
 */
using UnityEngine;

public class ParticleWidget : MonoBehaviour
{
    bool particleSystemFlag;
    float startSizeSave;
    float lifeTimeSave;
    float minSizeSave;
    float maxSizeSave;
    public Transform parent;

    void Awake()
    {

    }

    void Start()
    {
        // With no parent assigned in the inspector, the object's direct transform parent is used.
        if (null == parent)
        {
            parent = transform.parent;
            if (parent.GetComponent<AbstractWidget>())
            {
            }
        }
        // Without a ParticleSystem, the code assumes a ParticleEmitter is present.
        if (GetComponent<ParticleSystem>())
        {
            particleSystemFlag = true;
        }
        else
        {
            particleSystemFlag = false;
        }
        AdaptView();
    }

    public void AdaptView()
    {
        if (particleSystemFlag)
        {
            // The current values are saved as the base, so AdaptView must run before any scaling;
            // Start calls it once.
            startSizeSave = GetComponent<ParticleSystem>().startSize;
            lifeTimeSave = GetComponent<ParticleSystem>().startLifetime;
            GetComponent<ParticleSystem>().startSize = startSizeSave * parent.localScale.x;
            GetComponent<ParticleSystem>().startLifetime = lifeTimeSave * parent.localScale.x;
        }
        else
        {
            minSizeSave = GetComponent<ParticleEmitter>().minSize;
            maxSizeSave = GetComponent<ParticleEmitter>().maxSize;
            GetComponent<ParticleEmitter>().minSize = minSizeSave * parent.localScale.x;
            GetComponent<ParticleEmitter>().maxSize = maxSizeSave * parent.localScale.x;
        }
    }
    void Update()
    {
        // Working from the saved base values keeps the scale from compounding across frames; for
        // example, a base size of 2 with a parent scale of 0.5 gives 1 every frame.
        if (particleSystemFlag)
        {
            GetComponent<ParticleSystem>().startSize = startSizeSave * parent.localScale.x;
            GetComponent<ParticleSystem>().startLifetime = lifeTimeSave * parent.localScale.x;
        }
        else
        {
            GetComponent<ParticleEmitter>().minSize = minSizeSave * parent.localScale.x;
            GetComponent<ParticleEmitter>().maxSize = maxSizeSave * parent.localScale.x;
        }
    }
}
