/*
 * Lets the player drag a sprite with the mouse and runs each drag-and-drop puzzle by scene name.
 * OnMouseDown stores the cursor offset and pauses the object's tweens. OnMouseDrag moves the
 * object, then runs the checks for the loaded scene; on a hit these destroy the piece, notify
 * "Main" through SendMessage and add Drag to the next piece. OnMouseUp snaps the object back to
 * its start and resumes its tweens. The static num1 is shared by all instances and picks the
 * current target in screen4 and screen9.
 */
using UnityEngine;

/// <summary>
/// Unity adds a BoxCollider if one is missing; the mouse callbacks only fire on objects with a
/// collider.
/// </summary>
[RequireComponent(typeof(BoxCollider))]

public class Drag : MonoBehaviour {
		/// <summary>
		/// Only its z is read, as the depth for ScreenToWorldPoint in OnMouseDrag; it stays at its
		/// default of 0.
		/// </summary>
		Vector3 screenPoint;
		Vector3 offset;
		/// <summary>
		/// Local start position, restored on every mouse-up; myWorldPosition is the centre of a
		/// handle's slide range.
		/// </summary>
		private Vector3 myPosition;
		private Vector3 myWorldPosition;

		/// <summary>
		/// Shared by every Drag: index of the current target (bo or st) and of the next piece (box
		/// or shoe), starting at 1.
		/// </summary>
		public static int num1=1;
		/// <summary>
		/// Only read in this class; its RGB colours the screen9 targets.
		/// </summary>
		public static Color tint;

		/// <summary>
		/// Number of the screen7 target s1 or s2; feet2 switches it to 2 on mouse-down.
		/// </summary>
		int x1=1;
		/// <summary>
		/// The down event fires before this class's own handling; the move and up events fire after
		/// it.
		/// </summary>
		public event System.Action ActionDownEvent, ActionMoveEvent,ActionUpEvent;


		// Use this for initialization
		void Start (){
				myPosition = transform.localPosition;
				myWorldPosition = transform.position;
		}
    
