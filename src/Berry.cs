/*
 * Collects a berry on player contact and makes the "Zainetto" backpack grow by 0.0002 per axis. It
 * turns on the berry's SmoothMoveToPoints, plays one of two sounds and adds one to the on-screen
 * score. Update then waits until the move is enabled, counts lifeTime, fires the backpack
 * particles and destroys the berry.
 */
using System;
using UnityEngine;
[Serializable]
public class Berry : MonoBehaviour
{
    public GameObject berry;
    public GameObject berryparticle;
    public GameObject berrysound;
    public GameObject berrysound2;
    public float suonorandom;
    public GameObject zaino;
    public GameObject zainoparticles;
    public GameObject punteggioscritta;
    public GameObject punteggioscrittaombra;
    public GameObject punteggioparticles;
    public int punteggio;
    public string punteggiostring;
    public float lifeTime = 0.7F;
    public float timer;
    public virtual void OnTriggerEnter(Collider otherObj)
    {
        if (otherObj.tag == "Player")
        {
            this.zaino = GameObject.Find("Zainetto");
            this.zaino.transform.localScale = (this.zaino.transform.localScale + new Vector3(0.0002F, 0.0002F, 0.0002F));
            // Once the backpack's world x scale reaches 0.004, each further berry also nudges its
            // local position by -0.00005 on x and z.
            if (!(this.zaino.transform.lossyScale.x < 0.004F))
                this.zaino.transform.localPosition = (this.zaino.transform.localPosition + new Vector3(-5E-05F, 0F, -5E-05F));
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.berry.GetComponent("SmoothMoveToPoints"), "enabled", true);
            // Removing the trigger collider keeps this berry from firing OnTriggerEnter a second
            // time while it flies to the backpack.
            GameObject.Destroy(this.berry.GetComponent("BoxCollider"));
            this.berryparticle.particleEmitter.emit = true;
            // The value lies in 0 to 2, and the two tests below are exact opposites, so one sound
            // plays for each berry: 1 or less plays SoundBacca2, and above 1 plays SoundBacca.
            this.suonorandom = UnityEngine.Random.Range(0F, 2F);
            this.berrysound2 = GameObject.Find("SoundBacca2");
            this.berrysound = GameObject.Find("SoundBacca");
            if (!(this.suonorandom > 1F))
                this.berrysound2.audio.Play();
            if (!(this.suonorandom <= 1F))
                this.berrysound.audio.Play();
            // The score is read back from the text mesh, raised by one, written to the text and its
            // shadow, and the score burst starts. Int32.Parse throws if the text is not a whole
            // number, and the checked add throws on overflow.
            object testo = UnityScript.Lang.UnityRuntimeServices.GetProperty(this.punteggioscritta.GetComponent("TextMesh"), "text");
            // The text is fetched as an untyped property and coerced to a string when it is not
            // already one.
            if (!(testo is String))
                testo = Boo.Lang.Runtime.RuntimeServices.Coerce(testo, typeof(String));
            this.punteggiostring = ((String)testo);
            this.punteggio = Int32.Parse(this.punteggiostring);
            this.punteggio = checked(this.punteggio + 1);
            this.punteggiostring = this.punteggio.ToString();
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.punteggioscritta.GetComponent("TextMesh"), "text", this.punteggiostring);
            Boo.Lang.Runtime.RuntimeServices.SetProperty(this.punteggioscrittaombra.GetComponent("TextMesh"), "text", this.punteggiostring);
            this.punteggioparticles.particleEmitter.emit = true;
        }
    }
    
    public virtual void Update()
    {
        // SmoothMoveToPoints is turned on only by the pickup above, so this timer runs only after
        // collection.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(UnityScript.Lang.UnityRuntimeServices.GetProperty(this.berry.GetComponent("SmoothMoveToPoints"), "enabled"), true))
        {
            this.timer += Time.deltaTime;
            // The timer is not reset here because the berry itself is destroyed once 0.7 s have
            // passed.
            if (!(this.timer < this.lifeTime))
            {
                this.zainoparticles = GameObject.Find("ZainettoParticles");
                this.zainoparticles.particleEmitter.emit = true;
                GameObject.Destroy(this.berry);
            }
        }
    }
    
    public virtual void Main()
    {
        // Resets the score field to zero.
        this.punteggio = 0;
    }
}
