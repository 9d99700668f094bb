/*
 * Runs a tap-to-fly character. Each click while not idle or dead pushes the body up, punches its
 * scale, fires the DoFart animation and plays a sound. State and direction are static, so other
 * code can read and set them; nothing in this class moves out of idle. Hitting an enemy kills the
 * player, raises PlayerDead and resets ranks. Score triggers raise IncreaseScore.
 */
using UnityEngine;

public class playerController : MonoBehaviour {
	public enum playerStates{
		idle,
		alive,
		dead
	};
	public enum playerDirection{
		up,
		down
	};
	//*******************~CORE***********************
	public static System.EventHandler IncreaseScore;
	public static System.EventHandler PlayerDead;
	
	private Transform thisTrans;
	public float playerUpwardsForce;
	//****************~VARIABLES********************
	public static playerStates currentState;
	public static playerDirection currentDir;
	//*********************~ANIMATION***************
	public Animator myAnimator;
	public GameObject fellParticles;
	public Transform particlePlace;
	//**********************************************
	void Start () {
		thisTrans = transform; //chace!
	}
	void Update () {
		// Taps are ignored while idle or dead. A tap also sets alive, which the ground and score
		// handlers check.
		if (Input.GetKeyDown(KeyCode.Mouse0) && currentState != playerStates.dead && currentState != playerStates.idle){
			//DO FART
			rigidbody2D.AddForce(new Vector2(0,playerUpwardsForce*100));
			//do some scaling!
			iTween.PunchScale(gameObject,iTween.Hash("amount",new Vector3(0.06f,0.06f,0),"time",1.7f,"easetype",iTween.EaseType.linear));

			currentState = playerStates.alive;

			//do animation trigger
			myAnimator.SetTrigger(Animator.StringToHash("DoFart"));
			//sound effect!
			if (currentDir == playerDirection.up){
				// Pitch climbs 0.15 per tap while still rising, e.g. 1.1, 1.25, 1.4. A tap after
				// the fall began resets it to 1.1.
				audio.pitch += 0.15f;
			}
			else{
				audio.pitch = 1.1f;
			}
			audio.Play();
		}
		//AXIS LOCK!
		thisTrans.position = new Vector2(0,thisTrans.position.y);
		//anim
		myAnimator.SetFloat("Yvelocity",rigidbody2D.velocity.y);

		// up or down?
		if (rigidbody2D.velocity.y >0 && currentDir == playerDirection.down) {
			currentDir = playerDirection.up;
		}
		else if (rigidbody2D.velocity.y <0 && currentDir == playerDirection.up){
			currentDir = playerDirection.down;
		}
	}

	void OnCollisionEnter2D(Collision2D coll){
		if (coll.gameObject.tag == "Enemy") {
			currentState = playerStates.dead;
			// Zeroing velocity makes the death fall start from rest.
			rigidbody2D.velocity = Vector3.zero;
			iTween.PunchPosition(gameObject,iTween.Hash("amount",new Vector3(0.4f,0,0),"time",0.6f,"easetype",iTween.EaseType.easeInOutBounce));
			//send dead part
			if (PlayerDead != null){
				PlayerDead(null,null);
			}
			//playu da sound
			SoundController.Static.PlayGameOver();

            // Needs an object named RanksReader in the scene, since Find returns null otherwise.
            GameObject.Find("RanksReader").SendMessage("ResetRank");

		} else if (coll.gameObject.tag == "Ground" && currentState == playerStates.dead) {
			print ("HIT GROUND");
			SoundController.Static.PlayFell();
			Instantiate(fellParticles,particlePlace.position,Quaternion.Euler(270,0,0));
		}
		else if (coll.gameObject.tag == "Ground" && currentState == playerStates.alive){
			print ("ON GROUND");
			myAnimator.SetTrigger(Animator.StringToHash("OnGround"));
		}
	}
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.name.Contains("Score") && currentState == playerStates.alive) {
			//send score increase!
			if (IncreaseScore != null){
				IncreaseScore(null,null);
			}
			// Renaming stops the "Score" match from firing again, so each trigger scores once.
			coll.name = "USED";
		}
		else if (coll.tag == "AngelsOut") {
			// Untagging means AngelsOut is sent only once per collider.
			coll.tag = "Untagged";
			coll.gameObject.SendMessage("AngelsOut");
		}
    }
}
