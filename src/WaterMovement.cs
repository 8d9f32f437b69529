/*
 * Each frame scrolls the material's texture diagonally, sets its alpha and tiles its texture by
 * waveScale.
 */
using System;
using UnityEngine;

[Serializable]
public partial class WaterMovement : MonoBehaviour
{
    public float speed;
    public float alpha;
    public float waveScale;

    public WaterMovement()
    {
        this.speed = 0.7f;
        this.alpha = 0.5f;
        this.waveScale = 3;
    }

    public virtual void Update()
    {
        float time = Time.time;
        // PingPong keeps time*speed between 0 and 100, so the offset swings from 0 to 15 and back,
        // and at speed 0.7 each swing takes about 143 seconds.
        float position = Mathf.PingPong(time * this.speed, 100) * 0.15f;
        this.gameObject.renderer.material.mainTextureOffset = new Vector2(position, position);
        Color color = this.gameObject.renderer.material.color;
        color.a = this.alpha;
        this.gameObject.renderer.material.color = color;
        this.gameObject.renderer.material.mainTextureScale = new Vector2(this.waveScale, this.waveScale);
    }

    public virtual void Main()
    {
    }
}
