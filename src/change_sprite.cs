/*
 * On a 2D collision with a "basket" object, this adds one to s5_game.score and destroys this
 * object. On a collision with a "chs" object, it swaps its tk2d sprite to the one named "cheese
 * packet".
 */
using UnityEngine;

public class change_sprite : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter2D (Collision2D other) {
			if (other.gameObject.tag == "basket")
			{
				s5_game.score++;
				Debug.Log(s5_game.score);
				Destroy(this.gameObject);
			}
	
			if (other.gameObject.tag == "chs")
			{
				gameObject.GetComponent<tk2dSprite>().SetSprite(gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cheese packet"));
				Debug.Log("abc");
			}
			
			
		}   

}
