/// <summary>
/// While terraparticles' renderer is enabled, it counts time; after lifeTime seconds it raises
/// dialogo2's alpha by 0.02 per frame for 61 frames (assolvenza 0 to 60). Once assolvenza reaches
/// 50, timer2 runs, and after lifeTime2 seconds the alpha drops by 0.01 per frame. At alpha 0.08 or
/// below, it switches the active camera and woodle object and enables waterdrop.
/// </summary>
[System.Serializable]
public class DialogueFadeController : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject terraparticles;
	public UnityEngine.GameObject dialogo2;
	public UnityEngine.GameObject maincamera2;
	public UnityEngine.GameObject maincamera1;
	public UnityEngine.GameObject woodlecomandabile;
	public UnityEngine.GameObject woodlenoncomandabile;
	public UnityEngine.GameObject waterdrop;
	public float lifeTime = 16;
	public float timer;

	public float lifeTime2 = 7;
	public float timer2;
	public int assolvenza;

    public void Update()
    {
		if(terraparticles.renderer.enabled)
   		{
	   		timer+= UnityEngine.Time.deltaTime;
	
	 		if(timer >= lifeTime && (assolvenza <= 60))
  			{	
   				float alfa = dialogo2.renderer.material.color.a + 0.02f;
   				UnityEngine.Color colore = dialogo2.renderer.material.color;
   				colore.a = alfa;
   				dialogo2.renderer.material.color = colore; 
   				assolvenza = checked(assolvenza + 1);
  			}
		
  	 
  			// The fade-in keeps running while assolvenza goes from 50 to 60, so timer2 starts
  			// before the fade-in ends.
  			if(assolvenza >= 50)
  			{
   				timer2+= UnityEngine.Time.deltaTime;
  	
   				if(timer2 >= lifeTime2)
   				{
    				float alfa = dialogo2.renderer.material.color.a - 0.01f;
    				UnityEngine.Color colore = dialogo2.renderer.material.color;
    				colore.a = alfa;
    				dialogo2.renderer.material.color = colore; 
   				}
	
  				// This check runs every frame once reached, so the activation calls repeat each
  				// frame while alpha stays at or below 0.08.
  				if(dialogo2.renderer.material.color.a <= 0.08f)
  				{
   					woodlenoncomandabile.SetActiveRecursively(false);
   					maincamera2.SetActiveRecursively(true);
   					maincamera1.SetActiveRecursively(false);
   				
   					woodlecomandabile.SetActiveRecursively(true);
   				
   					waterdrop.SetActiveRecursively(true);
  				}
  			}
  		}
  	}
}
