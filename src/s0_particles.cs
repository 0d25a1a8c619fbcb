/*
 * Plays the scene's shared effects. Each public play method puts a random material from
 * particles_list on a particle object found by name and plays it. Most of them also play a sound
 * through an AudioSource found by name. Objects are looked up on every call, so star, star2,
 * scene_part, yee1, yee2 and scene_sound must exist whenever a method runs. Start gives the star
 * sorting order 80.
 */
using UnityEngine;

public class s0_particles : MonoBehaviour {
    /// <summary>
    /// Random.Range with ints excludes its upper bound, so play1, play5, play6 and play20 read
    /// indices 0 to 4 and play2 reads 0 to 8; no shown method reads index 9.
    /// </summary>
    public Material[] particles_list = new Material[10];
    /// <summary>
    /// play1 and play5 draw indices 0 to 5, and play6 reads index 2.
    /// </summary>
    public AudioClip[] a_list = new AudioClip[6];
    void Start () {
        GameObject.Find("star").GetComponent<Renderer>().sortingOrder = 80;
    }
	
	public void play1(){
		int a=0;
		int b=0;
		a = Random.Range(0, 5);
		GameObject.Find("star").GetComponent<ParticleSystem>().GetComponent<Renderer>().material = particles_list[a];
        GameObject.Find("star").GetComponent<ParticleSystem>().Play();
        // Puts the star at a fixed start point before it follows path pt1 over 2.5 seconds, so
        // every call begins its flight from the same place.
        GameObject.Find("star").transform.position = new Vector3(0.0f, -5.0f, -1.0f);
        iTween.MoveTo(GameObject.Find("star"), iTween.Hash("path", iTweenPath.GetPath("pt1"), "time", 2.5f, "easetype", iTween.EaseType.linear));
        	


        b = Random.Range(0, 6);
		
		GameObject.Find("yee1").GetComponent<AudioSource>().clip = a_list[b];
		GameObject.Find("yee1").GetComponent<AudioSource>().Play();
	}
	

	public void play2(){
		int a=0;
		a = Random.Range(0, 9);
		GameObject.Find("scene_part").GetComponent<ParticleSystem>().GetComponent<Renderer>().material = particles_list[a];
        GameObject.Find("scene_part").GetComponent<ParticleSystem>().Play();
		GameObject.Find("scene_sound").GetComponent<AudioSource>().Play();
	}
	
	public void play5(){
		int a=0;
		int b=0;
		a = Random.Range(0, 5);
		GameObject.Find("star").GetComponent<ParticleSystem>().GetComponent<Renderer>().material = particles_list[a];
        GameObject.Find("star").GetComponent<ParticleSystem>().Play();
        GameObject.Find("star").transform.position = new Vector3(0.0f, -5.0f, -1.0f);
        // Same as play1 except the path takes 1.5 seconds, so the star covers it faster.
        iTween.MoveTo(GameObject.Find("star"), iTween.Hash("path", iTweenPath.GetPath("pt1"), "time", 1.5f, "easetype", iTween.EaseType.linear));
        	


        b = Random.Range(0, 6);
		
		GameObject.Find("yee1").GetComponent<AudioSource>().clip = a_list[b];
		GameObject.Find("yee1").GetComponent<AudioSource>().Play();
	}
	public void play6(){
		int a=0;
		a = Random.Range(0, 5);
		GameObject.Find("star").GetComponent<ParticleSystem>().GetComponent<Renderer>().material = particles_list[a];
        GameObject.Find("star").GetComponent<ParticleSystem>().Play();
		
		// Always plays clip 2, where the other methods pick one at random.
		GameObject.Find("yee1").GetComponent<AudioSource>().clip = a_list[2];
		GameObject.Find("yee1").GetComponent<AudioSource>().Play();
	}
	
	public void play20(){
		// Gives star2 sorting order 30, below the 80 that Start gives the star.
		GameObject.Find("star2").GetComponent<Renderer>().sortingOrder = 30;
		int a=0;
		a = Random.Range(0, 5);
		GameObject.Find("star2").GetComponent<ParticleSystem>().GetComponent<Renderer>().material = particles_list[a];
        GameObject.Find("star2").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("yee2").GetComponent<AudioSource>().Play();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
