/*
 * Fires projectiles with a cooldown while the attack button is held. A shot spawns a copy of
 * projectile at this transform and moves it forward at speed. It is destroyed after destroybullet
 * seconds, and the attack animation plays for the cooldown after each shot.
 */
using System;
using UnityEngine;
[Serializable]
public class Shoot : MonoBehaviour
{
    public Rigidbody projectile;
    public int speed = 8;
    public float destroybullet;
    public GameObject woodle;
    public float lifeTime = 0.5F;
    /// <summary>
    /// Starting at 1, above lifeTime, lets the first press fire at once.
    /// </summary>
    public float timer = 1F;
    public virtual void Update()
    {
        this.timer += Time.deltaTime;
        if (!(this.timer < this.lifeTime))
            if (Input.GetButton("Attacco") || Input.GetButton("PadB"))
            {
                Rigidbody proiettile = (Rigidbody)UnityEngine.Object.Instantiate(this.projectile, this.transform.position, this.transform.rotation);
                // TransformDirection turns (0, 0, speed) into world space, so the shot travels
                // along this object's forward axis.
                proiettile.velocity = this.transform.TransformDirection(new Vector3(0F, 0F, this.speed));
                UnityEngine.Object.Destroy(proiettile.gameObject, this.destroybullet);
                this.timer = 0F;
            }
        // For lifeTime seconds after a shot, the Attack animation is played each frame at double
        // speed.
        if (!(this.timer > this.lifeTime))
        {
            this.woodle.animation.Play("Attack", PlayMode.StopAll);
            this.woodle.animation["Attack"].speed = 2F;
        }
    }
    
    public virtual void Main()
    {
    }
}