		void OnMouseDown ()
		{
				// The offset keeps the grabbed point under the cursor instead of jumping the
				// object's centre to it.
				offset = gameObject.transform.position- Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,-1));
			if (ActionDownEvent != null)
				ActionDownEvent();
			 // Running tweens on this object are paused so they can't move it during the drag;
			 // OnMouseUp resumes them.
			 iTween.Pause (gameObject);

		
		if (Application.loadedLevelName == "screen7") {
						// Shows the matching target half-visible while its foot is held.
						if (gameObject.transform.name == "feet1") {
								GameObject.Find ("s1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.7f);
						}
						if (gameObject.transform.name == "feet2") {
								GameObject.Find ("s2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.7f);
						}
						// feet2 aims at s2 and gets a new local rotation while held; OnMouseUp
						// restores identity.
						if (gameObject.transform.name == "feet2") {
								x1 = 2;
								gameObject.transform.localRotation = new Quaternion (0, 180, 0, 0);
						}
						gameObject.GetComponent<tk2dSprite>().SetSprite(gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Inside_Sole_2")); 
		
				}
		}
	

		void OnMouseDrag ()
		{
				Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z);
				Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
				// A handle slides only along x, at a fixed y of -2.42, and ignores moves beyond
				// 0.27 of its start; a start x of 1.0 allows x in (0.73, 1.27).
				if (transform.tag == "handle") {
						if (curPosition.x > myWorldPosition.x - 0.27f && curPosition.x < myWorldPosition.x + 0.27f) {
								gameObject.transform.position = new Vector3 (curPosition.x, -2.42f, -1);
						}
						
				} else {
						gameObject.transform.position = new Vector3 (curPosition.x, curPosition.y, -1);
				}
		
			// Any handle position right or left of its start sends topcover toward x 3.93 or
			// -3.75; the tween is restarted every drag frame and stopped on release.
			if (transform.tag == "handle"){
				if(gameObject.transform.position.x>myWorldPosition.x){
					Debug.Log ("right");
					iTween.MoveTo (GameObject.Find ("topcover"), iTween.Hash ("x", 3.93f, "speed", 2.2f, "easetype", iTween.EaseType.linear));
				}
					if(gameObject.transform.position.x<myWorldPosition.x){
					Debug.Log ("left");
					iTween.MoveTo (GameObject.Find ("topcover"), iTween.Hash ("x", -3.75f, "speed", 2.2f, "easetype", iTween.EaseType.linear));
					}
			}

				// Past x -2.1 the piece counts as dropped: while s2_screen2.x is below 4, Main
				// plays a sound and the piece is destroyed, and when the count was 3 Main also
				// gets end1.
				if (Application.loadedLevelName == "screen2") {
						Debug.Log (gameObject.transform.position);
						if (gameObject.transform.position.x > -2.1f) {
						if (s2_screen2.x < 4) {
								GameObject.Find ("Main").SendMessage ("play6");
								Destroy (gameObject);
								if (s2_screen2.x == 3) {
										GameObject.Find ("Main").SendMessage ("end1");
								}
										}
										s2_screen2.x++;
				}
		}

				if (Application.loadedLevelName == "screen6") {
						Debug.Log (gameObject.transform.position);
						// Below y 0.4 the piece loses Drag and its collider so it can't be dragged
						// again; pencil and pencil2 each tell Main which move to run.
						if (gameObject.transform.position.y < 0.4f) {
								Destroy (gameObject.GetComponent<Drag> ());
								Destroy (gameObject.GetComponent<BoxCollider> ());
								if (gameObject.transform.name == "pencil") {
										GameObject.Find ("Main").SendMessage ("move1");
								}	
								if (gameObject.transform.name == "pencil2") {	
										GameObject.Find ("Main").SendMessage ("move2");	
								}
						}
				}

				if (Application.loadedLevelName == "screen7") {
						
						// Hit test: the foot must lie within 1 unit of target s{x1} on both axes,
						// so a target at (2, 0) accepts x in (1, 3) and y in (-1, 1).
						if (gameObject.transform.position.x > GameObject.Find ("s" + x1).transform.position.x - 1.0f) {
				
								if (gameObject.transform.position.y > GameObject.Find ("s" + x1).transform.position.y - 1.0f) {
					
										if (gameObject.transform.position.x < GameObject.Find ("s" + x1).transform.position.x + 1.0f) {
						
												if (gameObject.transform.position.y < GameObject.Find ("s" + x1).transform.position.y + 1.0f) {
														
														// Destroy takes effect at the end of the frame, so
														// the lines below still run on this object.
														Destroy (gameObject);
														GameObject.Find ("s" + x1).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
														GameObject.Find ("star").transform.position=GameObject.Find ("s" + x1).transform.position;
														GameObject.Find ("Main").SendMessage ("play6");
														// Placing feet1 is what makes feet2 draggable, so
														// the feet go in order.
														if(gameObject.transform.name=="feet1"){
														GameObject.Find ("feet2").AddComponent<Drag> ();
														GameObject.Find ("feet2").AddComponent<ScaleBtnEffect> ();

													}
								}
						}
				}
		}
		}

		// Each drag frame shows target st{num1} at 0.6 alpha in the tint; a drop within 1.5 units
		// on both axes fills it, moves the star there and advances num1.
		if (Application.loadedLevelName == "screen9"){

			GameObject.Find("st"+num1).GetComponent<tk2dSprite>().color= new Color(tint.r,tint.g,tint.b,0.6f);
			Debug.Log (num1);
						if (gameObject.transform.position.x > GameObject.Find ("st"+num1).transform.position.x - 1.5f) {
				
								if (gameObject.transform.position.y > GameObject.Find ("st"+num1).transform.position.y - 1.5f) {
					
										if (gameObject.transform.position.x < GameObject.Find ("st"+num1).transform.position.x + 1.5f) {
						
												if (gameObject.transform.position.y < GameObject.Find ("st"+num1).transform.position.y + 1.5f) {
														
													Destroy (gameObject);

														GameObject.Find("st"+num1).GetComponent<tk2dSprite>().color= new Color(tint.r,tint.g,tint.b,1);
														GameObject.Find ("star").transform.position=GameObject.Find ("st"+num1).transform.position;
														GameObject.Find ("Main").SendMessage ("play6");
				
														num1 ++;

														// After the first placement num1 is 2 and shoe2
														// becomes draggable; after the sixth it is 7 and
														// Main gets box_close instead.
														if(num1!=7)
														{
															GameObject.Find("shoe"+num1).AddComponent<Drag>();
															GameObject.Find("shoe"+num1).AddComponent<ScaleBtnEffect>();
														}
														else {

															GameObject.Find ("Main").SendMessage ("box_close");
														}
					
					}
				}
			}
		}
	}
		
				// Same scheme as screen9 with bo targets and box pieces, in plain white.
				if (Application.loadedLevelName == "screen4"){
			
					GameObject.Find("bo"+num1).GetComponent<tk2dSprite>().color= new Color(1,1,1,0.6f);

				if (gameObject.transform.position.x > GameObject.Find ("bo"+num1).transform.position.x - 1.5f) {
						
								if (gameObject.transform.position.y > GameObject.Find ("bo"+num1).transform.position.y - 1.5f) {
							
										if (gameObject.transform.position.x < GameObject.Find ("bo"+num1).transform.position.x + 1.5f) {
								
												if (gameObject.transform.position.y < GameObject.Find ("bo"+num1).transform.position.y + 1.5f) {
																
															Destroy (gameObject);
															
															GameObject.Find("bo"+num1).GetComponent<tk2dSprite>().color= new Color(1,1,1,1);
															GameObject.Find ("star").transform.position=GameObject.Find ("bo"+num1).transform.position;
															GameObject.Find ("Main").SendMessage ("play6");
															
															num1 ++;
															
															// box2 and box3 are handed Drag in turn; after the
															// third placement num1 is 4 and Main gets end.
															if(num1!=4)
															{
															GameObject.Find("box"+num1).AddComponent<Drag>();
															GameObject.Find("box"+num1).AddComponent<ScaleBtnEffect>();
															}
															else {
																
																GameObject.Find ("Main").SendMessage ("end");
															}	
															
															
														
					}
				}
			}
		}
		
}


		if (ActionMoveEvent != null)
				ActionMoveEvent ();
		}

		void OnMouseUp ()
		{
				Cursor.visible = true;
				// Every release snaps the object back to its start, so a piece not placed returns
				// home.
				gameObject.transform.localPosition = myPosition;
			if (transform.tag == "handle") {
				iTween.Stop (GameObject.Find ("topcover"));
			}
				if (Application.loadedLevelName == "screen7") {
						// Restores the first sole sprite and hides the s1 or s2 target again.
						gameObject.GetComponent<tk2dSprite> ().SetSprite (gameObject.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("Inside_Sole_1"));
					
						if (gameObject.transform.name == "feet2") {
								gameObject.transform.localRotation = Quaternion.identity;
						}
						if (gameObject.transform.name == "feet1") {
								GameObject.Find ("s1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
						}
						if (gameObject.transform.name == "feet2") {
								GameObject.Find ("s2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
						}
				}
			// Hides the current target that OnMouseDrag showed at 0.6 alpha.
			if (Application.loadedLevelName == "screen9"){
				GameObject.Find("st"+num1).GetComponent<tk2dSprite>().color= new Color(tint.r,tint.g,tint.b,0);
			}
			if (Application.loadedLevelName == "screen4"){

			GameObject.Find("bo"+num1).GetComponent<tk2dSprite>().color= new Color(1,1,1,0);
		}
				
			iTween.Resume (gameObject);
			if (ActionUpEvent != null)
				ActionUpEvent ();
		}

	
}
