/*
 * Plays the "swim" clip on start, then cross-fades to "eat" when Fire1 is pressed and back to
 * "swim" when it is released, each fade lasting one second. The Switch methods blend the clip at
 * index 1, 2 or 3 of Anims toward weight 0 or 1 over fadeTime, leaving other playing clips as they
 * are.
 */
using System;
using UnityEngine;

[Serializable]
public partial class AnimationBlending : MonoBehaviour
{
    public AnimationClip[] Anims;
    public float fadeTime;

    public AnimationBlending()
    {
    }

    public virtual void Start()
    {
        this.animation.Play("swim");
    }

    public virtual void Update()
    {
        if (Input.GetButtonDown("Fire1"))
        {
            this.animation.CrossFade("eat", 1);
        }

        if (Input.GetButtonUp("Fire1"))
        {
            this.animation.CrossFade("swim", 1);
        }
    }

    public virtual void Switch1toStop()
    {
        // Anims needs at least four entries, because index 3 is read while index 0 is never used.
        this.animation.Blend(this.Anims[1].name, 0, this.fadeTime);
    }

    public virtual void Switch2toStop()
    {
        this.animation.Blend(this.Anims[2].name, 0, this.fadeTime);
    }

    public virtual void Switch3toStop()
    {
        this.animation.Blend(this.Anims[3].name, 0, this.fadeTime);
    }

    public virtual void Switch1toPlay()
    {
        this.animation.Blend(this.Anims[1].name, 1, this.fadeTime);
    }

    public virtual void Switch2toPlay()
    {
        this.animation.Blend(this.Anims[2].name, 1, this.fadeTime);
    }

    public virtual void Switch3toPlay()
    {
        this.animation.Blend(this.Anims[3].name, 1, this.fadeTime);
    }

    public virtual void Main()
    {
    }
}
