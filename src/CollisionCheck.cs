/*
 * Runs the drag-and-drop treatment steps of four gameplay stages, chosen by
 * StaticVariables.gamePlayNo, from one component placed on several scene objects. OnTriggerEnter2D
 * and OnTriggerStay2D branch first on the stage, then on this object's name, then on the entering
 * object's name. They snap the dragged tool into place and start coroutines. MoveBackMovingObject
 * later hides the tool, restores its icon and unlocks the next tool by changing tags from NotMove
 * to Untagged. ButtonsAnimations and ButtonsBackAnimations pop tool icons in and out, guarded by
 * per-stage flags in StaticVariables so that one instance plays them. Counters, opacities and done
 * flags live in StaticVariables, and the end of each step sets gamePlayNo and fades or loads the
 * next scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Several objects carry this component at once, each reacting under its own object name. Instances
/// share nothing but StaticVariables and the scene objects they look up by name with
/// GameObject.Find, so a renamed object silently stops matching its branch.
/// </summary>
public class CollisionCheck : MonoBehaviour {

	/// <summary>
	/// Icon objects assigned in the Inspector. The pop coroutines add and remove TweenScale
	/// components on them, and the collision code tags them NotMove. movingInjectionGp1 and
	/// movingInjectionGp2 are the dragged injection objects that get the insert tweens when they
	/// reach a cut or the character.
	/// </summary>
	public GameObject BpIcon,SthethIcon,ThermometerIcon,xrayIcon,injectionGp1Icon,cottonGp1Icon,cottonCreamGp1,cottonGp2Icon,injectionGp2Icon,knifeIcon,cameraIcon,cottonCreamGp2,bandageIcon,movingInjectionGp1,movingInjectionGp2,
	laserIcon,dropperIcon,vaccumIcon,SyrupSpoonIconGp4,ChadarIcon;

	/// <summary>
	/// Looked up by object name in Start. GameObject.Find returns null when no object named
	/// SoundEffects exists, and GetComponent on that null throws there.
	/// </summary>
	private SoundEffectPlay MSState;

	/// <summary>
	/// Number written into BPText by bpTextAnimation. It starts at the int default of 0 and rises
	/// by 2 per call until it equals 120.
	/// </summary>
	int BpValue;
	/// <summary>
	/// Each flag alternates between two sprites: sthethAnim1 in SthehAnimRepeat and sthethAnim2 in
	/// HeartAnim. A call shows one sprite and flips the flag, so the next call shows the other.
	/// </summary>
	bool sthethAnim1,sthethAnim2;
	/// <summary>
	/// Activated and told to run its EasyTween animation when a stage ends. ChangeScene also moves
	/// it to the last sibling slot so it draws over the rest of the UI.
	/// </summary>
	public GameObject FadeObj;

	/// <summary>
	/// Prepares the scene for the current stage before any tool can be dropped. In gameplay 2 it
	/// places and fills the cut images from the treat-done flags that earlier stages left in
	/// StaticVariables.
	/// </summary>
	void Start () {
		// Must run before any trigger callback plays a sound, because every audioClipSound call
		// goes through this reference.
		MSState  = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();

	
		// Gameplay 1 slides the bed in first. The icon pop is started both by BedAnimation and by
		// the call at the end of Start, and buttonsAnimGp1 lets only the first run to reach its
		// check play it.
		if (StaticVariables.gamePlayNo == 1) {
			StartCoroutine ("BedAnimation");
			// Alpha 0 with zero duration hides the cream layer at once. The cotton rubbing in
			// OnTriggerEnter2D fades it back in step by step.
			cottonCreamGp1.GetComponent<Image> ().CrossFadeAlpha (0,0,true);
		} else if (StaticVariables.gamePlayNo == 2) {
			// Same instant hide for the gameplay 2 cream layer, which the cotton rubbing on a cut
			// raises again.
			cottonCreamGp2.GetComponent<Image> ().CrossFadeAlpha (0,0,true);
			// Before the first surgery the scene uses the cut and cut3 pair. After it, the same
			// checks run on the cutb and cut3b pair with their own positions.
			if (StaticVariables.FirstSurgeryDone == false) {
				// Characters numbered above 2 use a different body layout. The cuts, cream layers,
				// bandages and hint circle are therefore moved to fixed anchored positions that
				// match that layout, while characters 1 and 2 keep the positions set in the scene.
				if (StaticVariables.CharacterSelect >2){
					GameObject.Find ("cut").GetComponent<RectTransform>().anchoredPosition = new Vector2(-143,-191);
					GameObject.Find ("cut3").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (183, -186);
					GameObject.Find ("cottonCreamGp2").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-143,-184);
					GameObject.Find ("cottonCreamGp3").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (181,-179);

					GameObject.Find ("Bandagee1").GetComponent<RectTransform>().anchoredPosition = new Vector2(-132, 535);
					GameObject.Find ("Bandagee2").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (173, 535);
					GameObject.Find ("CircleHint").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-146, -189);
				}
				// When the scene is entered again after gameplay 3 treated the left cut, that cut
				// is shown fully filled.
				if (StaticVariables.LeftInnerTreatDone == true) {
					GameObject.Find ("cut").GetComponent<Image>().fillAmount =1;
				}
				// After the right cut was treated, the left cut's collider is switched off and the
				// right one's on, so only the right cut reacts to tools. Bandagee1 is shown at
				// full scale, matching the end state of BandageAnimation's scale tween.
				if (StaticVariables.RightInnerTreatDone == true) {
					GameObject.Find ("cut3").GetComponent<Image>().fillAmount =1;
					GameObject.Find ("cut").GetComponent<BoxCollider2D> ().enabled = false;
					GameObject.Find ("cut3").GetComponent<BoxCollider2D> ().enabled = true;
					GameObject.Find ("Bandagee1").transform.localScale = new Vector3(1,1,1);
				}
				
			} else if (StaticVariables.FirstSurgeryDone == true) {
				// Post-surgery layout for characters above 2: the b cuts sit further apart than
				// the first pair, for example cutb at x -188 instead of -143.
				if (StaticVariables.CharacterSelect > 2) {
					GameObject.Find ("cutb").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-188,-191);
					GameObject.Find ("cut3b").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (229,-186);
					GameObject.Find ("cottonCreamGp2").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-188,-184);
					GameObject.Find ("cottonCreamGp3").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (229,-179);

					GameObject.Find ("Bandagee1").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-170, 535);
					GameObject.Find ("Bandagee2").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (215, 535);
					GameObject.Find ("CircleHint").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-190, -195);
				}
				// As in the first-surgery branch, a treated left cut is shown fully filled on
				// re-entry.
				if (StaticVariables.LeftInnerTreatDone == true) {
					GameObject.Find ("cutb").GetComponent<Image> ().fillAmount = 1;
				}
				// Once the right cut of the second pair is treated, the left cut is hidden and has
				// no collider, and only cut3b stays active for tools.
				if (StaticVariables.RightInnerTreatDone == true) {
					if (StaticVariables.CharacterSelect <= 2) {
						// The sprite path is built from CharacterSelect. For example,
						// CharacterSelect 2 loads "Gameplay 2/more/char_2b".
						GameObject.Find ("chracter").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay 2/more/char_" + StaticVariables.CharacterSelect + "b");
					}
					else{
						GameObject.Find ("Bandagee1").transform.localScale = new Vector3(1,1,1);
					}
					GameObject.Find ("cut3b").GetComponent<Image> ().fillAmount = 1;
					GameObject.Find ("cutb").GetComponent<BoxCollider2D> ().enabled = false;
					GameObject.Find ("cutb").GetComponent<Image> ().enabled = false;
					GameObject.Find ("cut3b").GetComponent<BoxCollider2D> ().enabled = true;
				}
			}
		}

		// Runs for every stage. The per-stage flags inside ButtonsAnimations decide whether
		// anything animates, so a second start from another instance or from BedAnimation is
		// harmless.
		StartCoroutine ("ButtonsAnimations");
	}

	void Update () {
		if (StaticVariables.gamePlayNo == 3) {
		}
	}

	/// <summary>
	/// Waits 1 s, enables the bed's position tween, then starts the icon pop 0.51 s later. Start's
	/// own run checks buttonsAnimGp1 at 0.5 s and sets it, so this second run checks at about 2.01
	/// s and passes through without animating unless the flag was cleared in between.
	/// </summary>
	IEnumerator BedAnimation() {
		yield return new WaitForSeconds (1);
		GameObject.Find ("bed").GetComponent<TweenPosition> ().enabled = true;
		yield return new WaitForSeconds (0.51f);
		StartCoroutine ("ButtonsAnimations");
	}

	/// <summary>
	/// Pops a row of icons in one after another. Each icon gets a fresh TweenScale from 0 to 1.2
	/// over 0.15 s, which is then destroyed. After a 0.01 s gap a second tween settles it from 1.2
	/// to 1 over 0.03 s. One icon takes about 0.19 s, so a three-icon row finishes about 0.57 s
	/// after the first 0.5 s wait.
	/// </summary>
	IEnumerator ButtonsAnimations() {
		yield return new WaitForSeconds (0.5f);
		// The flag is checked and set with no yield between them. Coroutines run on the main
		// thread, so among all instances that start this coroutine only the first to reach this
		// point animates gameplay 1's icons.
		if (StaticVariables.gamePlayNo == 1 && !StaticVariables.buttonsAnimGp1) {
			StaticVariables.buttonsAnimGp1 = true;

			// FirstGp1Tool1 picks the row. On the first pass it is set and the BpIcon, SthethIcon
			// and ThermometerIcon row appears. Once it is set, later passes show the xray,
			// injection and cotton row instead.
			if (StaticVariables.FirstGp1Tool1 == false) {
				StaticVariables.FirstGp1Tool1 = true;
				// The added tweener is given from, to and duration in the same frame it is added,
				// before it first updates, so it plays with these values rather than its defaults.
				BpIcon.AddComponent<TweenScale> ();
				BpIcon.GetComponent<TweenScale> ().from = new Vector2 (0, 0);
				BpIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
				BpIcon.GetComponent<TweenScale> ().duration = 0.15f;
				BpIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.15f);
				// Destroy takes effect at the end of the frame. The 0.01 s wait lets the old
				// TweenScale disappear, so the next GetComponent<TweenScale> returns the newly
				// added one instead of the finished one.
				Destroy (BpIcon.GetComponent<TweenScale> ());
				yield return new WaitForSeconds (0.01f);
				BpIcon.AddComponent<TweenScale> ();
				BpIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f, 1.2f);
				BpIcon.GetComponent<TweenScale> ().to = new Vector2 (1, 1);
				BpIcon.GetComponent<TweenScale> ().duration = 0.03f;
				BpIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.03f);
				Destroy (BpIcon.GetComponent<TweenScale> ());
				SthethIcon.AddComponent<TweenScale> ();
				SthethIcon.GetComponent<TweenScale> ().from = new Vector2 (0, 0);
				SthethIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
				SthethIcon.GetComponent<TweenScale> ().duration = 0.15f;
				SthethIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.15f);
				Destroy (SthethIcon.GetComponent<TweenScale> ());
				yield return new WaitForSeconds (0.01f);
				SthethIcon.AddComponent<TweenScale> ();
				SthethIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
				SthethIcon.GetComponent<TweenScale> ().to = new Vector2 (1, 1);
				SthethIcon.GetComponent<TweenScale> ().duration = 0.03f;
				SthethIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.03f);
				Destroy (SthethIcon.GetComponent<TweenScale> ());
				ThermometerIcon.AddComponent<TweenScale> ();
				ThermometerIcon.GetComponent<TweenScale> ().from = new Vector2 (0,0);
				ThermometerIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
				ThermometerIcon.GetComponent<TweenScale> ().duration = 0.15f;
				ThermometerIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.15f);
				Destroy (ThermometerIcon.GetComponent<TweenScale> ());
				yield return new WaitForSeconds (0.01f);
				ThermometerIcon.AddComponent<TweenScale> ();
				ThermometerIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
				ThermometerIcon.GetComponent<TweenScale> ().to = new Vector2 (1, 1);
				ThermometerIcon.GetComponent<TweenScale> ().duration = 0.03f;
				ThermometerIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.03f);
				Destroy (ThermometerIcon.GetComponent<TweenScale> ());
			}else if (StaticVariables.FirstGp1Tool1 == true) {
				// Second gameplay 1 row, reached once MoveBackMovingObject for the thermometer has
				// cleared buttonsAnimGp1 while FirstGp1Tool1 is still set.
				xrayIcon.AddComponent<TweenScale> ();
				xrayIcon.GetComponent<TweenScale> ().from = new Vector2 (0, 0);
				xrayIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
				xrayIcon.GetComponent<TweenScale> ().duration = 0.15f;
				xrayIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.15f);
				Destroy (xrayIcon.GetComponent<TweenScale> ());
				yield return new WaitForSeconds (0.01f);
				xrayIcon.AddComponent<TweenScale> ();
				xrayIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
				xrayIcon.GetComponent<TweenScale> ().to = new Vector2 (1, 1);
				xrayIcon.GetComponent<TweenScale> ().duration = 0.03f;
				xrayIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.03f);
				Destroy (xrayIcon.GetComponent<TweenScale> ());
				injectionGp1Icon.AddComponent<TweenScale> ();
				injectionGp1Icon.GetComponent<TweenScale> ().from = new Vector2 (0, 0);
				injectionGp1Icon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
				injectionGp1Icon.GetComponent<TweenScale> ().duration = 0.15f;
				injectionGp1Icon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.15f);
				Destroy (injectionGp1Icon.GetComponent<TweenScale> ());
				yield return new WaitForSeconds (0.01f);
				injectionGp1Icon.AddComponent<TweenScale> ();
				injectionGp1Icon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
				injectionGp1Icon.GetComponent<TweenScale> ().to = new Vector2 (1, 1);
				injectionGp1Icon.GetComponent<TweenScale> ().duration = 0.03f;
				injectionGp1Icon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.03f);
				Destroy (injectionGp1Icon.GetComponent<TweenScale> ());
				cottonGp1Icon.AddComponent<TweenScale> ();
				cottonGp1Icon.GetComponent<TweenScale> ().from = new Vector2 (0,0);
				cottonGp1Icon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
				cottonGp1Icon.GetComponent<TweenScale> ().duration = 0.15f;
				cottonGp1Icon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.15f);
				Destroy (cottonGp1Icon.GetComponent<TweenScale> ());
				yield return new WaitForSeconds (0.01f);
				cottonGp1Icon.AddComponent<TweenScale> ();
				cottonGp1Icon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
				cottonGp1Icon.GetComponent<TweenScale> ().to = new Vector2 (1, 1);
				cottonGp1Icon.GetComponent<TweenScale> ().duration = 0.03f;
				cottonGp1Icon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.03f);
				Destroy (cottonGp1Icon.GetComponent<TweenScale> ());
			}

		} else if (StaticVariables.gamePlayNo == 2 && !StaticVariables.buttonsAnimGp2) {
			StaticVariables.buttonsAnimGp2 = true;
			injectionGp2Icon.AddComponent<TweenScale> ();
			injectionGp2Icon.GetComponent<TweenScale> ().from = new Vector2 (0, 0);
			injectionGp2Icon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
			injectionGp2Icon.GetComponent<TweenScale> ().duration = 0.15f;
			injectionGp2Icon.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.15f);
			Destroy (injectionGp2Icon.GetComponent<TweenScale> ());
			yield return new WaitForSeconds (0.01f);
			injectionGp2Icon.AddComponent<TweenScale> ();
			injectionGp2Icon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
			injectionGp2Icon.GetComponent<TweenScale> ().to = new Vector2 (1, 1);
			injectionGp2Icon.GetComponent<TweenScale> ().duration = 0.03f;
			injectionGp2Icon.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.03f);
			Destroy (injectionGp2Icon.GetComponent<TweenScale> ());
			cottonGp2Icon.AddComponent<TweenScale> ();
			cottonGp2Icon.GetComponent<TweenScale> ().from = new Vector2 (0,0);
			cottonGp2Icon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
			cottonGp2Icon.GetComponent<TweenScale> ().duration = 0.15f;
			cottonGp2Icon.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.15f);
			Destroy (cottonGp2Icon.GetComponent<TweenScale> ());
			yield return new WaitForSeconds (0.01f);
			cottonGp2Icon.AddComponent<TweenScale> ();
			cottonGp2Icon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
			cottonGp2Icon.GetComponent<TweenScale> ().to = new Vector2 (1, 1);
			cottonGp2Icon.GetComponent<TweenScale> ().duration = 0.03f;
			cottonGp2Icon.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.03f);
			Destroy (cottonGp2Icon.GetComponent<TweenScale> ());
			knifeIcon.AddComponent<TweenScale> ();
			knifeIcon.GetComponent<TweenScale> ().from = new Vector2 (0,0);
			knifeIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
			knifeIcon.GetComponent<TweenScale> ().duration = 0.15f;
			knifeIcon.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.15f);
			Destroy (knifeIcon.GetComponent<TweenScale> ());
			yield return new WaitForSeconds (0.01f);
			knifeIcon.AddComponent<TweenScale> ();
			knifeIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
			knifeIcon.GetComponent<TweenScale> ().to = new Vector2 (1, 1);
			knifeIcon.GetComponent<TweenScale> ().duration = 0.03f;
			knifeIcon.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.03f);
			Destroy (knifeIcon.GetComponent<TweenScale> ());
			cameraIcon.AddComponent<TweenScale> ();
			cameraIcon.GetComponent<TweenScale> ().from = new Vector2 (0,0);
			cameraIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
			cameraIcon.GetComponent<TweenScale> ().duration = 0.15f;
			cameraIcon.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.15f);
			Destroy (cameraIcon.GetComponent<TweenScale> ());
			yield return new WaitForSeconds (0.01f);
			cameraIcon.AddComponent<TweenScale> ();
			cameraIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
			cameraIcon.GetComponent<TweenScale> ().to = new Vector2 (1, 1);
			cameraIcon.GetComponent<TweenScale> ().duration = 0.03f;
			cameraIcon.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.03f);
			Destroy (cameraIcon.GetComponent<TweenScale> ());
		} else if (StaticVariables.gamePlayNo == 2 && StaticVariables.BandageButtonAnim == true) {
			StaticVariables.BandageButtonAnim = false;
			bandageIcon.AddComponent<TweenScale> ();
			bandageIcon.GetComponent<TweenScale> ().from = new Vector2 (0, 0);
			bandageIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
			bandageIcon.GetComponent<TweenScale> ().duration = 0.15f;
			bandageIcon.GetComponent<TweenScale> ().enabled = true;
			// The bandage pop uses slightly longer steps than the other icons: it waits 0.16 s
			// after the 0.15 s grow and settles over 0.1 s.
			yield return new WaitForSeconds (0.16f);
			Destroy (bandageIcon.GetComponent<TweenScale> ());
			yield return new WaitForSeconds (0.01f);
			bandageIcon.AddComponent<TweenScale> ();
			bandageIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
			bandageIcon.GetComponent<TweenScale> ().to = new Vector2 (1, 1);
			bandageIcon.GetComponent<TweenScale> ().duration = 0.1f;
			bandageIcon.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.1f);
			Destroy (bandageIcon.GetComponent<TweenScale> ());
		} else if (StaticVariables.gamePlayNo == 3 && !StaticVariables.buttonsAnimGp3) {
			StaticVariables.buttonsAnimGp3 = true;
			laserIcon.AddComponent<TweenScale> ();
			laserIcon.GetComponent<TweenScale> ().from = new Vector2 (0, 0);
			laserIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
			laserIcon.GetComponent<TweenScale> ().duration = 0.15f;
			laserIcon.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.15f);
			Destroy (laserIcon.GetComponent<TweenScale> ());
			yield return new WaitForSeconds (0.01f);
			laserIcon.AddComponent<TweenScale> ();
			laserIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
			laserIcon.GetComponent<TweenScale> ().to = new Vector2 (1, 1);
			laserIcon.GetComponent<TweenScale> ().duration = 0.03f;
			laserIcon.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.03f);
			Destroy (laserIcon.GetComponent<TweenScale> ());
			vaccumIcon.AddComponent<TweenScale> ();
			vaccumIcon.GetComponent<TweenScale> ().from = new Vector2 (0, 0);
			vaccumIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
			vaccumIcon.GetComponent<TweenScale> ().duration = 0.15f;
			vaccumIcon.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.15f);
			Destroy (vaccumIcon.GetComponent<TweenScale> ());
			yield return new WaitForSeconds (0.01f);
			vaccumIcon.AddComponent<TweenScale> ();
			vaccumIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
			vaccumIcon.GetComponent<TweenScale> ().to = new Vector2 (1, 1);
			vaccumIcon.GetComponent<TweenScale> ().duration = 0.03f;
			vaccumIcon.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.03f);
			Destroy (vaccumIcon.GetComponent<TweenScale> ());
			dropperIcon.AddComponent<TweenScale> ();
			dropperIcon.GetComponent<TweenScale> ().from = new Vector2 (0, 0);
			dropperIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
			dropperIcon.GetComponent<TweenScale> ().duration = 0.15f;
			dropperIcon.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.15f);
			Destroy (dropperIcon.GetComponent<TweenScale> ());
			yield return new WaitForSeconds (0.01f);
			dropperIcon.AddComponent<TweenScale> ();
			dropperIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
			dropperIcon.GetComponent<TweenScale> ().to = new Vector2 (1, 1);
			dropperIcon.GetComponent<TweenScale> ().duration = 0.03f;
			dropperIcon.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.03f);
			Destroy (dropperIcon.GetComponent<TweenScale> ());
		} else if (StaticVariables.gamePlayNo == 4 && !StaticVariables.buttonsAnimGp4) {
			StaticVariables.buttonsAnimGp4 = true;
			SyrupSpoonIconGp4.AddComponent<TweenScale> ();
			SyrupSpoonIconGp4.GetComponent<TweenScale> ().from = new Vector2 (0, 0);
			SyrupSpoonIconGp4.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
			SyrupSpoonIconGp4.GetComponent<TweenScale> ().duration = 0.15f;
			SyrupSpoonIconGp4.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.15f);
			Destroy (SyrupSpoonIconGp4.GetComponent<TweenScale> ());
			yield return new WaitForSeconds (0.01f);
			SyrupSpoonIconGp4.AddComponent<TweenScale> ();
			SyrupSpoonIconGp4.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
			SyrupSpoonIconGp4.GetComponent<TweenScale> ().to = new Vector2 (1, 1);
			SyrupSpoonIconGp4.GetComponent<TweenScale> ().duration = 0.03f;
			SyrupSpoonIconGp4.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.03f);
			Destroy (SyrupSpoonIconGp4.GetComponent<TweenScale> ());
		}
	}

	/// <summary>
	/// Removes a row of icons, mirroring ButtonsAnimations. Each icon grows from 1 to 1.2 over 0.15
	/// s and then shrinks from 1.2 to 0 over 0.03 s. For stages 1 to 3 it runs only while the
	/// stage's buttonsAnim flag is clear and sets it again, so callers clear the flag before
	/// starting it.
	/// </summary>
	IEnumerator ButtonsBackAnimations() {

			yield return new WaitForSeconds (0.5f);
			if (StaticVariables.gamePlayNo == 1 && !StaticVariables.buttonsAnimGp1) {
				StaticVariables.buttonsAnimGp1 = true;

				// With FirstGp1Tool1 set, the BpIcon, SthethIcon and ThermometerIcon row is
				// removed; otherwise the xray, injection and cotton row is removed. ChangeScene
				// clears FirstGp1Tool1 before starting this, so at the end of gameplay 1 the
				// second row is the one that shrinks away.
				if (StaticVariables.FirstGp1Tool1 == true) {
					BpIcon.AddComponent<TweenScale> ();
					BpIcon.GetComponent<TweenScale> ().from = new Vector2 (1, 1);
					BpIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
					BpIcon.GetComponent<TweenScale> ().duration = 0.15f;
					BpIcon.GetComponent<TweenScale> ().enabled = true;
					yield return new WaitForSeconds (0.15f);
					Destroy (BpIcon.GetComponent<TweenScale> ());
					yield return new WaitForSeconds (0.01f);
					BpIcon.AddComponent<TweenScale> ();
					BpIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f, 1.2f);
					BpIcon.GetComponent<TweenScale> ().to = new Vector2 (0, 0);
					BpIcon.GetComponent<TweenScale> ().duration = 0.03f;
					BpIcon.GetComponent<TweenScale> ().enabled = true;
					yield return new WaitForSeconds (0.03f);
					Destroy (BpIcon.GetComponent<TweenScale> ());
					SthethIcon.AddComponent<TweenScale> ();
					SthethIcon.GetComponent<TweenScale> ().from = new Vector2 (1, 1);
					SthethIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
					SthethIcon.GetComponent<TweenScale> ().duration = 0.15f;
					SthethIcon.GetComponent<TweenScale> ().enabled = true;
					yield return new WaitForSeconds (0.15f);
					Destroy (SthethIcon.GetComponent<TweenScale> ());
					yield return new WaitForSeconds (0.01f);
					SthethIcon.AddComponent<TweenScale> ();
					SthethIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
					SthethIcon.GetComponent<TweenScale> ().to = new Vector2 (0, 0);
					SthethIcon.GetComponent<TweenScale> ().duration = 0.03f;
					SthethIcon.GetComponent<TweenScale> ().enabled = true;
					yield return new WaitForSeconds (0.03f);
					Destroy (SthethIcon.GetComponent<TweenScale> ());
					ThermometerIcon.AddComponent<TweenScale> ();
					ThermometerIcon.GetComponent<TweenScale> ().from = new Vector2 (1, 1);
					ThermometerIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
					ThermometerIcon.GetComponent<TweenScale> ().duration = 0.15f;
					ThermometerIcon.GetComponent<TweenScale> ().enabled = true;
					yield return new WaitForSeconds (0.15f);
					Destroy (ThermometerIcon.GetComponent<TweenScale> ());
					yield return new WaitForSeconds (0.01f);
					ThermometerIcon.AddComponent<TweenScale> ();
					ThermometerIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
					ThermometerIcon.GetComponent<TweenScale> ().to = new Vector2 (0, 0);
					ThermometerIcon.GetComponent<TweenScale> ().duration = 0.03f;
					ThermometerIcon.GetComponent<TweenScale> ().enabled = true;
					yield return new WaitForSeconds (0.03f);
					Destroy (ThermometerIcon.GetComponent<TweenScale> ());
				} else {
					xrayIcon.AddComponent<TweenScale> ();
					xrayIcon.GetComponent<TweenScale> ().from = new Vector2 (1, 1);
					xrayIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
					xrayIcon.GetComponent<TweenScale> ().duration = 0.15f;
					xrayIcon.GetComponent<TweenScale> ().enabled = true;
					yield return new WaitForSeconds (0.15f);
					Destroy (xrayIcon.GetComponent<TweenScale> ());
					yield return new WaitForSeconds (0.01f);
					xrayIcon.AddComponent<TweenScale> ();
					xrayIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
					xrayIcon.GetComponent<TweenScale> ().to = new Vector2 (0, 0);
					xrayIcon.GetComponent<TweenScale> ().duration = 0.03f;
					xrayIcon.GetComponent<TweenScale> ().enabled = true;
					yield return new WaitForSeconds (0.03f);
					Destroy (xrayIcon.GetComponent<TweenScale> ());
					injectionGp1Icon.AddComponent<TweenScale> ();
					injectionGp1Icon.GetComponent<TweenScale> ().from = new Vector2 (1, 1);
					injectionGp1Icon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
					injectionGp1Icon.GetComponent<TweenScale> ().duration = 0.15f;
					injectionGp1Icon.GetComponent<TweenScale> ().enabled = true;
					yield return new WaitForSeconds (0.15f);
					Destroy (injectionGp1Icon.GetComponent<TweenScale> ());
					yield return new WaitForSeconds (0.01f);
					injectionGp1Icon.AddComponent<TweenScale> ();
					injectionGp1Icon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
					injectionGp1Icon.GetComponent<TweenScale> ().to = new Vector2 (0, 0);
					injectionGp1Icon.GetComponent<TweenScale> ().duration = 0.03f;
					injectionGp1Icon.GetComponent<TweenScale> ().enabled = true;
					yield return new WaitForSeconds (0.03f);
					Destroy (injectionGp1Icon.GetComponent<TweenScale> ());
					cottonGp1Icon.AddComponent<TweenScale> ();
					cottonGp1Icon.GetComponent<TweenScale> ().from = new Vector2 (1, 1);
					cottonGp1Icon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
					cottonGp1Icon.GetComponent<TweenScale> ().duration = 0.15f;
					cottonGp1Icon.GetComponent<TweenScale> ().enabled = true;
					yield return new WaitForSeconds (0.15f);
					Destroy (cottonGp1Icon.GetComponent<TweenScale> ());
					yield return new WaitForSeconds (0.01f);
					cottonGp1Icon.AddComponent<TweenScale> ();
					cottonGp1Icon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
					cottonGp1Icon.GetComponent<TweenScale> ().to = new Vector2 (0, 0);
					cottonGp1Icon.GetComponent<TweenScale> ().duration = 0.03f;
					cottonGp1Icon.GetComponent<TweenScale> ().enabled = true;
					yield return new WaitForSeconds (0.03f);
					Destroy (cottonGp1Icon.GetComponent<TweenScale> ());
				}

			} else if (StaticVariables.gamePlayNo == 2 && !StaticVariables.buttonsAnimGp2) {
				StaticVariables.buttonsAnimGp2 = true;
				injectionGp2Icon.AddComponent<TweenScale> ();
				injectionGp2Icon.GetComponent<TweenScale> ().from = new Vector2 (1, 1);
				injectionGp2Icon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
				injectionGp2Icon.GetComponent<TweenScale> ().duration = 0.15f;
				injectionGp2Icon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.15f);
				Destroy (injectionGp2Icon.GetComponent<TweenScale> ());
				yield return new WaitForSeconds (0.01f);
				injectionGp2Icon.AddComponent<TweenScale> ();
				injectionGp2Icon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
				injectionGp2Icon.GetComponent<TweenScale> ().to = new Vector2 (0, 0);
				injectionGp2Icon.GetComponent<TweenScale> ().duration = 0.03f;
				injectionGp2Icon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.03f);
				Destroy (injectionGp2Icon.GetComponent<TweenScale> ());
				cottonGp2Icon.AddComponent<TweenScale> ();
				cottonGp2Icon.GetComponent<TweenScale> ().from = new Vector2 (1,1);
				cottonGp2Icon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
				cottonGp2Icon.GetComponent<TweenScale> ().duration = 0.15f;
				cottonGp2Icon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.15f);
				Destroy (cottonGp2Icon.GetComponent<TweenScale> ());
				yield return new WaitForSeconds (0.01f);
				cottonGp2Icon.AddComponent<TweenScale> ();
				cottonGp2Icon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
				cottonGp2Icon.GetComponent<TweenScale> ().to = new Vector2 (0, 0);
				cottonGp2Icon.GetComponent<TweenScale> ().duration = 0.03f;
				cottonGp2Icon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.03f);
				Destroy (cottonGp2Icon.GetComponent<TweenScale> ());
				knifeIcon.AddComponent<TweenScale> ();
				knifeIcon.GetComponent<TweenScale> ().from = new Vector2 (1,1);
				knifeIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
				knifeIcon.GetComponent<TweenScale> ().duration = 0.15f;
				knifeIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.15f);
				Destroy (knifeIcon.GetComponent<TweenScale> ());
				yield return new WaitForSeconds (0.01f);
				knifeIcon.AddComponent<TweenScale> ();
				knifeIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
				knifeIcon.GetComponent<TweenScale> ().to = new Vector2 (0, 0);
				knifeIcon.GetComponent<TweenScale> ().duration = 0.03f;
				knifeIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.03f);
				Destroy (knifeIcon.GetComponent<TweenScale> ());
				cameraIcon.AddComponent<TweenScale> ();
				cameraIcon.GetComponent<TweenScale> ().from = new Vector2 (1,1);
				cameraIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
				cameraIcon.GetComponent<TweenScale> ().duration = 0.15f;
				cameraIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.15f);
				Destroy (cameraIcon.GetComponent<TweenScale> ());
				yield return new WaitForSeconds (0.01f);
				cameraIcon.AddComponent<TweenScale> ();
				cameraIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
				cameraIcon.GetComponent<TweenScale> ().to = new Vector2 (0, 0);
				cameraIcon.GetComponent<TweenScale> ().duration = 0.03f;
				cameraIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.03f);
				Destroy (cameraIcon.GetComponent<TweenScale> ());
			} else if (StaticVariables.gamePlayNo == 3 && !StaticVariables.buttonsAnimGp3) {
				StaticVariables.buttonsAnimGp3 = true;
			laserIcon.AddComponent<TweenScale> ();
				laserIcon.GetComponent<TweenScale> ().from = new Vector2 (1, 1);
				laserIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
				laserIcon.GetComponent<TweenScale> ().duration = 0.15f;
				laserIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.15f);
				Destroy (laserIcon.GetComponent<TweenScale> ());
				yield return new WaitForSeconds (0.01f);
				laserIcon.AddComponent<TweenScale> ();
				laserIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
				laserIcon.GetComponent<TweenScale> ().to = new Vector2 (0, 0);
				laserIcon.GetComponent<TweenScale> ().duration = 0.03f;
				laserIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.03f);
				Destroy (laserIcon.GetComponent<TweenScale> ());
				vaccumIcon.AddComponent<TweenScale> ();
				vaccumIcon.GetComponent<TweenScale> ().from = new Vector2 (1, 1);
				vaccumIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
				vaccumIcon.GetComponent<TweenScale> ().duration = 0.15f;
				vaccumIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.15f);
				Destroy (vaccumIcon.GetComponent<TweenScale> ());
				yield return new WaitForSeconds (0.01f);
				vaccumIcon.AddComponent<TweenScale> ();
				vaccumIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
				vaccumIcon.GetComponent<TweenScale> ().to = new Vector2 (0, 0);
				vaccumIcon.GetComponent<TweenScale> ().duration = 0.03f;
				vaccumIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.03f);
				Destroy (vaccumIcon.GetComponent<TweenScale> ());
				dropperIcon.AddComponent<TweenScale> ();
				dropperIcon.GetComponent<TweenScale> ().from = new Vector2 (1, 1);
				dropperIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
				dropperIcon.GetComponent<TweenScale> ().duration = 0.15f;
				dropperIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.15f);
				Destroy (dropperIcon.GetComponent<TweenScale> ());
				yield return new WaitForSeconds (0.01f);
				dropperIcon.AddComponent<TweenScale> ();
				dropperIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
				dropperIcon.GetComponent<TweenScale> ().to = new Vector2 (0, 0);
				dropperIcon.GetComponent<TweenScale> ().duration = 0.03f;
				dropperIcon.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.03f);
				Destroy (dropperIcon.GetComponent<TweenScale> ());
			}else if (StaticVariables.gamePlayNo == 4) {
				StaticVariables.buttonsAnimGp4 = true;
				SyrupSpoonIconGp4.AddComponent<TweenScale> ();
				SyrupSpoonIconGp4.GetComponent<TweenScale> ().from = new Vector2 (1, 1);
				SyrupSpoonIconGp4.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
				SyrupSpoonIconGp4.GetComponent<TweenScale> ().duration = 0.15f;
				SyrupSpoonIconGp4.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.15f);
				Destroy (SyrupSpoonIconGp4.GetComponent<TweenScale> ());
				yield return new WaitForSeconds (0.01f);
				SyrupSpoonIconGp4.AddComponent<TweenScale> ();
				SyrupSpoonIconGp4.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
				SyrupSpoonIconGp4.GetComponent<TweenScale> ().to = new Vector2 (0, 0);
				SyrupSpoonIconGp4.GetComponent<TweenScale> ().duration = 0.03f;
				SyrupSpoonIconGp4.GetComponent<TweenScale> ().enabled = true;
				yield return new WaitForSeconds (0.03f);
				Destroy (SyrupSpoonIconGp4.GetComponent<TweenScale> ());
			}

	}

	/// <summary>
	/// Each instance reacts only when its own object name and the entering object's name form a
	/// known pair for the current stage. Any other pair falls through every branch and does
	/// nothing. Most branches lock the used tool's icon with the NotMove tag before doing anything
	/// else.
	/// </summary>
	void OnTriggerEnter2D(Collider2D collisionObject)
	{
		if (StaticVariables.gamePlayNo == 1) {
			if (this.gameObject.name == "BpCollider") {
				// The cuff is snapped to a fixed anchored position for the character layout, for
				// example x -8 for characters 1 and 2 and x 15 for the others.
				if (collisionObject.name == "movingBpTool") {
					MSState.audioClipSound (1, 0);
					GameObject.Find ("BpIcon").tag = "NotMove";
					if (StaticVariables.CharacterSelect <= 2) {
						collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-8, -107);
					} else {
						collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (15, -107);
					}
					GameObject.Find ("BPText").GetComponent<Text> ().enabled = true;
					// Calls bpTextAnimation every 0.1 s, starting after 0.1 s. It cancels itself
					// once the reading reaches 120.
					InvokeRepeating ("bpTextAnimation", 0.1f, 0.1f);
					// The arrow hint is hidden and re-aimed for the next step: rotated 90 degrees
					// and given a 20-unit sway along y -61 for its position tween.
					GameObject.Find ("ArrowHint").GetComponent<Image>().enabled = false;
					GameObject.Find ("ArrowHint").transform.localRotation = Quaternion.Euler(0,0,90);
					GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(0,-61,0) ;
					GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(20,-61,0) ;
				}

			} else if (this.gameObject.name == "SthethCollider") {
				// The stethoscope is placed on the chest for the layout. The machine panel slides
				// in and SthethAnimation runs the readout before sending the tool back.
				if (collisionObject.name == "movingSthethTool") {
					MSState.audioClipSound (1, 0);
					GameObject.Find ("SthethIcon").tag = "NotMove";
					if (StaticVariables.CharacterSelect <= 2) {
						collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-8, -117);
					} else {
						collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2(-8,-152);
					}
					GameObject.Find ("SthethoscopeMachine").GetComponent<TweenPosition> ().enabled = true;
					StartCoroutine ("SthethAnimation", collisionObject.gameObject);
					GameObject.Find ("ArrowHint").GetComponent<Image>().enabled = false;
					GameObject.Find ("ArrowHint").transform.localRotation = Quaternion.Euler(0,0,90);
					// Moves the arrow hint's sway to y 106, between x -80 and -50, for the
					// following tool.
					GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(-80,106,0) ;
					GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(-50,106,0) ;
				}

			} else if (this.gameObject.name == "ThermCollider") {
				// The thermometer swaps its own image for its first child's image once in place.
				// The background and bar tweens start now, and scaleTemperatureBar continues the
				// reading after 4 s.
				if (collisionObject.name == "movingThermometer") {
					MSState.audioClipSound (2, 1);
					GameObject.Find ("ThermometerIcon").tag = "NotMove";
					collisionObject.GetComponent<Image> ().enabled = false;
					collisionObject.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					if (StaticVariables.CharacterSelect <= 2) {
						collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (61, 91);
					} else {
						collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (62,77);
					}
					GameObject.Find ("ArrowHint").GetComponent<Image>().enabled = false;
					GameObject.Find ("thermometerBack").GetComponent<TweenPosition> ().enabled = true;
					GameObject.Find ("thermometerBar").GetComponent<TweenScale> ().enabled = true;
					StartCoroutine ("scaleTemperatureBar");
				}
			} else if (this.gameObject.name == "XrayCollider1") {
				// Each of the four xray colliders removes its own BoxCollider2D on first contact,
				// so it counts only once. The contact that brings XrayCollideCount to 4, whichever
				// collider it hits, ends the scan. With the count starting at 0, sweeping the xray
				// over all four spots ends the step.
				if (collisionObject.name == "movingXray") {
					Destroy (gameObject.GetComponent<BoxCollider2D> ());
					StaticVariables.XrayCollideCount += 1;
					if (StaticVariables.XrayCollideCount == 4) {
						GameObject.Find ("xrayIcon").tag = "NotMove";
						// iTween moves in local coordinates, here after a 1 s delay and over 0.5
						// s. MoveBackMovingObject's 0.9 s and 0.3 s waits then finish the step
						// while the display panel slides back out.
						iTween.MoveTo (GameObject.Find ("movingXray"), iTween.Hash ("position", new Vector3 (-210, -527, 0), "delay", 1f, "time", .5, "islocal", true));
						GameObject.Find ("XrayDisplay").GetComponent<TweenPosition> ().PlayReverse ();
						StartCoroutine ("MoveBackMovingObject", GameObject.Find ("movingXray"));
					}
				}
			} else if (this.gameObject.name == "XrayCollider2") {
				// Same counting rule as XrayCollider1.
				if (collisionObject.name == "movingXray") {
					Destroy (gameObject.GetComponent<BoxCollider2D> ());
					StaticVariables.XrayCollideCount += 1;
					if (StaticVariables.XrayCollideCount == 4) {
						GameObject.Find ("xrayIcon").tag = "NotMove";
						iTween.MoveTo (GameObject.Find ("movingXray"), iTween.Hash ("position", new Vector3 (-210, -527, 0), "delay", 1f, "time", .5, "islocal", true));
						GameObject.Find ("XrayDisplay").GetComponent<TweenPosition> ().PlayReverse ();
						StartCoroutine ("MoveBackMovingObject", GameObject.Find ("movingXray"));
					}
				}
			} else if (this.gameObject.name == "XrayCollider3") {
				// Same counting rule as XrayCollider1.
				if (collisionObject.name == "movingXray") {
					Destroy (gameObject.GetComponent<BoxCollider2D> ());
					StaticVariables.XrayCollideCount += 1;
					if (StaticVariables.XrayCollideCount == 4) {
						GameObject.Find ("xrayIcon").tag = "NotMove";
						iTween.MoveTo (GameObject.Find ("movingXray"), iTween.Hash ("position", new Vector3 (-210, -527, 0), "delay", 1f, "time", .5, "islocal", true));
						GameObject.Find ("XrayDisplay").GetComponent<TweenPosition> ().PlayReverse ();
						StartCoroutine ("MoveBackMovingObject", GameObject.Find ("movingXray"));
					}
				}
			} else if (this.gameObject.name == "XrayCollider4") {
				// Same counting rule as XrayCollider1.
				if (collisionObject.name == "movingXray") {
					Destroy (gameObject.GetComponent<BoxCollider2D> ());
					StaticVariables.XrayCollideCount += 1;
					if (StaticVariables.XrayCollideCount == 4) {
						GameObject.Find ("xrayIcon").tag = "NotMove";
						iTween.MoveTo (GameObject.Find ("movingXray"), iTween.Hash ("position", new Vector3 (-210, -527, 0), "delay", 1f, "time", .5, "islocal", true));
						GameObject.Find ("XrayDisplay").GetComponent<TweenPosition> ().PlayReverse ();
						StartCoroutine ("MoveBackMovingObject", GameObject.Find ("movingXray"));
					}
				}
			} else if (this.gameObject.name == "character") {
				// The injection is locked as soon as it touches the character. movingInjectionBool
				// makes the insert animation play only once, even if the injection enters again.
				if (collisionObject.name == "movingInjection2") {
					GameObject.Find ("injectionIcon").tag = "NotMove";
					collisionObject.tag = "NotMove";
					GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
					if (StaticVariables.movingInjectionBool == false) {
						StaticVariables.movingInjectionBool = true;
						StaticVariables.sadAnimationBool = true;
						// The injection is set at the end point and tweened from (-37,-214) to
						// (-72,-80) while it rotates to -329 degrees, both over 0.5 s.
						// InjectionAnimationDestroy removes the two tweens 0.8 s later, after they
						// have finished.
						movingInjectionGp1.transform.localPosition = new Vector2 (-72, -80);
						movingInjectionGp1.gameObject.AddComponent<TweenRotation> ();
						movingInjectionGp1.GetComponent<TweenRotation> ().from = new Vector3 (0, 0, 0);
						movingInjectionGp1.GetComponent<TweenRotation> ().to = new Vector3 (0, 0, -329);
						movingInjectionGp1.GetComponent<TweenRotation> ().duration = 0.5f;
						movingInjectionGp1.GetComponent<TweenRotation> ().enabled = true;

						movingInjectionGp1.gameObject.AddComponent<TweenPosition> ();
						movingInjectionGp1.GetComponent<TweenPosition> ().from = new Vector3 (-37, -214, 0);
						movingInjectionGp1.GetComponent<TweenPosition> ().to = new Vector3 (-72, -80, 0);
						movingInjectionGp1.GetComponent<TweenPosition> ().duration = 0.5f;
						movingInjectionGp1.GetComponent<TweenPosition> ().enabled = true;
						StaticVariables.injHandleBool = true;
						StartCoroutine ("InjectionAnimationDestroy", movingInjectionGp1.gameObject);
					}
				}

				// Only a cotton that has been dipped counts here, because CottonDipAnimatin sets
				// isBlueCotton. Each entry raises the cream opacity by 0.05 and shows it
				// instantly, so from 0 it takes about twenty entries to reach full opacity.
				if (collisionObject.name == "movingCotton" && StaticVariables.isBlueCotton == true) {
					StaticVariables.cottonLiqOpacity += 0.05f;
					cottonCreamGp1.GetComponent<Image> ().CrossFadeAlpha (StaticVariables.cottonLiqOpacity, 0.0f, true);
					// The rubbing sound is started only when it is not already playing, so
					// repeated entries don't restart it from the beginning.
					if (GameObject.Find ("CottonRubbing").GetComponent<AudioSource> ().isPlaying == false) {
						GameObject.Find ("CottonRubbing").GetComponent<AudioSource> ().Play ();
					}
					StaticVariables.smileAnimationBool = true;
					// At full opacity the cotton and its icon are locked, the cotton is sent back
					// to (210,-521) over 1 s, and the cream fades out over 8 s.
					// MoveBackMovingObject then ends gameplay 1 through ChangeScene.
					if (StaticVariables.cottonLiqOpacity >= 1) {
						GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
						GameObject.Find ("cottonIcon").tag = "NotMove";
						collisionObject.tag = "NotMove";
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (210, -521, 0), "time", 1, "islocal", true));
						StartCoroutine ("MoveBackMovingObject", collisionObject.gameObject);
						cottonCreamGp1.GetComponent<Image> ().CrossFadeAlpha (0, 8f, true);
					}

				}
			} else if (this.gameObject.name == "cottonBowlOuter") {
				// Drops the cotton into the bowl. It is reparented under cottonBowlGp1 as the
				// first child, so it draws behind the bowl's other children, placed at (10,109),
				// and CottonDipAnimatin dips it.
				if (collisionObject.name == "movingCotton") {
					cottonGp1Icon.tag = "NotMove";
					collisionObject.tag = "NotMove";
					collisionObject.transform.SetParent (GameObject.Find ("cottonBowlGp1").transform);
					GameObject.Find ("Hint").GetComponent<Image>().enabled = true;
					collisionObject.transform.SetSiblingIndex(0);
					collisionObject.transform.localPosition = new Vector2 (10, 109);
					StartCoroutine("CottonDipAnimatin",collisionObject.gameObject);
				}
			} 
		} else if (StaticVariables.gamePlayNo == 2) {
			// Right cut of the first surgery. Injections here use movingInjectionBool2Gp2, while
			// the left cut uses movingInjectionBoolGp2, so each cut can take one injection.
			if (this.gameObject.name == "cut3") {
				if (collisionObject.name == "movingInjection2") {
					GameObject.Find ("injectionIconGp2").tag = "NotMove";
					collisionObject.tag = "NotMove";
					GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
					if (StaticVariables.movingInjectionBool2Gp2 == false) {
						StaticVariables.movingInjectionBool2Gp2 = true;
						StaticVariables.sadAnimationBool = true;
						// The insert tween depends on the layout. For characters 1 and 2 it slides
						// from (170,4) to (142,4); for the others from (174,-123) to (151,-105).
						// The right cut rotates to -334.7 degrees, the left cut to +334.7.
						if (StaticVariables.CharacterSelect <= 2) {
							movingInjectionGp2.transform.localPosition = new Vector2 (170, 20);
							movingInjectionGp2.gameObject.AddComponent<TweenRotation> ();
							movingInjectionGp2.GetComponent<TweenRotation> ().from = new Vector3 (0, 0, 0);
							movingInjectionGp2.GetComponent<TweenRotation> ().to = new Vector3 (0, 0, -334.7f);
							movingInjectionGp2.GetComponent<TweenRotation> ().duration = 0.5f;
							movingInjectionGp2.GetComponent<TweenRotation> ().enabled = true;

							movingInjectionGp2.gameObject.AddComponent<TweenPosition> ();
							movingInjectionGp2.GetComponent<TweenPosition> ().from = new Vector3 (170, 4, 0);
							movingInjectionGp2.GetComponent<TweenPosition> ().to = new Vector3 (142, 4, 0);
							movingInjectionGp2.GetComponent<TweenPosition> ().duration = 0.5f;
							movingInjectionGp2.GetComponent<TweenPosition> ().enabled = true;
						} else {
							movingInjectionGp2.transform.localPosition = new Vector2 (174, -120);
							movingInjectionGp2.gameObject.AddComponent<TweenRotation> ();
							movingInjectionGp2.GetComponent<TweenRotation> ().from = new Vector3 (0, 0, 0);
							movingInjectionGp2.GetComponent<TweenRotation> ().to = new Vector3 (0, 0, -334.7f);
							movingInjectionGp2.GetComponent<TweenRotation> ().duration = 0.5f;
							movingInjectionGp2.GetComponent<TweenRotation> ().enabled = true;

							movingInjectionGp2.gameObject.AddComponent<TweenPosition> ();
							movingInjectionGp2.GetComponent<TweenPosition> ().from = new Vector3 (174, -123, 0);
							movingInjectionGp2.GetComponent<TweenPosition> ().to = new Vector3 (151, -105, 0);
							movingInjectionGp2.GetComponent<TweenPosition> ().duration = 0.5f;
							movingInjectionGp2.GetComponent<TweenPosition> ().enabled = true;
						}

						// injHandleBoolGp2 is raised in StaticVariables, and the insert tweens are
						// removed 0.8 s later by InjectionAnimationDestroy.
						StaticVariables.injHandleBoolGp2 = true;
						StartCoroutine ("InjectionAnimationDestroy", movingInjectionGp2.gameObject);
					}
				}

				// Same rubbing rule as gameplay 1, using the gameplay 2 counter and cream layer.
				// This branch also resets cottonLiqOpacityGp2 to 0 once the cotton is sent back to
				// (-74,-523).
				if (collisionObject.name == "movingCottonGp2" && StaticVariables.isBlueCottonGp2 == true) {
					StaticVariables.cottonLiqOpacityGp2 += 0.05f;
					cottonCreamGp2.GetComponent<Image> ().CrossFadeAlpha (StaticVariables.cottonLiqOpacityGp2, 0.0f, true);
					if (GameObject.Find ("CottonRubbing").GetComponent<AudioSource> ().isPlaying == false) {
						GameObject.Find ("CottonRubbing").GetComponent<AudioSource> ().Play ();
					}
					StaticVariables.smileAnimationBool = true;
					if (StaticVariables.cottonLiqOpacityGp2 >= 1) {
						GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
						GameObject.Find ("cottonIconGp2").tag = "NotMove";
						collisionObject.tag = "NotMove";
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-74, -523, 0), "time", 1, "islocal", true));
						StartCoroutine ("MoveBackMovingObject", collisionObject.gameObject);
						StaticVariables.cottonLiqOpacityGp2 = 0;
						cottonCreamGp2.GetComponent<Image> ().CrossFadeAlpha (0, 8f, true);
					}

				} else if (collisionObject.name == "movingKnifeGp2") {
					knifeIcon.tag = "NotMove";
					GameObject.Find ("CircleHint").GetComponent<Image>().enabled = false;
					if (StaticVariables.CharacterSelect <= 2) {
						collisionObject.transform.localPosition = new Vector2 (172, 40);
						collisionObject.transform.localRotation = Quaternion.Euler (0, 0, 340);
					} else {
						collisionObject.transform.localRotation = Quaternion.Euler (0, 0, 340);
						collisionObject.transform.localPosition = new Vector2 (172, -76);
					}
					collisionObject.GetComponent<BoxCollider2D> ().enabled = false;
					collisionObject.GetComponent<RectTransform>().pivot = new Vector2 (0.17f,0.95f);
					StaticVariables.knifeCollideWithCut = true;
				} else if (collisionObject.name == "movingCameraGp2") {
					cameraIcon.tag = "NotMove";
					GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
					if (StaticVariables.CharacterSelect <= 2) {
						collisionObject.transform.localPosition = new Vector2 (204, -221);
					} else {
						collisionObject.transform.localPosition = new Vector2 (219, -325);
					}
					StartCoroutine ("ChangeScene");
				} else if (collisionObject.name == "bandageIcon") {
					collisionObject.tag = "NotMove";
					collisionObject.GetComponent<BoxCollider2D>().enabled = false;
					GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
					StaticVariables.RightCutTreatDone = true;
					collisionObject.GetComponent<RectTransform> ().anchorMin = new Vector2 (.5f, .5f);
					collisionObject.GetComponent<RectTransform> ().anchorMax = new Vector2 (.5f, .5f);
					if (StaticVariables.CharacterSelect <= 2) {
						collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(173,41);
					} else {
						collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(173,-70) ;
					}
					// The added TweenRotation spins the bandage to -460.7 degrees over 0.5 s.
					// BandageAnimation takes over 0.8 s later, once the spin is done.
					collisionObject.gameObject.AddComponent<TweenRotation>();
					collisionObject.GetComponent<TweenRotation>().from = new Vector3(0,0,0) ;
					collisionObject.GetComponent<TweenRotation>().to = new Vector3(0,0,-460.7f);
					collisionObject.GetComponent<TweenRotation>().duration = 0.5f;
					StartCoroutine ("BandageAnimation",collisionObject.gameObject);
				}

			} else if (this.gameObject.name == "cut") {
				if (collisionObject.name == "movingInjection2") {
					GameObject.Find ("injectionIconGp2").tag = "NotMove";
					collisionObject.tag = "NotMove";
					GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
					if (StaticVariables.movingInjectionBoolGp2 == false) {
						StaticVariables.movingInjectionBoolGp2 = true;
						StaticVariables.sadAnimationBool = true;
						if (StaticVariables.CharacterSelect <= 2) {
							movingInjectionGp2.transform.localPosition = new Vector2 (-72, -80);
							movingInjectionGp2.gameObject.AddComponent<TweenRotation> ();
							movingInjectionGp2.GetComponent<TweenRotation> ().from = new Vector3 (0, 0, 0);
							movingInjectionGp2.GetComponent<TweenRotation> ().to = new Vector3 (0, 0, 334.7f);
							movingInjectionGp2.GetComponent<TweenRotation> ().duration = 0.5f;
							movingInjectionGp2.GetComponent<TweenRotation> ().enabled = true;

							movingInjectionGp2.gameObject.AddComponent<TweenPosition> ();
							// For characters 1 and 2 the injection slides from (-145,-123) up to
							// (-109,4). For the other layout it slides left from (-30,-105) to
							// (-110,-105).
							movingInjectionGp2.GetComponent<TweenPosition> ().from = new Vector3 (-145, -123, 0);
							movingInjectionGp2.GetComponent<TweenPosition> ().to = new Vector3 (-109, 4, 0);
							movingInjectionGp2.GetComponent<TweenPosition> ().duration = 0.5f;
							movingInjectionGp2.GetComponent<TweenPosition> ().enabled = true;
						} else {
							movingInjectionGp2.transform.localPosition = new Vector2 (-30, -105);
							movingInjectionGp2.gameObject.AddComponent<TweenRotation> ();
							movingInjectionGp2.GetComponent<TweenRotation> ().from = new Vector3 (0, 0, 0);
							movingInjectionGp2.GetComponent<TweenRotation> ().to = new Vector3 (0, 0, 334.7f);
							movingInjectionGp2.GetComponent<TweenRotation> ().duration = 0.5f;
							movingInjectionGp2.GetComponent<TweenRotation> ().enabled = true;

							movingInjectionGp2.gameObject.AddComponent<TweenPosition> ();
							movingInjectionGp2.GetComponent<TweenPosition> ().from = new Vector3 (-30, -105, 0);
							movingInjectionGp2.GetComponent<TweenPosition> ().to = new Vector3 (-110, -105, 0);
							movingInjectionGp2.GetComponent<TweenPosition> ().duration = 0.5f;
							movingInjectionGp2.GetComponent<TweenPosition> ().enabled = true;
						}
						StaticVariables.injHandleBoolGp2 = true;
						StartCoroutine ("InjectionAnimationDestroy", movingInjectionGp2.gameObject);
					}
				}

				// Unlike the cut3 and cut3b branches, this one clears bowlAnimationBoolGp2 and
				// leaves the counter at 1 or more when done. BandageAnimation resets the counter
				// to 0 before the second cut.
				if (collisionObject.name == "movingCottonGp2" && StaticVariables.isBlueCottonGp2 == true) {
					StaticVariables.cottonLiqOpacityGp2 += 0.05f;
					cottonCreamGp2.GetComponent<Image> ().CrossFadeAlpha (StaticVariables.cottonLiqOpacityGp2, 0.0f, true);
					if (GameObject.Find ("CottonRubbing").GetComponent<AudioSource> ().isPlaying == false) {
						GameObject.Find ("CottonRubbing").GetComponent<AudioSource> ().Play ();
					}
					StaticVariables.smileAnimationBool = true;
					if (StaticVariables.cottonLiqOpacityGp2 >= 1) {
						GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
						StaticVariables.bowlAnimationBoolGp2 = false;
						GameObject.Find ("cottonIconGp2").tag = "NotMove";
						collisionObject.tag = "NotMove";
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-74, -523, 0), "time", 1, "islocal", true));
						StartCoroutine ("MoveBackMovingObject", collisionObject.gameObject);
						cottonCreamGp2.GetComponent<Image> ().CrossFadeAlpha (0, 8f, true);
					}

				}else if (collisionObject.name == "movingKnifeGp2") {
					// Left-side knife placement uses 318.1 degrees for both layouts. Only the
					// position differs: (-136,40) for characters 1 and 2 and (-137,-87) for the
					// others.
					knifeIcon.tag = "NotMove";
					GameObject.Find ("CircleHint").GetComponent<Image>().enabled = false;
					if (StaticVariables.CharacterSelect <= 2) {
						collisionObject.transform.localPosition = new Vector2 (-136, 40);
					} else {
						collisionObject.transform.localPosition = new Vector2 (-137, -87);
					}
					collisionObject.transform.localRotation = Quaternion.Euler (0, 0, 318.1f);
					collisionObject.GetComponent<BoxCollider2D> ().enabled = false;
					collisionObject.GetComponent<RectTransform>().pivot = new Vector2 (0.17f,0.95f);
					StaticVariables.knifeCollideWithCut = true;
				} else if (collisionObject.name == "movingCameraGp2") {
					// Left-side camera spot: (-110,-221) for characters 1 and 2, (-119,-325) for
					// the others.
					cameraIcon.tag = "NotMove";
					GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
					if (StaticVariables.CharacterSelect <= 2) {
						collisionObject.transform.localPosition = new Vector2 (-110, -221);
					} else {
						collisionObject.transform.localPosition = new Vector2 (-119, -325);
					}
					StartCoroutine ("ChangeScene");
				} else if (collisionObject.name == "bandageIcon") {
					// Left-cut bandage, the same as the cut3 branch but marking LeftCutTreatDone
					// and using left-side positions.
					collisionObject.tag = "NotMove";
					GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
					collisionObject.GetComponent<BoxCollider2D>().enabled = false;
					StaticVariables.LeftCutTreatDone = true;
					collisionObject.GetComponent<RectTransform> ().anchorMin = new Vector2 (.5f, .5f);
					collisionObject.GetComponent<RectTransform> ().anchorMax = new Vector2 (.5f, .5f);
					if (StaticVariables.CharacterSelect <= 2) {
						collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-130,41);
					} else {
						collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-135,-123);
					}
					collisionObject.gameObject.AddComponent<TweenRotation>();
					collisionObject.GetComponent<TweenRotation>().from = new Vector3(0,0,0) ;
					collisionObject.GetComponent<TweenRotation>().to = new Vector3(0,0,-460.7f);
					collisionObject.GetComponent<TweenRotation>().duration = 0.5f;
					StartCoroutine ("BandageAnimation",collisionObject.gameObject);
				}
			} 
			// This is a separate if rather than else-if. Object names differ, so at most one of
			// the two chains matches for a given object.
			if (this.gameObject.name == "cut3b") {
				if (collisionObject.name == "movingInjection2") {
					GameObject.Find ("injectionIconGp2").tag = "NotMove";
					collisionObject.tag = "NotMove";
					// The guard is shared with cut3, so the right side takes one injection
					// whichever cut pair is active.
					if (StaticVariables.movingInjectionBool2Gp2 == false) {
						StaticVariables.movingInjectionBool2Gp2 = true;
						GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
						StaticVariables.sadAnimationBool = true;
						if (StaticVariables.CharacterSelect <= 2) {
							movingInjectionGp2.transform.localPosition = new Vector2 (207, -80);
							movingInjectionGp2.gameObject.AddComponent<TweenRotation> ();
							movingInjectionGp2.GetComponent<TweenRotation> ().from = new Vector3 (0, 0, 0);
							movingInjectionGp2.GetComponent<TweenRotation> ().to = new Vector3 (0, 0, -334.7f);
							movingInjectionGp2.GetComponent<TweenRotation> ().duration = 0.5f;
							movingInjectionGp2.GetComponent<TweenRotation> ().enabled = true;

							movingInjectionGp2.gameObject.AddComponent<TweenPosition> ();
							// Post-surgery right cut, characters 1 and 2: the injection starts at
							// (207,-80) and slides from (74,-123) to (84,4) while rotating to
							// -334.7 degrees.
							movingInjectionGp2.GetComponent<TweenPosition> ().from = new Vector3 (74, -123, 0);
							movingInjectionGp2.GetComponent<TweenPosition> ().to = new Vector3 (84, 4, 0);
							movingInjectionGp2.GetComponent<TweenPosition> ().duration = 0.5f;
							movingInjectionGp2.GetComponent<TweenPosition> ().enabled = true;
						} else {
							movingInjectionGp2.transform.localPosition = new Vector2 (174, -120);
							movingInjectionGp2.gameObject.AddComponent<TweenRotation> ();
							movingInjectionGp2.GetComponent<TweenRotation> ().from = new Vector3 (0, 0, 0);
							movingInjectionGp2.GetComponent<TweenRotation> ().to = new Vector3 (0, 0, -334.7f);
							movingInjectionGp2.GetComponent<TweenRotation> ().duration = 0.5f;
							movingInjectionGp2.GetComponent<TweenRotation> ().enabled = true;

							movingInjectionGp2.gameObject.AddComponent<TweenPosition> ();
							movingInjectionGp2.GetComponent<TweenPosition> ().from = new Vector3 (174, -123, 0);
							movingInjectionGp2.GetComponent<TweenPosition> ().to = new Vector3 (193, -105, 0);
							movingInjectionGp2.GetComponent<TweenPosition> ().duration = 0.5f;
							movingInjectionGp2.GetComponent<TweenPosition> ().enabled = true;
						}
						StaticVariables.injHandleBoolGp2 = true;
						StartCoroutine ("InjectionAnimationDestroy", movingInjectionGp2.gameObject);
					}
				}

				// Same rubbing rule and reset of cottonLiqOpacityGp2 as on cut3.
				if (collisionObject.name == "movingCottonGp2" && StaticVariables.isBlueCottonGp2 == true) {
					StaticVariables.cottonLiqOpacityGp2 += 0.05f;
					cottonCreamGp2.GetComponent<Image> ().CrossFadeAlpha (StaticVariables.cottonLiqOpacityGp2, 0.0f, true);
					if (GameObject.Find ("CottonRubbing").GetComponent<AudioSource> ().isPlaying == false) {
						GameObject.Find ("CottonRubbing").GetComponent<AudioSource> ().Play ();
					}
					StaticVariables.smileAnimationBool = true;
					if (StaticVariables.cottonLiqOpacityGp2 >= 1) {
						GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
						GameObject.Find ("cottonIconGp2").tag = "NotMove";
						collisionObject.tag = "NotMove";
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-74, -523, 0), "time", 1, "islocal", true));
						StartCoroutine ("MoveBackMovingObject", collisionObject.gameObject);
						StaticVariables.cottonLiqOpacityGp2 = 0;
						cottonCreamGp2.GetComponent<Image> ().CrossFadeAlpha (0, 8f, true);
					}

				} else if (collisionObject.name == "movingKnifeGp2") {
					// Knife on the post-surgery right cut: 340 degrees at (120,40) or (232,-76)
					// depending on the layout.
					knifeIcon.tag = "NotMove";
					GameObject.Find ("CircleHint").GetComponent<Image>().enabled = false;
					if (StaticVariables.CharacterSelect <= 2) {
						collisionObject.transform.localRotation = Quaternion.Euler (0, 0, 340);
						collisionObject.transform.localPosition = new Vector2 (120, 40);
					} else {
						collisionObject.transform.localRotation = Quaternion.Euler (0, 0, 340);
						collisionObject.transform.localPosition = new Vector2 (232, -76);
					}
					collisionObject.GetComponent<BoxCollider2D> ().enabled = false;
					collisionObject.GetComponent<RectTransform>().pivot = new Vector2 (0.17f,0.95f);
					StaticVariables.knifeCollideWithCut = true;
				} else if (collisionObject.name == "movingCameraGp2") {
					// Camera spot for cut3b: (184,-221) or (249,-325).
					cameraIcon.tag = "NotMove";
					GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
					if (StaticVariables.CharacterSelect <= 2) {
						collisionObject.transform.localPosition = new Vector2 (184, -221);
					} else {
						collisionObject.transform.localPosition = new Vector2 (249, -325);
					}
					StartCoroutine ("ChangeScene");
				} else if (collisionObject.name == "bandageIcon") {
					// Bandage on cut3b marks RightCutTreatDone and parks the icon at (114,41) or
					// (215,-70) before BandageAnimation runs.
					collisionObject.tag = "NotMove";
					GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
					collisionObject.GetComponent<BoxCollider2D>().enabled = false;
					StaticVariables.RightCutTreatDone = true;
					collisionObject.GetComponent<RectTransform> ().anchorMin = new Vector2 (.5f, .5f);
					collisionObject.GetComponent<RectTransform> ().anchorMax = new Vector2 (.5f, .5f);
					if (StaticVariables.CharacterSelect <= 2) {
						collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(114,41);
					} else {
						collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(215,-70) ;
					}
					collisionObject.gameObject.AddComponent<TweenRotation>();
					collisionObject.GetComponent<TweenRotation>().from = new Vector3(0,0,0) ;
					collisionObject.GetComponent<TweenRotation>().to = new Vector3(0,0,-460.7f);
					collisionObject.GetComponent<TweenRotation>().duration = 0.5f;
					StartCoroutine ("BandageAnimation",collisionObject.gameObject);
				}

			} else if (this.gameObject.name == "cutb") {
				if (collisionObject.name == "movingInjection2") {
					GameObject.Find ("injectionIconGp2").tag = "NotMove";
					collisionObject.tag = "NotMove";
					if (StaticVariables.movingInjectionBoolGp2 == false) {
						StaticVariables.movingInjectionBoolGp2 = true;
						GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
						StaticVariables.sadAnimationBool = true;
						if (StaticVariables.CharacterSelect <= 2) {
							movingInjectionGp2.transform.localPosition = new Vector2 (-30, -80);
							movingInjectionGp2.gameObject.AddComponent<TweenRotation> ();
							movingInjectionGp2.GetComponent<TweenRotation> ().from = new Vector3 (0, 0, 0);
							movingInjectionGp2.GetComponent<TweenRotation> ().to = new Vector3 (0, 0, 334.7f);
							movingInjectionGp2.GetComponent<TweenRotation> ().duration = 0.5f;
							movingInjectionGp2.GetComponent<TweenRotation> ().enabled = true;

							movingInjectionGp2.gameObject.AddComponent<TweenPosition> ();
							// Characters 1 and 2: the injection slides from (-30,-123) to (-10,4).
							// The other layout slides from (-30,-105) to (-151,-105).
							movingInjectionGp2.GetComponent<TweenPosition> ().from = new Vector3 (-30, -123, 0);
							movingInjectionGp2.GetComponent<TweenPosition> ().to = new Vector3 (-10, 4, 0);
							movingInjectionGp2.GetComponent<TweenPosition> ().duration = 0.5f;
							movingInjectionGp2.GetComponent<TweenPosition> ().enabled = true;
						} else {
							movingInjectionGp2.transform.localPosition = new Vector2 (-30, -105);
							movingInjectionGp2.gameObject.AddComponent<TweenRotation> ();
							movingInjectionGp2.GetComponent<TweenRotation> ().from = new Vector3 (0, 0, 0);
							movingInjectionGp2.GetComponent<TweenRotation> ().to = new Vector3 (0, 0, 334.7f);
							movingInjectionGp2.GetComponent<TweenRotation> ().duration = 0.5f;
							movingInjectionGp2.GetComponent<TweenRotation> ().enabled = true;

							movingInjectionGp2.gameObject.AddComponent<TweenPosition> ();
							movingInjectionGp2.GetComponent<TweenPosition> ().from = new Vector3 (-30, -105, 0);
							movingInjectionGp2.GetComponent<TweenPosition> ().to = new Vector3 (-151, -105, 0);
							movingInjectionGp2.GetComponent<TweenPosition> ().duration = 0.5f;
							movingInjectionGp2.GetComponent<TweenPosition> ().enabled = true;
						}

						StaticVariables.injHandleBoolGp2 = true;
						StartCoroutine ("InjectionAnimationDestroy", movingInjectionGp2.gameObject);
					}
				}

				// Same rubbing rule as on cut, also clearing bowlAnimationBoolGp2 on completion.
				if (collisionObject.name == "movingCottonGp2" && StaticVariables.isBlueCottonGp2 == true) {
					StaticVariables.cottonLiqOpacityGp2 += 0.05f;
					cottonCreamGp2.GetComponent<Image> ().CrossFadeAlpha (StaticVariables.cottonLiqOpacityGp2, 0.0f, true);
					if (GameObject.Find ("CottonRubbing").GetComponent<AudioSource> ().isPlaying == false) {
						GameObject.Find ("CottonRubbing").GetComponent<AudioSource> ().Play ();
					}
					StaticVariables.smileAnimationBool = true;
					if (StaticVariables.cottonLiqOpacityGp2 >= 1) {
						GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
						StaticVariables.bowlAnimationBoolGp2 = false;
						GameObject.Find ("cottonIconGp2").tag = "NotMove";
						collisionObject.tag = "NotMove";
						iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (-74, -523, 0), "time", 1, "islocal", true));
						StartCoroutine ("MoveBackMovingObject", collisionObject.gameObject);
						cottonCreamGp2.GetComponent<Image> ().CrossFadeAlpha (0, 8f, true);
					}

				} else if (collisionObject.name == "movingKnifeGp2") {
					// Knife on cutb: 318.1 degrees at (-42,40) or (-178,-87).
					knifeIcon.tag = "NotMove";
					GameObject.Find ("CircleHint").GetComponent<Image>().enabled = false;
					if (StaticVariables.CharacterSelect <= 2) {
						collisionObject.transform.localPosition = new Vector2 (-42, 40);
					} else {
						collisionObject.transform.localPosition = new Vector2 (-178, -87);
					}
					collisionObject.transform.localRotation = Quaternion.Euler (0, 0, 318.1f);
					collisionObject.GetComponent<BoxCollider2D> ().enabled = false;
					collisionObject.GetComponent<RectTransform>().pivot = new Vector2 (0.17f,0.95f);
					StaticVariables.knifeCollideWithCut = true;
				} else if (collisionObject.name == "movingCameraGp2") {
					// Camera spot for cutb: (-17,-221) or (-153,-325).
					cameraIcon.tag = "NotMove";
					GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
					if (StaticVariables.CharacterSelect <= 2) {
						collisionObject.transform.localPosition = new Vector2 (-17, -221);
					} else {
						collisionObject.transform.localPosition = new Vector2 (-153, -325);
					}
					StartCoroutine ("ChangeScene");
				} else if (collisionObject.name == "bandageIcon") {
					// Bandage on cutb marks LeftCutTreatDone and parks at (-54,41) or (-182,-123).
					collisionObject.tag = "NotMove";
					GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
					collisionObject.GetComponent<BoxCollider2D>().enabled = false;
					StaticVariables.LeftCutTreatDone = true;
					collisionObject.GetComponent<RectTransform> ().anchorMin = new Vector2 (.5f, .5f);
					collisionObject.GetComponent<RectTransform> ().anchorMax = new Vector2 (.5f, .5f);
					if (StaticVariables.CharacterSelect <= 2) {
						collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-54,41);
					} else {
						collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-182,-123) ;
					}
					collisionObject.gameObject.AddComponent<TweenRotation>();
					collisionObject.GetComponent<TweenRotation>().from = new Vector3(0,0,0) ;
					collisionObject.GetComponent<TweenRotation>().to = new Vector3(0,0,-460.7f);
					collisionObject.GetComponent<TweenRotation>().duration = 0.5f;
					StartCoroutine ("BandageAnimation",collisionObject.gameObject);
				}
			} else if (this.gameObject.name == "bowlOuterGp2") {
				// Gameplay 2 version of the bowl drop. It reparents the cotton under bowlGp2 at
				// (10,109), as the first child, and shows the hint before the dip.
				if (collisionObject.name == "movingCottonGp2") {
					GameObject.Find ("Hint").GetComponent<Image>().enabled = true;
					cottonGp2Icon.tag = "NotMove";
					collisionObject.tag = "NotMove";
					collisionObject.transform.SetParent (GameObject.Find ("bowlGp2").transform);
					collisionObject.transform.SetSiblingIndex(0);
					collisionObject.transform.localPosition = new Vector2 (10, 109);
					StartCoroutine("CottonDipAnimatin",collisionObject.gameObject);
				}
			} 

		} else if(StaticVariables.gamePlayNo == 3){
			// Each of the twelve small fat pieces works the same way on the vacuum's first
			// contact. It counts itself, plays a sound, and removes its idle TweenScale and its
			// collider so it is counted once. ScaleOutSmallfat then shrinks it away and checks
			// whether all twelve are gone.
			if (this.gameObject.name == "smallFat1") {
				if (collisionObject.name == "movingVaccum") {
					MSState.audioClipSound (6, 0);
					StaticVariables.smallFatCount += 1;
					Destroy (gameObject.GetComponent<TweenScale> ());
					Destroy (gameObject.GetComponent<BoxCollider2D> ());
					StartCoroutine ("ScaleOutSmallfat", gameObject);

				}
			} else if (this.gameObject.name == "smallFat2") {
				// Same as smallFat1.
				if (collisionObject.name == "movingVaccum") {
					StaticVariables.smallFatCount += 1;
					MSState.audioClipSound (6, 0);
					Destroy (gameObject.GetComponent<TweenScale> ());
					Destroy (gameObject.GetComponent<BoxCollider2D> ());
					StartCoroutine ("ScaleOutSmallfat", gameObject);

				}
			} else if (this.gameObject.name == "smallFat3") {
				// Same as smallFat1.
				if (collisionObject.name == "movingVaccum") {
					StaticVariables.smallFatCount += 1;
					MSState.audioClipSound (6, 0);
					Destroy (gameObject.GetComponent<TweenScale> ());
					Destroy (gameObject.GetComponent<BoxCollider2D> ());
					StartCoroutine ("ScaleOutSmallfat", gameObject);

				}
			} else if (this.gameObject.name == "smallFat4") {
				// Same as smallFat1.
				if (collisionObject.name == "movingVaccum") {
					StaticVariables.smallFatCount += 1;
					MSState.audioClipSound (6, 0);
					Destroy (gameObject.GetComponent<TweenScale> ());
					Destroy (gameObject.GetComponent<BoxCollider2D> ());
					StartCoroutine ("ScaleOutSmallfat", gameObject);

				}
			} else if (this.gameObject.name == "smallFat5") {
				// Same as smallFat1.
				if (collisionObject.name == "movingVaccum") {
					StaticVariables.smallFatCount += 1;
					MSState.audioClipSound (6, 0);
					Destroy (gameObject.GetComponent<TweenScale> ());
					Destroy (gameObject.GetComponent<BoxCollider2D> ());
					StartCoroutine ("ScaleOutSmallfat", gameObject);
				}
			} else if (this.gameObject.name == "smallFat6") {
				// Same as smallFat1.
				if (collisionObject.name == "movingVaccum") {
					StaticVariables.smallFatCount += 1;
					MSState.audioClipSound (6, 0);
					Destroy (gameObject.GetComponent<TweenScale> ());
					Destroy (gameObject.GetComponent<BoxCollider2D> ());
					StartCoroutine ("ScaleOutSmallfat", gameObject);
				}
			} else if (this.gameObject.name == "smallFat7") {
				// Same as smallFat1.
				if (collisionObject.name == "movingVaccum") {
					StaticVariables.smallFatCount += 1;
					MSState.audioClipSound (6, 0);
					Destroy (gameObject.GetComponent<TweenScale> ());
					Destroy (gameObject.GetComponent<BoxCollider2D> ());
					StartCoroutine ("ScaleOutSmallfat", gameObject);
				}
			} else if (this.gameObject.name == "smallFat8") {
				// Same as smallFat1.
				if (collisionObject.name == "movingVaccum") {
					StaticVariables.smallFatCount += 1;
					MSState.audioClipSound (6, 0);
					Destroy (gameObject.GetComponent<TweenScale> ());
					Destroy (gameObject.GetComponent<BoxCollider2D> ());
					StartCoroutine ("ScaleOutSmallfat", gameObject);
				}
			} else if (this.gameObject.name == "smallFat9") {
				// Same as smallFat1.
				if (collisionObject.name == "movingVaccum") {
					StaticVariables.smallFatCount += 1;
					MSState.audioClipSound (6, 0);
					Destroy (gameObject.GetComponent<TweenScale> ());
					Destroy (gameObject.GetComponent<BoxCollider2D> ());
					StartCoroutine ("ScaleOutSmallfat", gameObject);
				}
			} else if (this.gameObject.name == "smallFat10") {
				// Same as smallFat1.
				if (collisionObject.name == "movingVaccum") {
					StaticVariables.smallFatCount += 1;
					MSState.audioClipSound (6, 0);
					Destroy (gameObject.GetComponent<TweenScale> ());
					Destroy (gameObject.GetComponent<BoxCollider2D> ());
					StartCoroutine ("ScaleOutSmallfat", gameObject);
				}
			} else if (this.gameObject.name == "smallFat11") {
				// Same as smallFat1.
				if (collisionObject.name == "movingVaccum") {
					StaticVariables.smallFatCount += 1;
					MSState.audioClipSound (6, 0);
					Destroy (gameObject.GetComponent<TweenScale> ());
					Destroy (gameObject.GetComponent<BoxCollider2D> ());
					StartCoroutine ("ScaleOutSmallfat", gameObject);
				}
			} else if (this.gameObject.name == "smallFat12") {
				// Same as smallFat1.
				if (collisionObject.name == "movingVaccum") {
					StaticVariables.smallFatCount += 1;
					MSState.audioClipSound (6, 0);
					Destroy (gameObject.GetComponent<TweenScale> ());
					Destroy (gameObject.GetComponent<BoxCollider2D> ());
					StartCoroutine ("ScaleOutSmallfat", gameObject);
				}
			} else if (this.gameObject.name == "redDirt1") {
				// The dropper is parked at an offset of (-100,165) from this spot's local position
				// and its icon locked. This spot's flag is set, and dropperCollide lets
				// dropperPointerDown release drops. The spot's collider stays on until the first
				// drop lands.
				if (collisionObject.name == "movingDropper") {
					dropperIcon.tag = "NotMove";
					collisionObject.transform.localPosition = this.gameObject.transform.localPosition + new Vector3 (-100, 165, 0);
					StaticVariables.dropperCollide = true;
					StaticVariables.redDirt1 = true;
				}
			}else if (this.gameObject.name == "redDirt2") {
				// Same as redDirt1, marking redDirt2.
				if (collisionObject.name == "movingDropper") {
					dropperIcon.tag = "NotMove";
					collisionObject.transform.localPosition = this.gameObject.transform.localPosition + new Vector3 (-100, 165, 0);
					StaticVariables.dropperCollide = true;
					StaticVariables.redDirt2 = true;
				}
			}else if (this.gameObject.name == "redDirt3") {
				// Same as redDirt1, marking redDirt3.
				if (collisionObject.name == "movingDropper") {
					dropperIcon.tag = "NotMove";
					collisionObject.transform.localPosition = this.gameObject.transform.localPosition + new Vector3 (-100, 165, 0);
					StaticVariables.dropperCollide = true;
					StaticVariables.redDirt3 = true;
				}
			}
		} else if (StaticVariables.gamePlayNo == 4) {
			if(this.gameObject.name == "character") {
				// The spoon is snapped to (63,109) and its first child's scale tween played.
				// iTween then sends it back to (44,-502) after a 0.8 s delay over 1 s, while
				// MoveBackMovingObject runs the gameplay 4 ending.
				if (collisionObject.name == "movingSpoon") {
					GameObject.Find ("SyrupSpoonIcon").tag = "NotMove";
					StaticVariables.sadAnimationBool = true;
					collisionObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (63, 109);
					collisionObject.transform.GetChild (0).GetComponent<TweenScale> ().enabled = true;
					iTween.MoveTo (collisionObject.gameObject, iTween.Hash ("position", new Vector3 (44, -502, 0), "delay", 0.8f, "time", 1, "islocal", true));
					StartCoroutine ("MoveBackMovingObject", collisionObject.gameObject);
				}
			}
		}
	}

	/// <summary>
	/// Called every 0.1 s by InvokeRepeating from the cuff branch. Starting from 0, steps of 2 land
	/// exactly on 120, so the equality check stops it after 60 calls, about 6 seconds.
	/// </summary>
	public void bpTextAnimation() {
		BpValue += 2;
		GameObject.Find ("BPText").GetComponent<Text>().text = BpValue.ToString();
		if (BpValue == 120) {
			BpValue = 120;
			CancelInvoke ("bpTextAnimation");
			GameObject.Find ("BPText").GetComponent<Text>().text = BpValue.ToString();
			// Sends the cuff back after 1 s over 0.25 s. MoveBackMovingObject hides the reading
			// 0.3 s in and finishes the step 1.5 s in.
			iTween.MoveTo (GameObject.Find ("movingBpTool"), iTween.Hash ("position", new Vector3 (-202, -496, 0), "delay", 1f, "time", .25, "islocal", true));
			StartCoroutine ("MoveBackMovingObject", GameObject.Find ("movingBpTool"));
		}
	}

	/// <summary>
	/// Timeline from the start: at 0.5 s both repeats are scheduled with a further 0.5 s delay, so
	/// frames change from 1.0 s. The screen sprite toggles every 0.1 s and the heart sprite every
	/// 0.5 s until both stop at 3.5 s, about 25 and 5 changes. The machine slides back at 3.8 s and
	/// the tool returns at 4.1 s.
	/// </summary>
	IEnumerator SthethAnimation(GameObject gobject){
		yield return new WaitForSeconds (.5f);
		InvokeRepeating ("SthehAnimRepeat", .5f, .1f);
		InvokeRepeating ("HeartAnim", .5f, .5f);
		yield return new WaitForSeconds (3);
		CancelInvoke ("SthehAnimRepeat");
		CancelInvoke ("HeartAnim");
		yield return new WaitForSeconds (.3f);
		GameObject.Find ("SthethoscopeMachine").GetComponent<TweenPosition>().PlayReverse();
		yield return new WaitForSeconds (.3f);
		iTween.MoveTo (gobject, iTween.Hash ("position", new Vector3 (-30, -506, 0), "time", .25, "islocal", true));
		StartCoroutine ("MoveBackMovingObject", gobject.gameObject);
	}

	/// <summary>
	/// Loads one of two sprites from Resources by path on every call and sets it on the machine's
	/// second child, using sthethAnim1 to alternate.
	/// </summary>
	void SthehAnimRepeat() {
		if (sthethAnim1 == false) {
			GameObject.Find ("SthethoscopeMachine").transform.GetChild (1).GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay 1/first tool/stathescope-3");
			sthethAnim1= true;
		} else {
			GameObject.Find ("SthethoscopeMachine").transform.GetChild (1).GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay 1/first tool/stathescope-4");
			sthethAnim1 = false;
		}
	}

	/// <summary>
	/// Same alternation on the machine's third child with sthethAnim2, at the slower 0.5 s rate.
	/// </summary>
	void HeartAnim() {
		if (sthethAnim2 == false) {
			GameObject.Find ("SthethoscopeMachine").transform.GetChild (2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay 1/first tool/stathescope-6");
			sthethAnim2= true;
		} else {
			GameObject.Find ("SthethoscopeMachine").transform.GetChild (2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay 1/first tool/stathescope-7");
			sthethAnim2 = false;
		}
	}

	/// <summary>
	/// Waits 4 s for the bar tween started on contact, then reuses that same TweenScale component
	/// twice. First the bar moves from 0.7 to 0.65 of its height, then from 0.6 to 0.7, each over
	/// 0.2 s. The thermometer background slides back at about 4.6 s and the tool returns at about
	/// 5.1 s.
	/// </summary>
	IEnumerator scaleTemperatureBar(){
		yield return new WaitForSeconds (4);
		GameObject.Find ("thermometerBar").GetComponent<TweenScale>().from = new Vector2(1,0.7f);
		GameObject.Find ("thermometerBar").GetComponent<TweenScale>().to = new Vector2(1,0.65f);
		GameObject.Find ("thermometerBar").GetComponent<TweenScale>().duration = 0.2f;
		GameObject.Find ("thermometerBar").GetComponent<TweenScale>().delay = 0;
		GameObject.Find ("thermometerBar").GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("thermometerBar").GetComponent<TweenScale>().from = new Vector2(1,0.6f);
		GameObject.Find ("thermometerBar").GetComponent<TweenScale>().to = new Vector2(1,0.7f);
		GameObject.Find ("thermometerBar").GetComponent<TweenScale>().duration = 0.2f;
		GameObject.Find ("thermometerBar").GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("thermometerBack").GetComponent<TweenPosition>().PlayReverse();
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo (GameObject.Find ("movingThermometer"), iTween.Hash ("position", new Vector3 (200, -487, 0), "time", .25, "islocal", true));
		StartCoroutine ("MoveBackMovingObject", GameObject.Find ("movingThermometer"));
	}

	/// <summary>
	/// Unity calls this every physics step while a trigger overlap lasts, so the fat fades
	/// gradually while the laser is held on it. There is no stage check; only the collider names
	/// decide.
	/// </summary>
	void OnTriggerStay2D(Collider2D collisionObject)
	{
		if (this.gameObject.name == "fatCollider1") {
			if (collisionObject.name == "movingLaser") {
				if (GameObject.Find("LazerSound").GetComponent<AudioSource>().isPlaying ==false) {
					GameObject.Find("LazerSound").GetComponent<AudioSource>().Play();
				}
				// The laser is mirrored horizontally on this spot. fatCollider2 sets it back to
				// (1,1).
				collisionObject.transform.localScale = new Vector2 (-1, 1);
				// Starting from 1, losing 0.005 per physics step takes about 200 steps of contact
				// to reach 0. ChangeScene resets the value to 1 when gameplay 3 is entered.
				StaticVariables.fatOpacity1 -= .005f;
				// The opacity is applied to the parent's Image, the fat graphic, not to the
				// collider object this component sits on.
				this.gameObject.transform.parent.GetComponent<Image> ().CrossFadeAlpha (StaticVariables.fatOpacity1, 0, true);
				if (StaticVariables.fatOpacity1 <= 0) {
					StaticVariables.fatDone1 = true;
					// Removing the collider ends the overlap, so this spot stops receiving stay
					// calls and its opacity stops falling.
					Destroy (this.gameObject.GetComponent<BoxCollider2D>());
					GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (225, 67);
					GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				}
				// Either spot can be finished last. The spot that completes the pair locks the
				// laser, stops the sound and sends it to (-324,-588) over 1 s.
				if (StaticVariables.fatDone1 == true && StaticVariables.fatDone2 == true) {
					laserIcon.tag = "NotMove";
					GameObject.Find ("movingLaser").tag = "NotMove";
					GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
					GameObject.Find("LazerSound").GetComponent<AudioSource>().Stop();
					iTween.MoveTo (GameObject.Find ("movingLaser").gameObject, iTween.Hash ("position", new Vector3 (-324, -588, 0), "time", 1, "islocal", true));
					StartCoroutine ("MoveBackMovingObject", GameObject.Find ("movingLaser").gameObject);
				}
			}
		} else if (this.gameObject.name == "fatCollider2") {
			if (collisionObject.name == "movingLaser") {
				if (GameObject.Find("LazerSound").GetComponent<AudioSource>().isPlaying ==false) {
					GameObject.Find("LazerSound").GetComponent<AudioSource>().Play();
				}
				// The second spot uses the unmirrored scale and the same 0.005-per-step fade, with
				// its own opacity and done flag.
				collisionObject.transform.localScale = new Vector2 (1, 1);
				StaticVariables.fatOpacity2 -= .005f;
				this.gameObject.transform.parent.GetComponent<Image> ().CrossFadeAlpha (StaticVariables.fatOpacity2, 0, true);
				if (StaticVariables.fatOpacity2 <= 0) {
					StaticVariables.fatDone2 = true;
					Destroy (this.gameObject.GetComponent<BoxCollider2D>());
					GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-154, -326);
					GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();

				}
				if (StaticVariables.fatDone1 == true && StaticVariables.fatDone2 == true) {
					GameObject.Find ("Hint").GetComponent<Image>().enabled = false;
					GameObject.Find("LazerSound").GetComponent<AudioSource>().Stop();
					laserIcon.tag = "NotMove";
					GameObject.Find ("movingLaser").tag = "NotMove";
					iTween.MoveTo (GameObject.Find ("movingLaser").gameObject, iTween.Hash ("position", new Vector3 (-324, -588, 0), "time", 1, "islocal", true));
					StartCoroutine ("MoveBackMovingObject", GameObject.Find ("movingLaser").gameObject);
				}
			}
		}
	}

	/// <summary>
	/// Waits past the 0.5 s insert tweens and removes them. A later insert then adds fresh
	/// TweenPosition and TweenRotation components, which GetComponent finds instead of stale ones.
	/// </summary>
	IEnumerator InjectionAnimationDestroy(GameObject obj){
		yield return new WaitForSeconds (0.8f);
		Destroy (obj.GetComponent<TweenPosition> ());
		Destroy (obj.GetComponent<TweenRotation> ());
	}

	/// <summary>
	/// Runs after a tool has been sent home by iTween. Its first wait is about the length of that
	/// move. It then hides the dragged object, loads a new sprite for the tool's icon and shows it.
	/// In most steps it also unlocks the next tool by setting that icon's tag to Untagged. Which
	/// branch runs is chosen from the stage and the dragged object's name.
	/// </summary>
	IEnumerator MoveBackMovingObject(GameObject gobject) {
		if (StaticVariables.gamePlayNo == 1) {
			// The cotton is the last gameplay 1 step. The star particles play, and this
			// component's own object is tagged NotMove rather than the cotton. ChangeScene then
			// removes the icon row and fades out.
			if (gobject.name == "movingCotton") {
				yield return new WaitForSeconds (0.9f);
				GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-17, -171);
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("cottonIcon").GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay 1/cotton_button");
				GameObject.Find ("cottonIcon").GetComponent<Image>().enabled = true;
				gameObject.tag = "NotMove";
				StartCoroutine ("ChangeScene");
			} else if (gobject.name == "movingBpTool") {
				yield return new WaitForSeconds (0.3f);
				GameObject.Find ("BPText").GetComponent<Text>().enabled = false;
				yield return new WaitForSeconds (1.2f);
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("BpIcon").GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay 1/first tool/bp_button");
				GameObject.Find ("BpIcon").GetComponent<Image>().enabled = true;
				GameObject.Find ("SthethIcon").tag = "Untagged";

			}else if (gobject.name == "movingSthethTool") {
				yield return new WaitForSeconds (0.3f);
				GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (50, -86);
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				yield return new WaitForSeconds (0.2f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("SthethIcon").GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay 1/first tool/heartbeat_button");
				GameObject.Find ("SthethIcon").GetComponent<Image>().enabled = true;
				GameObject.Find ("ThermometerIcon").tag = "Untagged";

			}else if (gobject.name == "movingThermometer") {
				yield return new WaitForSeconds (0.3f);
				GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (3, 110);
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				yield return new WaitForSeconds (0.2f);
				gobject.GetComponent<Image> ().enabled = false;
				gobject.transform.GetChild (0).GetComponent<Image> ().enabled = false;
				GameObject.Find ("ThermometerIcon").GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay 1/first tool/temperature_button");
				GameObject.Find ("ThermometerIcon").GetComponent<Image>().enabled = true;
				yield return new WaitForSeconds (.5f);
				StaticVariables.buttonsAnimGp1 = false;
				StartCoroutine ("ButtonsBackAnimations");
				yield return new WaitForSeconds (.7f);
				StaticVariables.buttonsAnimGp1 = false;
				StartCoroutine ("ButtonsAnimations");
				GameObject.Find ("xrayIcon").tag = "Untagged";

			}else if (gobject.name == "movingXray") {
				yield return new WaitForSeconds (0.9f);
				GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (3, 110);
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				yield return new WaitForSeconds (0.3f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("xrayIcon").GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay 1/xray_button");
				GameObject.Find ("xrayIcon").GetComponent<Image>().enabled = true;
				GameObject.Find ("injectionIcon").tag = "Untagged";
			}
		} else if (StaticVariables.gamePlayNo == 2) {
			// After the gameplay 2 cotton the hint circle is shown again and knifeIconGp2
			// unlocked, so the knife is the next tool on the same cut.
			if (gobject.name == "movingCottonGp2") {
				yield return new WaitForSeconds (0.9f);
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("cottonIconGp2").GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay 2/cotton_button");
				GameObject.Find ("cottonIconGp2").GetComponent<Image>().enabled = true;
				GameObject.Find ("CircleHint").GetComponent<Image>().enabled = true;
				gameObject.tag = "NotMove";
				GameObject.Find("knifeIconGp2").tag = "Untagged";
			}
		} else if (StaticVariables.gamePlayNo == 3) {
			// Laser done: restore its icon and unlock vacuumIcon.
			if (gobject.name == "movingLaser") {
				yield return new WaitForSeconds (0.9f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("laserIcon").GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay 3/laser_button");
				GameObject.Find ("laserIcon").GetComponent<Image>().enabled = true;
				gameObject.tag = "NotMove";
				GameObject.Find("vaccumIcon").tag = "Untagged";
			}else if (gobject.name == "movingVaccum") {
				yield return new WaitForSeconds (0.9f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("vaccumIcon").GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay 3/vaccum_button");
				GameObject.Find ("vaccumIcon").GetComponent<Image>().enabled = true;
				gameObject.tag = "NotMove";
				GameObject.Find("dropperIcon").tag = "Untagged";
			}else if (gobject.name == "movingDropper") {
				yield return new WaitForSeconds (0.6f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("dropperIcon").GetComponent<Image>().sprite = Resources.Load<Sprite>("Gameplay 3/dropper_button");
				GameObject.Find ("dropperIcon").GetComponent<Image>().enabled = true;

				// All three spots at 0.2 or below end gameplay 3. Otherwise the else branch
				// unlocks the dropper icon so it can be dragged to the next spot.
				if (StaticVariables.redDirt1Alpha <= 0.2f && StaticVariables.redDirt2Alpha <=0.2f && StaticVariables.redDirt3Alpha <= 0.2f) {
					dropperIcon.tag = "NotMove";
					StaticVariables.buttonsAnimGp3 = false;
					yield return new WaitForSeconds (.5f);
					StartCoroutine ("ButtonsBackAnimations");
					GameObject.Find ("Hint").GetComponent<Image> ().enabled = false;
					yield return new WaitForSeconds (2);
					StaticVariables.buttonsAnimGp3 = true;
					// Setting gamePlayNo back to 2 with BandageButtonAnim set makes
					// ButtonsAnimations pop the bandage icon when gameplay 2 starts again.
					StaticVariables.gamePlayNo = 2;
					StaticVariables.BandageButtonAnim = true;
					// Marks the left cut treated on the first pass through gameplay 3 and the
					// right one on the second. Start and BandageAnimation read this pair to pick
					// the side.
					if (StaticVariables.FirstSurgeryDone == false) {
						if (StaticVariables.LeftInnerTreatDone == false) {
							StaticVariables.LeftInnerTreatDone = true;
						} else if (StaticVariables.RightInnerTreatDone == false) {
							StaticVariables.RightInnerTreatDone = true;
						}
					} else if (StaticVariables.FirstSurgeryDone == true) {
						if (StaticVariables.LeftInnerTreatDone == false) {
							StaticVariables.LeftInnerTreatDone = true;
						} else if (StaticVariables.RightInnerTreatDone == false) {
							StaticVariables.RightInnerTreatDone = true;
						}
					}
					// Before the first surgery is done, the scene change is left to FadeObj's
					// animation. After it, GamePlay2b is loaded directly.
					if (StaticVariables.FirstSurgeryDone == false) {
						FadeObj.SetActive (true);
						FadeObj.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
					} else {
						Application.LoadLevel ("GamePlay2b");
					}
				}else{
					dropperIcon.tag = "Untagged";
				}

			}
		}  else if (StaticVariables.gamePlayNo == 4) {
			// Gameplay 4 ending. Stars at 0.3 s, then at 1.5 s the spoon is hidden, its icon
			// restored and the character's second child shown. The spoon icon shrinks at 2 s, and
			// ChadarIcon pops in at 3.5 s with the same 0 to 1.2 to 1 scale steps as
			// ButtonsAnimations.
			if (gobject.name == "movingSpoon") {
				yield return new WaitForSeconds (.3f);
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play();
				yield return new WaitForSeconds (1.2f);
				gobject.GetComponent<Image> ().enabled = false;
				GameObject.Find ("SyrupSpoonIcon").GetComponent<Image>().sprite = Resources.Load<Sprite>("Final Screen/medicine_button");
				GameObject.Find ("SyrupSpoonIcon").GetComponent<Image>().enabled = true;
				GameObject.Find ("character").transform.GetChild (1).GetComponent<Image>().enabled = true;
				yield return new WaitForSeconds (0.5f);
				StartCoroutine ("ButtonsBackAnimations");
				yield return new WaitForSeconds (1.5f);
				ChadarIcon.AddComponent<TweenScale>();
				ChadarIcon.GetComponent<TweenScale>().from = new Vector2(0,0);
				ChadarIcon.GetComponent<TweenScale>().to = new Vector2(1.2f,1.2f);
				ChadarIcon.GetComponent<TweenScale>().duration = 0.15f;
				ChadarIcon.GetComponent<TweenScale>().enabled=true;
				yield return new WaitForSeconds(0.15f);
				Destroy(ChadarIcon.GetComponent<TweenScale>());
				yield return new WaitForSeconds(0.01f);
				ChadarIcon.AddComponent<TweenScale>();
				ChadarIcon.GetComponent<TweenScale>().from = new Vector2(1.2f,1.2f);
				ChadarIcon.GetComponent<TweenScale>().to = new Vector2(1,1);
				ChadarIcon.GetComponent<TweenScale>().duration = 0.03f;
				ChadarIcon.GetComponent<TweenScale>().enabled=true;
				yield return new WaitForSeconds(0.03f);
				Destroy(ChadarIcon.GetComponent<TweenScale>());

			}
		}
	}

	/// <summary>
	/// Runs 0.8 s after a bandage is dropped, once its spin is done. The branch is picked by
	/// surgery, layout and which cut gameplay 3 just marked. With left treated and right not, the
	/// left bandage image unrolls; with right treated, the right one unrolls. Then the icon is
	/// parked, popped away and the scene moves to the next cut or scene.
	/// </summary>
	IEnumerator BandageAnimation(GameObject image){
		yield return new WaitForSeconds(0.8f);
		if (StaticVariables.FirstSurgeryDone == false) {
			if (StaticVariables.CharacterSelect <= 2) {
				// Example, characters 1 and 2 before the first surgery, left cut. Bandagee1's
				// scale goes from y 0 to 1 over 1 s while the icon slides from (-130,41) to
				// (-130,-180). After 1.6 s the icon moves to (0,-488) over 0.5 s.
				if (StaticVariables.LeftInnerTreatDone == true && StaticVariables.RightInnerTreatDone == false) {
					GameObject.Find ("Bandagee1").AddComponent<TweenScale> ();
					GameObject.Find ("Bandagee1").GetComponent<TweenScale> ().from = new Vector3 (1, 0);
					GameObject.Find ("Bandagee1").GetComponent<TweenScale> ().to = new Vector3 (1, 1);
					GameObject.Find ("Bandagee1").GetComponent<TweenScale> ().duration = 1;
					image.AddComponent<TweenPosition> ();
					image.GetComponent<TweenPosition> ().from = new Vector3 (-130, 41);
					image.GetComponent<TweenPosition> ().to = new Vector3 (-130, -180);
					image.GetComponent<TweenPosition> ().duration = 1;

					yield return new WaitForSeconds (1.1f);
					Destroy (image.GetComponent<TweenPosition> ());
					yield return new WaitForSeconds (.5f);
					image.AddComponent<TweenPosition> ();
					image.GetComponent<TweenPosition> ().from = new Vector3 (-130, -180);
					image.GetComponent<TweenPosition> ().to = new Vector3 (0, -488);
					image.GetComponent<TweenPosition> ().duration = .5f;

				} else if (StaticVariables.RightInnerTreatDone == true) {
					GameObject.Find ("Bandagee2").AddComponent<TweenScale> ();
					GameObject.Find ("Bandagee2").GetComponent<TweenScale> ().from = new Vector3 (1, 0);
					GameObject.Find ("Bandagee2").GetComponent<TweenScale> ().to = new Vector3 (1, 1);
					GameObject.Find ("Bandagee2").GetComponent<TweenScale> ().duration = 1;
					image.AddComponent<TweenPosition> ();
					image.GetComponent<TweenPosition> ().from = new Vector3 (173, 41);
					image.GetComponent<TweenPosition> ().to = new Vector3 (173, -180);
					image.GetComponent<TweenPosition> ().duration = 1;

					yield return new WaitForSeconds (1.1f);
					Destroy (image.GetComponent<TweenPosition> ());
					yield return new WaitForSeconds (.5f);
					image.AddComponent<TweenPosition> ();
					// The second tween starts from where the first one ended so the icon does not
					// jump.
					image.GetComponent<TweenPosition> ().from = new Vector3 (173, -180);
					image.GetComponent<TweenPosition> ().to = new Vector3 (0, -488);
					image.GetComponent<TweenPosition> ().duration = .5f;
				}
			} else {
				if (StaticVariables.LeftInnerTreatDone == true && StaticVariables.RightInnerTreatDone == false) {
					GameObject.Find ("Bandagee1").AddComponent<TweenScale> ();
					GameObject.Find ("Bandagee1").GetComponent<TweenScale> ().from = new Vector3 (1, 0);
					GameObject.Find ("Bandagee1").GetComponent<TweenScale> ().to = new Vector3 (1, 1);
					GameObject.Find ("Bandagee1").GetComponent<TweenScale> ().duration = 1;
					image.AddComponent<TweenPosition> ();
					image.GetComponent<TweenPosition> ().from = new Vector3 (-135, -123);
					image.GetComponent<TweenPosition> ().to = new Vector3 (-135, -330);
					image.GetComponent<TweenPosition> ().duration = 1;

					yield return new WaitForSeconds (1.1f);
					Destroy (image.GetComponent<TweenPosition> ());
					yield return new WaitForSeconds (.5f);
					image.AddComponent<TweenPosition> ();
					image.GetComponent<TweenPosition> ().from = new Vector3 (-135, -330);
					image.GetComponent<TweenPosition> ().to = new Vector3 (0, -488);
					image.GetComponent<TweenPosition> ().duration = .5f;

				} else if (StaticVariables.RightInnerTreatDone == true) {
					GameObject.Find ("Bandagee2").AddComponent<TweenScale> ();
					GameObject.Find ("Bandagee2").GetComponent<TweenScale> ().from = new Vector3 (1, 0);
					GameObject.Find ("Bandagee2").GetComponent<TweenScale> ().to = new Vector3 (1, 1);
					GameObject.Find ("Bandagee2").GetComponent<TweenScale> ().duration = 1;
					image.AddComponent<TweenPosition> ();
					image.GetComponent<TweenPosition> ().from = new Vector3 (173, -70);
					image.GetComponent<TweenPosition> ().to = new Vector3 (173, -293);
					image.GetComponent<TweenPosition> ().duration = 1;

					yield return new WaitForSeconds (1.1f);
					Destroy (image.GetComponent<TweenPosition> ());
					yield return new WaitForSeconds (.5f);
					image.AddComponent<TweenPosition> ();
					image.GetComponent<TweenPosition> ().from = new Vector3 (173, -293);
					image.GetComponent<TweenPosition> ().to = new Vector3 (0, -488);
					image.GetComponent<TweenPosition> ().duration = .5f;
				}
			}
		} else {
			if (StaticVariables.CharacterSelect <= 2) {
				if (StaticVariables.LeftInnerTreatDone == true && StaticVariables.RightInnerTreatDone == false) {
					GameObject.Find ("Bandagee1").AddComponent<TweenScale> ();
					GameObject.Find ("Bandagee1").GetComponent<TweenScale> ().from = new Vector3 (1, 0);
					GameObject.Find ("Bandagee1").GetComponent<TweenScale> ().to = new Vector3 (1, 1);
					GameObject.Find ("Bandagee1").GetComponent<TweenScale> ().duration = 1;
					image.AddComponent<TweenPosition> ();
					image.GetComponent<TweenPosition> ().from = new Vector3 (-54, 41);
					image.GetComponent<TweenPosition> ().to = new Vector3 (-54, -180);
					image.GetComponent<TweenPosition> ().duration = 1;

					yield return new WaitForSeconds (1.1f);
					Destroy (image.GetComponent<TweenPosition> ());
					yield return new WaitForSeconds (.5f);
					image.AddComponent<TweenPosition> ();
					image.GetComponent<TweenPosition> ().from = new Vector3 (-54, -180);
					image.GetComponent<TweenPosition> ().to = new Vector3 (0, -488);
					image.GetComponent<TweenPosition> ().duration = .5f;

				} else if (StaticVariables.RightInnerTreatDone == true) {
					GameObject.Find ("Bandagee2").AddComponent<TweenScale> ();
					GameObject.Find ("Bandagee2").GetComponent<TweenScale> ().from = new Vector3 (1, 0);
					GameObject.Find ("Bandagee2").GetComponent<TweenScale> ().to = new Vector3 (1, 1);
					GameObject.Find ("Bandagee2").GetComponent<TweenScale> ().duration = 1;
					image.AddComponent<TweenPosition> ();
					image.GetComponent<TweenPosition> ().from = new Vector3 (114, 41);
					image.GetComponent<TweenPosition> ().to = new Vector3 (114, -180);
					image.GetComponent<TweenPosition> ().duration = 1;

					yield return new WaitForSeconds (1.1f);
					Destroy (image.GetComponent<TweenPosition> ());
					yield return new WaitForSeconds (.5f);
					image.AddComponent<TweenPosition> ();
					image.GetComponent<TweenPosition> ().from = new Vector3 (114, -180);
					image.GetComponent<TweenPosition> ().to = new Vector3 (0, -488);
					image.GetComponent<TweenPosition> ().duration = .5f;
				}
			} else {
				if (StaticVariables.LeftInnerTreatDone == true && StaticVariables.RightInnerTreatDone == false) {
					GameObject.Find ("Bandagee1").AddComponent<TweenScale> ();
					GameObject.Find ("Bandagee1").GetComponent<TweenScale> ().from = new Vector3 (1, 0);
					GameObject.Find ("Bandagee1").GetComponent<TweenScale> ().to = new Vector3 (1, 1);
					GameObject.Find ("Bandagee1").GetComponent<TweenScale> ().duration = 1;
					image.AddComponent<TweenPosition> ();
					image.GetComponent<TweenPosition> ().from = new Vector3 (-182, -123);
					image.GetComponent<TweenPosition> ().to = new Vector3 (-182, -330);
					image.GetComponent<TweenPosition> ().duration = 1;

					yield return new WaitForSeconds (1.1f);
					Destroy (image.GetComponent<TweenPosition> ());
					yield return new WaitForSeconds (.5f);
					image.AddComponent<TweenPosition> ();
					image.GetComponent<TweenPosition> ().from = new Vector3 (-182, -330);
					image.GetComponent<TweenPosition> ().to = new Vector3 (0, -488);
					image.GetComponent<TweenPosition> ().duration = .5f;

				} else if (StaticVariables.RightInnerTreatDone == true) {
					GameObject.Find ("Bandagee2").AddComponent<TweenScale> ();
					GameObject.Find ("Bandagee2").GetComponent<TweenScale> ().from = new Vector3 (1, 0);
					GameObject.Find ("Bandagee2").GetComponent<TweenScale> ().to = new Vector3 (1, 1);
					GameObject.Find ("Bandagee2").GetComponent<TweenScale> ().duration = 1;
					image.AddComponent<TweenPosition> ();
					image.GetComponent<TweenPosition> ().from = new Vector3 (215, -70);
					image.GetComponent<TweenPosition> ().to = new Vector3 (215, -293);
					image.GetComponent<TweenPosition> ().duration = 1;

					yield return new WaitForSeconds (1.1f);
					Destroy (image.GetComponent<TweenPosition> ());
					yield return new WaitForSeconds (.5f);
					image.AddComponent<TweenPosition> ();
					image.GetComponent<TweenPosition> ().from = new Vector3 (215, -293);
					image.GetComponent<TweenPosition> ().to = new Vector3 (0, -488);
					image.GetComponent<TweenPosition> ().duration = .5f;
				}
			}
		}
		// After the exit move the icon is reset: rotation cleared, anchored at the bottom centre
		// of its parent at (0,103). It is then grown to 1.2 and shrunk to 0, and its collider
		// turned back on for the next cut.
		yield return new WaitForSeconds(.5f);
		image.transform.localRotation = Quaternion.Euler(0,0,0);
		image.GetComponent<RectTransform> ().anchorMin = new Vector2 (.5f, 0);
		image.GetComponent<RectTransform> ().anchorMax = new Vector2 (.5f, 0);
		image.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,103);
		yield return new WaitForSeconds(1.5f);
		bandageIcon.AddComponent<TweenScale> ();
		bandageIcon.GetComponent<TweenScale> ().from = new Vector2 (1,1);
		bandageIcon.GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
		bandageIcon.GetComponent<TweenScale> ().duration = 0.15f;
		bandageIcon.GetComponent<TweenScale> ().enabled = true;
		yield return new WaitForSeconds (0.15f);
		Destroy (bandageIcon.GetComponent<TweenScale> ());
		yield return new WaitForSeconds (0.01f);
		bandageIcon.AddComponent<TweenScale> ();
		bandageIcon.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
		bandageIcon.GetComponent<TweenScale> ().to = new Vector2 (0, 0);
		bandageIcon.GetComponent<TweenScale> ().duration = 0.03f;
		bandageIcon.GetComponent<TweenScale> ().enabled = true;
		yield return new WaitForSeconds (0.03f);
		Destroy (bandageIcon.GetComponent<TweenScale> ());
		yield return new WaitForSeconds (.5f);
		bandageIcon.GetComponent<BoxCollider2D>().enabled = true;
		// Until the right cut is treated, the scene is set up for the right cut. Once both cuts
		// are treated, the game leaves this scene.
		if (StaticVariables.FirstSurgeryDone == false) {
			if (StaticVariables.RightInnerTreatDone == false) {
				// Clearing buttonsAnimGp2 lets ButtonsAnimations pop the full gameplay 2 row
				// again. The dip guard and cream counter are reset for a new cotton, and the
				// collider moves from the left cut to the right one so tools only react there.
				StaticVariables.buttonsAnimGp2 = false;
				StaticVariables.DipAnimationOnlyOnceGp2 = false;
				StaticVariables.cottonLiqOpacityGp2 = 0;
				GameObject.Find ("cut").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("cut3").GetComponent<BoxCollider2D> ().enabled = true;
				StartCoroutine ("ButtonsAnimations");
				// BlackBg is shown and faded to 0 over 2 s, then disabled after 1.5 s. The hint
				// circle is then moved onto the right cut for the layout.
				GameObject.Find ("BlackBg").GetComponent<Image> ().enabled = true;
				GameObject.Find ("BlackBg").GetComponent<Image> ().CrossFadeAlpha (0, 2, true);
				yield return new WaitForSeconds (1.5f);
				GameObject.Find ("BlackBg").GetComponent<Image> ().enabled = false;
				if (StaticVariables.CharacterSelect <= 2) {
					GameObject.Find ("CircleHint").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (177, -66);
				} else {
					GameObject.Find ("CircleHint").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (187, -190);
				}
				GameObject.Find ("CircleHint").GetComponent<Image> ().enabled = true;
			} else {
				// Both cuts of the first surgery are done. FirstSurgeryDone is set and
				// StaticVariables.ResetVarForGamePlay2B is called. FadeObj's animation starts and
				// GamePlay2b is loaded.
				yield return new WaitForSeconds (1.2f);
				StaticVariables.gamePlayNo = 2;
				StaticVariables.FirstSurgeryDone = true;
				StaticVariables.ResetVarForGamePlay2B ();
				FadeObj.SetActive (true);
				FadeObj.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
				Application.LoadLevel ("GamePlay2b");
			}
		} else {
			// Same hand-off to the right cut for the post-surgery pair. Here the hint is moved
			// before the black fade ends and the icon row pops after 0.5 s.
			if (StaticVariables.RightInnerTreatDone == false) {
				StaticVariables.buttonsAnimGp2 = false;
				StaticVariables.DipAnimationOnlyOnceGp2 = false;
				StaticVariables.cottonLiqOpacityGp2 = 0;
				GameObject.Find ("cutb").GetComponent<BoxCollider2D> ().enabled = false;
				GameObject.Find ("cut3b").GetComponent<BoxCollider2D> ().enabled = true;
				GameObject.Find ("BlackBg").GetComponent<Image> ().enabled = true;
				GameObject.Find ("BlackBg").GetComponent<Image> ().CrossFadeAlpha (0, 2, true);
				if (StaticVariables.CharacterSelect <= 2) {
					GameObject.Find ("CircleHint").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (134, -66);
				} else {
					GameObject.Find ("CircleHint").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (230, -185);
				}
				GameObject.Find ("CircleHint").GetComponent<Image> ().enabled = true;
				// Characters 1 and 2 switch to the b body sprite built from CharacterSelect, and
				// the left bandage and cut images are hidden.
				if (StaticVariables.CharacterSelect <= 2) {
					GameObject.Find ("chracter").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay 2/more/char_" + StaticVariables.CharacterSelect + "b");
					GameObject.Find ("Bandagee1").GetComponent<Image> ().enabled = false;
					GameObject.Find ("cutb").GetComponent<Image> ().enabled = false;
				}
				yield return new WaitForSeconds (0.5f);
				StartCoroutine ("ButtonsAnimations");
				yield return new WaitForSeconds (1.5f);
				GameObject.Find ("BlackBg").GetComponent<Image> ().enabled = false;
			} else {
				yield return new WaitForSeconds (1.2f);
				StaticVariables.gamePlayNo = 4;
				FadeObj.SetActive (true);
				FadeObj.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
				Application.LoadLevel ("FinalScene");
			}
		}
	}

	/// <summary>
	/// Dips a cotton that was dropped into the bowl, once per stage pass. DipAnimationOnlyOnce and
	/// its gameplay 2 counterpart stop a second drop from dipping again until BandageAnimation
	/// resets the gameplay 2 guard.
	/// </summary>
	IEnumerator CottonDipAnimatin(GameObject image){
		yield return new WaitForSeconds (0.2f);
		if (StaticVariables.gamePlayNo == 1) {
			if (!StaticVariables.DipAnimationOnlyOnce) {
				StaticVariables.DipAnimationOnlyOnce = true;
				image.AddComponent<TweenPosition> ();
				// Moves the cotton from (10,109) down to (10,10), 99 units, over 0.2 s. The sprite
				// is swapped at the bottom after 0.3 s, and the tween plays in reverse to lift it
				// back out.
				image.GetComponent<TweenPosition> ().from = new Vector2 (10, 109);
				image.GetComponent<TweenPosition> ().to = new Vector2 (10, 10);
				image.GetComponent<TweenPosition> ().duration = 0.2f;
				image.GetComponent<TweenPosition> ().enabled = true;
				yield return new WaitForSeconds (0.3f);
				image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay 1/cotton_medicine");
				yield return new WaitForSeconds (0.2f);
				image.GetComponent<TweenPosition> ().PlayReverse ();
				yield return new WaitForSeconds (0.21f);
				Destroy (image.GetComponent<TweenPosition> ());
				// Removing the NotMove tags from the cotton and its icon lets the cotton be
				// dragged again. isBlueCotton enables the rubbing branch in OnTriggerEnter2D.
				image.tag = "Untagged";
				GameObject.Find ("cottonIcon").tag = "Untagged";
				StaticVariables.isBlueCotton = true;
				// The cotton goes back under the Canvas so it is no longer a child of the bowl
				// that slides away. The bowl collider is disabled so the cotton cannot be dipped a
				// second time.
				image.transform.SetParent (GameObject.Find ("Canvas").transform);
				StaticVariables.bowlIconTouch = false;
				GameObject.Find("cottonBowlOuter").GetComponent<BoxCollider2D>().enabled = false;
				yield return new WaitForSeconds (0.21f);
				GameObject.Find ("cottonBowlGp1").GetComponent<TweenPosition> ().PlayReverse ();
			}
		} else if (StaticVariables.gamePlayNo == 2) {
			// Gameplay 2 dip, the same steps with the gameplay 2 bowl, flags and the same sprite
			// path.
			if (StaticVariables.DipAnimationOnlyOnceGp2 == false) {
				StaticVariables.DipAnimationOnlyOnceGp2 = true;
				image.AddComponent<TweenPosition> ();
				image.GetComponent<TweenPosition> ().from = new Vector2 (10, 109);
				image.GetComponent<TweenPosition> ().to = new Vector2 (10, 10);
				image.GetComponent<TweenPosition> ().duration = 0.2f;
				image.GetComponent<TweenPosition> ().enabled = true;
				yield return new WaitForSeconds (0.3f);
				image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay 1/cotton_medicine");
				yield return new WaitForSeconds (0.2f);
				image.GetComponent<TweenPosition> ().PlayReverse ();
				yield return new WaitForSeconds (0.21f);
				Destroy (image.GetComponent<TweenPosition> ());
				image.tag = "Untagged";
				GameObject.Find ("cottonIconGp2").tag = "Untagged";
				StaticVariables.isBlueCottonGp2 = true;
				image.transform.SetParent (GameObject.Find ("Canvas").transform);
				StaticVariables.bowlIconTouchGp2 = false;
				GameObject.Find("bowlOuterGp2").GetComponent<BoxCollider2D>().enabled = false;
				yield return new WaitForSeconds (0.21f);
				GameObject.Find ("bowlGp2").GetComponent<TweenPosition> ().PlayReverse ();
			}
		}
	}

	/// <summary>
	/// Entry point for a press on the dropper. It does nothing unless dropperCollide is true, and
	/// clearing the flag here ignores further presses until dropperAnimFinished sets it again after
	/// the 0.3 s drop.
	/// </summary>
	public void dropperPointerDown(RectTransform image){
		if (StaticVariables.dropperCollide == true) {
			MSState.audioClipSound (5, 0);
			StaticVariables.dropperCollide = false;
			StartCoroutine ("DropperImageChange");
			GameObject.Find ("drop").GetComponent<Image> ().enabled = true;
			GameObject.Find ("drop").AddComponent<TweenPosition> ();
			GameObject.Find ("drop").GetComponent<TweenPosition> ().from = new Vector2 (-8.1f, -143.5f);
			GameObject.Find ("drop").GetComponent<TweenPosition> ().to = new Vector2 (-40.4f, -181.4f);
			GameObject.Find ("drop").GetComponent<TweenPosition> ().duration = 0.3f;
			// The finished callback does the actual clearing of the dirt spot.
			GameObject.Find ("drop").GetComponent<TweenPosition> ().AddOnFinished (dropperAnimFinished);
			GameObject.Find ("drop").GetComponent<TweenPosition> ().PlayForward ();
		}
	}

	/// <summary>
	/// Puts the drop back at its start, hidden, and re-allows presses. It then lowers the opacity
	/// of the marked spot by 0.2, checking redDirt1, then 2, then 3, so only the first marked spot
	/// that is still above 0.2 is affected.
	/// </summary>
	void dropperAnimFinished(){
		StaticVariables.dropperCollide = true;
		Destroy (GameObject.Find ("drop").GetComponent<TweenPosition> ());
		GameObject.Find ("drop").GetComponent<Image> ().enabled = false;
		GameObject.Find ("drop").transform.localPosition = new Vector2 (-8.1f, -143.5f);
		if (StaticVariables.redDirt1 == true && StaticVariables.redDirt1Alpha > 0.2f) {
			// From full opacity the spot goes 1 → 0.8 → 0.6 → 0.4 → about 0.2. It is finished once
			// the value is at or below 0.2.
			StaticVariables.redDirt1Alpha -= 0.2f;
			GameObject.Find ("redDirt1").GetComponent<Image> ().CrossFadeAlpha (StaticVariables.redDirt1Alpha, 0.2f, true);
			// After the first drop the spot's collider is off, so the dropper cannot re-enter it.
			// Its flag stays set, and later presses keep working on it.
			GameObject.Find("redDirt1").GetComponent<BoxCollider2D>().enabled = false;
			// When the spot is cleared, the dropper is sent home to (199.5,-525) over 1 s and
			// stars play at the spot. Clearing both flags stops further presses until the dropper
			// is placed on another spot.
			if (StaticVariables.redDirt1Alpha <= 0.2f) {
				iTween.MoveTo (GameObject.Find ("movingDropper"), iTween.Hash ("position", new Vector3 (199.5f, -525, 0), "time", 1, "islocal", true));
				GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = GameObject.Find ("redDirt1").transform.localPosition;
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				StartCoroutine ("MoveBackMovingObject", GameObject.Find ("movingDropper").gameObject);
				StaticVariables.dropperCollide = false;
				StaticVariables.redDirt1 = false;
			}
		} else if (StaticVariables.redDirt2 == true && StaticVariables.redDirt2Alpha > 0.2f) {
			// Same drop handling for redDirt2.
			StaticVariables.redDirt2Alpha -= 0.2f;
			GameObject.Find ("redDirt2").GetComponent<Image> ().CrossFadeAlpha (StaticVariables.redDirt2Alpha, 0.2f, true);
			GameObject.Find("redDirt2").GetComponent<BoxCollider2D>().enabled = false;
			if (StaticVariables.redDirt2Alpha <= 0.2f) {
				iTween.MoveTo (GameObject.Find ("movingDropper"), iTween.Hash ("position", new Vector3 (199.5f, -525, 0), "time", 1, "islocal", true));
				GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = GameObject.Find ("redDirt2").transform.localPosition;
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				StartCoroutine ("MoveBackMovingObject", GameObject.Find ("movingDropper").gameObject);
				StaticVariables.dropperCollide = false;
				StaticVariables.redDirt2 = false;
			}
		}else if (StaticVariables.redDirt3 == true && StaticVariables.redDirt3Alpha > 0.2f) {
			// Same drop handling for redDirt3.
			StaticVariables.redDirt3Alpha -= 0.2f;
			GameObject.Find ("redDirt3").GetComponent<Image> ().CrossFadeAlpha (StaticVariables.redDirt3Alpha, 0.2f, true);
			GameObject.Find("redDirt3").GetComponent<BoxCollider2D>().enabled = false;
			if (StaticVariables.redDirt3Alpha <= 0.2f) {
				iTween.MoveTo (GameObject.Find ("movingDropper"), iTween.Hash ("position", new Vector3 (199.5f, -525, 0), "time", 1, "islocal", true));
				GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = GameObject.Find ("redDirt3").transform.localPosition;
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				StartCoroutine ("MoveBackMovingObject", GameObject.Find ("movingDropper").gameObject);
				StaticVariables.dropperCollide = false;
				StaticVariables.redDirt3 = false;
			}
		}
	}

	void dropperMoveBack(){
		GameObject.Find ("DropperTray").GetComponent<RectTransform> ().anchorMin = new Vector2 (.5f, 0);
		GameObject.Find ("DropperTray").GetComponent<RectTransform> ().anchorMax = new Vector2 (.5f, 0);
		GameObject.Find ("DropperTray").transform.GetChild (0).GetComponent<Image> ().enabled = false;
		GameObject.Find ("DropperTray").GetComponent<Image> ().enabled = true;
		GameObject.Find ("DropperTray").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (21,-431);
		GameObject.Find ("BoneAngleTray").tag = "Untagged";
		GameObject.Find ("ArrowHint").GetComponent<Image>().enabled = true;
		GameObject.Find ("AppliedHint").GetComponent<Image>().enabled = false;
	}

	/// <summary>
	/// WaitForSeconds(0) resumes on the next frame. The dropper then shows its pressed sprite for
	/// 0.2 s and switches back.
	/// </summary>
	IEnumerator DropperImageChange(){
		yield return new WaitForSeconds (0);
		GameObject.Find ("movingDropper").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay 3/dropper2");
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("movingDropper").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay 3/dropper");
	}

	/// <summary>
	/// Starts 0.5 s after the vacuum hit and shrinks the piece from 1 to 0 over 0.5 s. The
	/// completion check runs 4 s after the hit.
	/// </summary>
	IEnumerator ScaleOutSmallfat(GameObject image){
		yield return new WaitForSeconds(0.5f);
		image.AddComponent<TweenScale> ();
		image.GetComponent<TweenScale> ().from = new Vector2 (1,1);
		image.GetComponent<TweenScale> ().to = new Vector2 (0, 0);
		image.GetComponent<TweenScale> ().duration = 0.5f;
		image.GetComponent<TweenScale> ().enabled = true;
		image.AddComponent<TweenRotation> ();
		image.GetComponent<TweenRotation>().from = new Vector2(0,0);
		image.GetComponent<TweenRotation>().to = new Vector2(0,0);
		image.GetComponent<TweenRotation>().duration = 0.5f;
		image.GetComponent<TweenRotation> ().enabled = true;
		image.GetComponent<TweenRotation> ().style = UITweener.Style.Loop;
		yield return new WaitForSeconds(0.5f);
		Destroy(image.GetComponent<TweenPosition>());
		Destroy(image.GetComponent<TweenRotation>());
		yield return new WaitForSeconds (3);
		// Any piece whose check runs after the twelfth hit sees the count at 12. It locks the
		// vacuum, sends it to (-9.8,-651) over 0.25 s and hides the hint. MoveBackMovingObject
		// then unlocks the dropper.
		if (StaticVariables.smallFatCount == 12) {
			vaccumIcon.tag = "NotMove";
			iTween.MoveTo (GameObject.Find ("movingVaccum"), iTween.Hash ("position", new Vector3 (-9.8f, -651, 0), "time", 0.25, "islocal", true));
			StartCoroutine ("MoveBackMovingObject", GameObject.Find ("movingVaccum").gameObject);
			GameObject.Find("Hint").GetComponent<Image>().enabled = false;
		}
	}

	/// <summary>
	/// gamePlayNo is set before loading, so the new scene's Start and every trigger branch read the
	/// right stage.
	/// </summary>
	public void Scene2Load() {
		StaticVariables.gamePlayNo = 2;
		Application.LoadLevel ("GamePlay2");
	}
	/// <summary>
	/// Loads the post-surgery gameplay 2 scene as stage 2.
	/// </summary>
	public void Scene2bLoad() {
		StaticVariables.gamePlayNo = 2;
		Application.LoadLevel ("GamePlay2b");
	}

	/// <summary>
	/// Loads gameplay 3 with its stage number set first.
	/// </summary>
	public void Scene3Load() {
		StaticVariables.gamePlayNo = 3;
		Application.LoadLevel ("GamePlay3");
	}

	/// <summary>
	/// Ends the cotton step of gameplay 1 or the camera step of gameplay 2 one second after it is
	/// started.
	/// </summary>
	IEnumerator ChangeScene(){
		yield return new WaitForSeconds(1);
		if (StaticVariables.gamePlayNo == 1) {
			// Clearing both flags makes ButtonsBackAnimations remove the xray, injection and
			// cotton row. It also means a later gameplay 1 visit starts again from the first row.
			StaticVariables.buttonsAnimGp1 = false;
			StaticVariables.FirstGp1Tool1 = false;
			StartCoroutine ("ButtonsBackAnimations");
			yield return new WaitForSeconds (2);
			FadeObj.SetActive(true);
			FadeObj.GetComponent<EasyTween>().OpenCloseObjectAnimation();
		} else if (StaticVariables.gamePlayNo == 2) {
			// The gameplay 2 row is removed and stars play. After 2 s gameplay 3 is selected and
			// all of its progress state is reset: both fat spots to opacity 1 and not done, the
			// three dirt spots to unmarked at alpha 1, and the small fat count to 0.
			StaticVariables.buttonsAnimGp2 = false;
			StartCoroutine ("ButtonsBackAnimations");
			GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (2);
			StaticVariables.gamePlayNo = 3;
			StaticVariables.buttonsAnimGp3 = false;
			StaticVariables.fatDone1 = false;
			StaticVariables.fatDone2 = false;
			StaticVariables.fatOpacity1 = 1;
			StaticVariables.fatOpacity2 = 1;
			StaticVariables.redDirt1 = false;
			StaticVariables.redDirt2 = false;
			StaticVariables.redDirt3 = false;
			StaticVariables.redDirt1Alpha = 1;
			StaticVariables.redDirt2Alpha = 1;
			StaticVariables.redDirt3Alpha = 1;
			StaticVariables.smallFatCount = 0;
			// Moving FadeObj to the last sibling slot draws it above every other child of its
			// parent before its animation starts.
			FadeObj.transform.SetAsLastSibling ();
			FadeObj.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
		}
	}
}
