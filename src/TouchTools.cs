/*
 * Handles drag-and-drop of medical tool icons on a Unity UI. BeginDrag hides the pressed icon
 * behind an empty sprite and shows a matching moving copy, found by scene name. Drag moves that
 * copy to the pointer, and EndDrag uses iTween to slide it to a fixed local position and starts
 * DisableImage, which hides it and restores the icon sprite. The imageToMove field carries the
 * copy from BeginDrag to Drag and EndDrag, so each drag must start with BeginDrag. An icon tagged
 * NotMove is locked, and flags in StaticVariables, shared with other scripts, choose hints, star
 * positions and which steps count as done. Other handlers fill the syringe, advance a knife cut
 * and run the cloth and next-scene buttons, while coroutines pulse buttons and slide a bowl in and
 * out.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class TouchTools : MonoBehaviour {

	/// <summary>
	/// The moving copy chosen in BeginDrag; Drag, EndDrag and MarkerDrag act on it, and it keeps
	/// its previous value when BeginDrag falls through to the pulse branch.
	/// </summary>
	GameObject imageToMove;
	/// <summary>
	/// Syringe groups for gameplay 1 and 2. BeginDrag activates them, and InjectionMoveBack or
	/// DisableImage deactivates them.
	/// </summary>
	public GameObject movingInjectionGp1;
	public GameObject movingInjectionGp2;
	/// <summary>
	/// Bowls slid in by BowlMoveIn and out by BowlMoveIn's reverse in BowlMoveOut, one per gameplay
	/// number.
	/// </summary>
	public GameObject bowl;
	public GameObject bowlGp2;
	/// <summary>
	/// Looked up once in Start from the object named SoundEffects.
	/// </summary>
	SoundEffectPlay MSState;

	/// <summary>
	/// Pointer position stored at the end of injectionFillingDrag; lastTouchPosition3 is the
	/// gameplay 2 counterpart.
	/// </summary>
	Vector2 lastTouchPosition;
	/// <summary>
	/// Pointer position from the previous MarkerDrag call, compared with the current one so a cut
	/// only grows while the pointer moves down.
	/// </summary>
	Vector2 lastTouchPosition2;
	Vector2 lastTouchPosition3;
	/// <summary>
	/// True while no pulse is running. ButtonViberation clears it and ButtonTweenDestroy sets it
	/// back about 0.2 s later, so a pulse asked for in between is dropped rather than stacking a
	/// second TweenScale on any button.
	/// </summary>
	bool tweenDestroy = true;

	void Start ()
	{
		// Requires an active object named SoundEffects with a SoundEffectPlay component at scene
		// start, since GameObject.Find returns null otherwise and GetComponent would then throw.
		MSState = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();
	}

	void Update () {

	}

	//---------------------------------- Common Functions -----------------------------------------
	public void BeginDrag(RectTransform image){




		// Branches match the pressed icon by name and skip icons tagged NotMove; the first match
		// wins. Most hide the icon with the empty_button sprite, find the moving copy and enable
		// its Image so Drag has something to move. A locked or unknown icon reaches only the final
		// else, which pulses it.
		if (image.name == "BpIcon" && image.tag != "NotMove") {

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("empty_button");
			imageToMove = GameObject.Find ("movingBpTool");
			imageToMove.GetComponent<Image> ().enabled = true;
			// Only the blood pressure, stethoscope and thermometer copies also get their
			// BoxCollider2D enabled here.
			imageToMove.GetComponent<BoxCollider2D> ().enabled = true;
			// The arrow hint shows for the length of the drag; EndDrag hides it again.
			GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = true;

		}
		else if (image.name == "SthethIcon" && image.tag != "NotMove") {

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("empty_button");
			imageToMove = GameObject.Find ("movingSthethTool");
			imageToMove.GetComponent<Image> ().enabled = true;
			imageToMove.GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = true;

		}
		else if (image.name == "ThermometerIcon" && image.tag != "NotMove") {

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("empty_button");
			imageToMove = GameObject.Find ("movingThermometer");
			imageToMove.GetComponent<Image> ().enabled = true;
			imageToMove.GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = true;

		}
		else if (image.name == "xrayIcon" && image.tag != "NotMove") {

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("empty_button");
			imageToMove = GameObject.Find ("movingXray");
			imageToMove.GetComponent<Image> ().enabled = true;
			// The x-ray display slides in while dragging and EndDrag plays it back; meanwhile Drag
			// moves the skeleton opposite to the copy.
			GameObject.Find ("XrayDisplay").GetComponent<TweenPosition> ().PlayForward ();

		}
		else if (image.name == "injectionIcon" && image.gameObject.tag != "NotMove") {

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("empty_button");
			// The group must be active before the Find below, because GameObject.Find only returns
			// active objects.
			movingInjectionGp1.SetActive (true);
			imageToMove = GameObject.Find ("movingInjection");
			imageToMove.GetComponent<Image> ().enabled = true;
			// Moving the icon to last sibling draws it above the other buttons under the same
			// parent.
			image.transform.SetAsLastSibling ();
			GameObject.Find("CircleHint").GetComponent<Image>().enabled = true;
			GameObject.Find ("Hint").GetComponent<Image> ().enabled = true;
			StartCoroutine ("ButtonViberation", image.gameObject);

		}
		else if (image.name == "cottonIcon" && image.tag != "NotMove"  && !StaticVariables.bowlIconTouch) {
			// Set before anything else so a second press before DisableImage clears it fails this
			// test and falls through to the final pulse branch instead of reopening the bowl.
			StaticVariables.bowlIconTouch = true;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("empty_button");
			imageToMove = GameObject.Find ("movingCotton");
		
			imageToMove.GetComponent<Image> ().enabled = true;
			// Only the sprite changes here; the Hint image is not enabled in this branch.
			GameObject.Find ("Hint").GetComponent<Image> ().sprite = Resources.Load<Sprite>("Hints/G-1/2");
			// Slides the bowl in; the first call builds its tween, later calls replay it.
			StartCoroutine ("BowlMoveIn");

		}
		else if ((image.name == "movingCotton" && image.tag != "NotMove" && StaticVariables.isBlueCotton)) {
				
		}
		else if (image.name == "cottonIconGp2" && image.tag != "NotMove" && !StaticVariables.bowlIconTouchGp2) {
			
			// Gameplay 2 counterpart of the cotton lock, cleared by DisableImage for
			// movingCottonGp2.
			StaticVariables.bowlIconTouchGp2 = true;
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("empty_button");
			imageToMove = GameObject.Find ("movingCottonGp2");
			imageToMove.GetComponent<Image> ().enabled = true;

			// Hints ending in a are shown before the left side is treated, those ending in b
			// after.
			if (!StaticVariables.LeftInnerTreatDone) {
				GameObject.Find ("Hint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/G-2/2a");
			} else {
				GameObject.Find ("Hint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/G-2/2b");
			}


			StartCoroutine ("BowlMoveIn");

		}
		else if (image.name == "injectionIconGp2" && image.tag != "NotMove") {
			
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("empty_button");
			// Activated first so the Find below can see movingInjectionGp2.
			movingInjectionGp2.SetActive (true);
			imageToMove = GameObject.Find ("movingInjectionGp2");
			imageToMove.GetComponent<Image> ().enabled = true;
			GameObject.Find("CircleHint").GetComponent<Image>().enabled = true;
			if (!StaticVariables.LeftInnerTreatDone) {
				GameObject.Find ("Hint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/G-2/1a");
			} else {
				GameObject.Find ("Hint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/G-2/1b");
			}
			GameObject.Find ("Hint").GetComponent<Image> ().enabled = true;
			// Keeps the injection icon drawn above its sibling buttons.
			image.transform.SetAsLastSibling ();

		}
		else if (image.name == "knifeIconGp2" && image.tag != "NotMove") {

			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("empty_button");
			imageToMove = GameObject.Find ("movingKnifeGp2");

			imageToMove.GetComponent<Image> ().enabled = true;
			if (!StaticVariables.LeftInnerTreatDone) {
				GameObject.Find ("Hint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/G-2/3a");

			} else {
				GameObject.Find ("Hint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/G-2/3b");
			}
			GameObject.Find ("Hint").GetComponent<Image> ().enabled = true;
		} else if (image.name == "cameraIconGp2" && image.tag != "NotMove") {
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("empty_button");
			imageToMove = GameObject.Find ("movingCameraGp2");

			if (!StaticVariables.LeftInnerTreatDone) {
				GameObject.Find ("Hint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/G-2/4a");
			} else {
				GameObject.Find ("Hint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/G-2/4b");
			}
			GameObject.Find ("Hint").GetComponent<Image> ().enabled = true;
			imageToMove.GetComponent<Image> ().enabled = true;

			
		} else if (image.name == "bandageIcon" && image.tag != "NotMove") {
			// The bandage has no separate copy: the icon itself is dragged and its sprite is not
			// swapped.
			imageToMove = image.gameObject ;
		
			// If neither side is done, the hint is enabled with whatever sprite it already had.
			if (StaticVariables.LeftInnerTreatDone) {
				GameObject.Find ("Hint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/G-2/5a");
			} else if (StaticVariables.RightInnerTreatDone) {
				GameObject.Find ("Hint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/G-2/5b");
			}
			GameObject.Find ("Hint").GetComponent<Image> ().enabled = true;

		} else if (image.name == "laserIcon" && image.tag != "NotMove") {
			
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("empty_button");
			imageToMove = GameObject.Find ("movingLaser");

			// The laser shows the Hint image without changing its sprite.
			GameObject.Find ("Hint").GetComponent<Image> ().enabled = true;
			imageToMove.GetComponent<Image> ().enabled = true;



		} else if (image.name == "dropperIcon" && image.tag != "NotMove") {
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("empty_button");
			GameObject.Find ("Hint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/G-3/3");
			GameObject.Find ("Hint").GetComponent<Image> ().enabled = true;
			imageToMove = GameObject.Find ("movingDropper");
			imageToMove.GetComponent<Image> ().enabled = true;


		} else if (image.name == "vaccumIcon" && image.tag != "NotMove") {
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("empty_button");
			GameObject.Find ("Hint").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Hints/G-3/2");
			GameObject.Find ("Hint").GetComponent<Image> ().enabled = true;
			imageToMove = GameObject.Find ("movingVaccum");
			imageToMove.GetComponent<Image> ().enabled = true;

		}else if (image.name == "SyrupSpoonIcon" && image.tag != "NotMove") {
			image.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("empty_button");
			imageToMove = GameObject.Find ("movingSpoon");
			imageToMove.GetComponent<Image> ().enabled = true;
			// The spoon's first child image is shown too; DisableImage hides both.
			imageToMove.transform.GetChild (0).GetComponent<Image> ().enabled = true;
		} else {
			// Fallback for locked or unmatched icons: a short scale pulse and nothing else.
			StartCoroutine ("ButtonViberation", image.gameObject);
		}
	}
	/// <summary>
	/// Called on every drag event. It moves the copy held in imageToMove, not the icon passed in,
	/// which only serves to check the lock and pick the x-ray and laser extras.
	/// </summary>
	public void Drag(RectTransform image){
		if (image.tag != "NotMove") {
			MonoBehaviour.print ("Drag"+image.name + image.tag);
			// A z of 10 is the distance in front of the main camera that the screen point is
			// projected to, so the copy sits under the pointer on a plane 10 units away; a camera
			// tagged MainCamera is required.
			imageToMove.transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10));
			// A fixed sibling index of 40 lifts the copy late in the draw order so it renders over
			// the earlier siblings.
			imageToMove.transform.SetSiblingIndex (40);
			if (image.name == "xrayIcon") {
				MonoBehaviour.print ("HeightScreen" + Screen.height / 2);
				// The skeleton mirrors the copy and is shifted down 350: a copy at local (100, 50)
				// puts it at (-100, -400), so the x-ray view reveals the part under the tool.
				GameObject.Find ("skeleton").transform.localPosition = (imageToMove.transform.localPosition) * -1 + new Vector3 (0, -350, 0);
			} else if (image.name == "laserIcon") {
				// The laser flips horizontally past local x 85: at x 86 the scale becomes (-1, 1),
				// at 85 or below it stays (1, 1).
				if (imageToMove.transform.localPosition.x > 85) {
					imageToMove.transform.localScale = new Vector2 (-1, 1);
				} else {
					imageToMove.transform.localScale = new Vector2 (1, 1);
				}
			}
		}


	}
	/// <summary>
	/// Each branch tweens the copy to its own fixed local position over 0.25 s and starts
	/// DisableImage, whose 0.26 s wait lets the tween land before the copy is hidden.
	/// </summary>
	public void EndDrag(RectTransform image){
		if (image.name == "BpIcon" && image.tag != "NotMove") {
		
			// With islocal true the target is a position relative to the parent, in the same space
			// as the localPosition values used in Drag.
			iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-202, -496, 0), "time", .25, "islocal", true));
			StartCoroutine ("DisableImage", imageToMove.gameObject);
			GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = false;

		}
		else if (image.name == "SthethIcon" && image.tag != "NotMove") {
			iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-30, -506, 0), "time", .25, "islocal", true));
			StartCoroutine ("DisableImage", imageToMove.gameObject);
			GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = false;

		}
		else if (image.name == "ThermometerIcon" && image.tag != "NotMove") {
			iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (200, -487, 0), "time", .25, "islocal", true));
			StartCoroutine ("DisableImage", imageToMove.gameObject);
			GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = false;

		}
		else if (image.name == "xrayIcon" && image.tag != "NotMove") {
			iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-210, -527, 0), "time", .25, "islocal", true));
			// Reverses the slide started in BeginDrag so the x-ray display leaves with the tool.
			GameObject.Find ("XrayDisplay").GetComponent<TweenPosition> ().PlayReverse ();
			StartCoroutine ("DisableImage", imageToMove.gameObject);
		}
		else if (image.name == "injectionIcon" && image.tag != "NotMove") {
			iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (14, -559, 0), "time", .25, "islocal", true));
			GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
			GameObject.Find ("Hint").GetComponent<Image> ().enabled = false;
			StartCoroutine ("DisableImage", imageToMove.gameObject);
		}
		else if (image.name == "cottonIcon" && image.tag != "NotMove"  && !StaticVariables.isBlueCotton) {
			iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (210, -521, 0), "time", .25, "islocal", true));
			StartCoroutine ("DisableImage", imageToMove.gameObject);
			StartCoroutine ("BowlMoveOut");
		}else if (image.name == "cottonIconGp2" && image.tag != "NotMove") {
			iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-74, -523, 0), "time", .25, "islocal", true));
			StartCoroutine ("DisableImage", imageToMove.gameObject);
			GameObject.Find ("Hint").GetComponent<Image> ().enabled = false;
			StartCoroutine ("BowlMoveOut");
		}
		else if (image.name == "injectionIconGp2" && image.tag != "NotMove") {
			iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-226, -598, 0), "time", .25, "islocal", true));
			GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
			StartCoroutine ("DisableImage", imageToMove.gameObject);
			GameObject.Find ("Hint").GetComponent<Image> ().enabled = false;
		}else if (image.name == "knifeIconGp2" && image.tag != "NotMove" && !StaticVariables.knifeCollideWithCut) {
			iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (75, -610, 0), "time", .25, "islocal", true));
			StartCoroutine ("DisableImage", imageToMove.gameObject);
			GameObject.Find ("Hint").GetComponent<Image> ().enabled = false;
		}else if (image.name == "cameraIconGp2" && image.tag != "NotMove") {
			iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (224, -611, 0), "time", .25, "islocal", true));
			StartCoroutine ("DisableImage", imageToMove.gameObject);
			GameObject.Find ("Hint").GetComponent<Image> ().enabled = false;
		} else if (image.name == "bandageIcon" && image.tag != "NotMove") {
			// The bandage icon itself is tweened; DisableImage's bandageIcon branch then runs on
			// it.
			iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (0, -488, 0), "time", .25, "islocal", true));
			StartCoroutine ("DisableImage", imageToMove.gameObject);
		}else if (image.name == "laserIcon" && image.tag != "NotMove") {
			// Stops the laser sound when the drag ends; requires an active object named
			// LazerSound.
			GameObject.Find("LazerSound").GetComponent<AudioSource>().Stop();
			iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-324, -588, 0), "time", .25, "islocal", true));
			StartCoroutine ("DisableImage", imageToMove.gameObject);
			GameObject.Find ("Hint").GetComponent<Image> ().enabled = false;
		}else if (image.name == "dropperIcon" && image.tag != "NotMove") {
			iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (199.5f, -525, 0), "time", .25, "islocal", true));
			StartCoroutine ("DisableImage", imageToMove.gameObject);
			GameObject.Find ("Hint").GetComponent<Image> ().enabled = false;
		}
		else if (image.name == "vaccumIcon" && image.tag != "NotMove") {
			iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (-9.8f, -651, 0), "time", .25, "islocal", true));
			StartCoroutine ("DisableImage", imageToMove.gameObject);
			GameObject.Find ("Hint").GetComponent<Image> ().enabled = false;
		}
		else if (image.name == "SyrupSpoonIcon" && image.tag != "NotMove") {
			iTween.MoveTo (imageToMove, iTween.Hash ("position", new Vector3 (44, -502, 0), "time", .25, "islocal", true));
			StartCoroutine ("DisableImage", imageToMove.gameObject);
		}
	}
	public void injectionFillingDrag(RectTransform image){
		
	
		// While injHandleBool is set, each call lowers the plunger 5 local units and shrinks
		// injectionFill's y scale by 0.04, so filling speed depends on how many drag events
		// arrive, not on how far the pointer moves; starting from y -29, eight calls reach -69 and
		// remove 0.32 of scale.
		if(StaticVariables.injHandleBool)
		{	

			if (image.transform.localPosition.y > -69) 
			{
				image.transform.localPosition = new Vector2 (image.transform.localPosition.x, image.transform.localPosition.y - 5);
				// Checked first so repeated drag events do not restart the sound from the
				// beginning.
				if (!GameObject.Find ("InjectionSound").GetComponent<AudioSource> ().isPlaying) {
					GameObject.Find ("InjectionSound").GetComponent<AudioSource> ().Play ();
				}
				// The fill's z scale is set to 0 on every step.
				GameObject.Find("injectionFill").transform.localScale = new Vector3(GameObject.Find("injectionFill").transform.localScale.x, GameObject.Find("injectionFill").transform.localScale.y-.04f,0);

				// Tested after the move so the call that reaches -69 triggers it; the outer y test
				// skips later calls and injectionAnimFinishBool also blocks a repeat.
				if (image.transform.localPosition.y <= -69 && !StaticVariables.injectionAnimFinishBool) {
					MonoBehaviour.print ("InjectionFilled");
					StaticVariables.injectionAnimFinishBool = true;
					GameObject.Find ("CircleHint").GetComponent<Image> ().enabled = false;
					// After a 0.5 s delay the group moves from the plunger's local position to (8,
					// -509) over 0.5 s, then InjectionMoveBack runs.
					movingInjectionGp1.AddComponent<TweenPosition> ();
					movingInjectionGp1.GetComponent<TweenPosition> ().from = image.transform.localPosition;
					movingInjectionGp1.GetComponent<TweenPosition> ().to = new Vector2 (8f, -509f);
					movingInjectionGp1.GetComponent<TweenPosition> ().duration =.5f;
					movingInjectionGp1.GetComponent<TweenPosition> ().enabled = true;
					movingInjectionGp1.GetComponent<TweenPosition> ().delay = .5f;
					movingInjectionGp1.GetComponent<TweenPosition> ().AddOnFinished(InjectionMoveBack);
				}
			} 
		}
		lastTouchPosition = Input.mousePosition;

	}
	public void injectionFillingDragGp2(RectTransform image){


		// Same filling steps as injectionFillingDrag, gated by injHandleBoolGp2; only the outer y
		// test limits the finish block to the crossing call.
		if(StaticVariables.injHandleBoolGp2)
		{	

			if (image.transform.localPosition.y > -69) 
			{
				image.transform.localPosition = new Vector2 (image.transform.localPosition.x, image.transform.localPosition.y - 5);
				if (!GameObject.Find ("InjectionSound").GetComponent<AudioSource> ().isPlaying) {
					GameObject.Find ("InjectionSound").GetComponent<AudioSource> ().Play ();
				}
				GameObject.Find("injectionFill").transform.localScale = new Vector3(GameObject.Find("injectionFill").transform.localScale.x, GameObject.Find("injectionFill").transform.localScale.y-.04f,0);

				if (image.transform.localPosition.y <= -69) {
					StaticVariables.injectionAnimFinishBoolGp2 = true;
					movingInjectionGp2.AddComponent<TweenPosition> ();
					movingInjectionGp2.GetComponent<TweenPosition> ().from = image.transform.localPosition;
					// The return target matches EndDrag's target for injectionIconGp2.
					movingInjectionGp2.GetComponent<TweenPosition> ().to = new Vector2 (-226f, -598f);
					movingInjectionGp2.GetComponent<TweenPosition> ().duration =.5f;
					movingInjectionGp2.GetComponent<TweenPosition> ().enabled = true;
					movingInjectionGp2.GetComponent<TweenPosition> ().delay = .5f;
					movingInjectionGp2.GetComponent<TweenPosition> ().AddOnFinished(InjectionMoveBack);
				}
			} 
		}
		lastTouchPosition3 = Input.mousePosition;

	}
	public void InjectionMoveBack()
	{
		// Runs when a syringe tween finishes and branches on gamePlayNo, not on which syringe
		// finished.
		if (StaticVariables.gamePlayNo == 1) {
			movingInjectionGp1.SetActive (false);
			GameObject.Find ("StarParticles").GetComponent<RectTransform>().anchoredPosition = new Vector2 (-17,-171);
			GameObject.Find ("StarParticles").GetComponent<ParticleSystem>().Play ();
			GameObject.Find ("injectionIcon").GetComponent<Image> ().sprite =Resources.Load<Sprite> ("Gameplay 1/injection_button");
			GameObject.Find ("injectionIcon").GetComponent<Image> ().enabled = true;
			// Locking the injection icon and untagging the cotton icon lets BeginDrag accept
			// cotton while refusing another injection.
			GameObject.Find ("injectionIcon").tag = "NotMove";

			GameObject.Find ("cottonIcon").tag = "Untagged";
		}
		else if (StaticVariables.gamePlayNo == 2) {
				movingInjectionGp2.SetActive (false);
				GameObject.Find ("injectionIconGp2").GetComponent<Image> ().sprite =Resources.Load<Sprite> ("Gameplay 2/injection_button");
				GameObject.Find ("injectionIconGp2").GetComponent<Image> ().enabled = true;
			if(!StaticVariables.FirstSurgeryDone)
			{
				// The star position depends on FirstSurgeryDone, whether CharacterSelect is below
				// 3, and which sides are treated: for example, first surgery not done,
				// CharacterSelect 1, left not done gives (-146, -62). When no inner branch
				// matches, as with CharacterSelect 3, first surgery not done and left not done,
				// the particles play at their previous position.
				if (StaticVariables.CharacterSelect < 3) {
					if (!StaticVariables.LeftInnerTreatDone) {
						GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-146, -62);
					} else if (StaticVariables.LeftInnerTreatDone && !StaticVariables.RightInnerTreatDone) {
						GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (179, -62);
					}

				} else if (StaticVariables.CharacterSelect > 2) {
					if (StaticVariables.LeftInnerTreatDone && !StaticVariables.RightInnerTreatDone) {
						GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-49, -68);
					} else if (StaticVariables.LeftInnerTreatDone && StaticVariables.RightInnerTreatDone) {
						GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (179, -202);

					}
				}
			}
			else if(StaticVariables.FirstSurgeryDone)
			{
				if (StaticVariables.CharacterSelect < 3) {
					if (!StaticVariables.LeftInnerTreatDone) {
						GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-46, -62);
					} else if (StaticVariables.LeftInnerTreatDone && !StaticVariables.RightInnerTreatDone) {
						GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (127, -62);
					}

				} else if (StaticVariables.CharacterSelect > 2) {
					if (!StaticVariables.LeftInnerTreatDone) {
						 GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-189, -210);
					} else if (StaticVariables.LeftInnerTreatDone && !StaticVariables.RightInnerTreatDone) {
						GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (231, -202);
					}
				}
			}

				// Played after the position is chosen, so the burst appears at the new spot.
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
				// Same locking as in gameplay 1: injection locked, cotton released.
				GameObject.Find ("injectionIconGp2").tag = "NotMove";
				GameObject.Find ("cottonIconGp2").tag = "Untagged";

		}
	}
	public void MarkerDrag(RectTransform image)
	{
		// Four cut images are chosen by FirstSurgeryDone and LeftInnerTreatDone: cut, cut3, cutb
		// and cut3b.
		if(!StaticVariables.FirstSurgeryDone)
		{
			if(!StaticVariables.LeftInnerTreatDone)
			{
				// Screen y grows upward, so only downward strokes cut; each step moves the knife 3
				// units down and adds 0.013 fill, so an empty cut fills after 77 steps (76 give
				// 0.988, 77 give 1.001). On the first call lastTouchPosition2 is (0, 0), so
				// nothing advances.
				if(StaticVariables.knifeCollideWithCut && Input.mousePosition.y < lastTouchPosition2.y && GameObject.Find("cut").GetComponent<Image> ().fillAmount < 1) 
				{
					image.transform.localPosition = new Vector3 (image.transform.localPosition.x, image.transform.localPosition.y - 3, 0);
					GameObject.Find ("cut").GetComponent<Image> ().fillAmount += .013f;
				} 
				else if(GameObject.Find("cut").GetComponent<Image> ().fillAmount >= 1 && image.tag != "NotMove")
				{

					GameObject.Find ("Hint").GetComponent<Image> ().enabled = false;
					// The NotMove tag makes this finish block run once and makes Drag and EndDrag
					// ignore the knife afterwards.
					image.tag = "NotMove";
					// Untagging the camera icon lets BeginDrag accept it, so the camera step
					// follows the cut.
					GameObject.Find ("cameraIconGp2").tag = "Untagged";
					iTween.MoveTo (image.gameObject, iTween.Hash ("position", new Vector3 (75, -610, 0), "time", .25, "islocal", true));
					GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
					// Hides the copy held in imageToMove after the 0.25 s return tween, restoring
					// the knife icon sprite when that copy is movingKnifeGp2.
					StartCoroutine ("DisableImage", imageToMove.gameObject);
				}
			}
			else if(StaticVariables.LeftInnerTreatDone)
			{
				// Same cut steps on cut3 once the left side is done.
				if(StaticVariables.knifeCollideWithCut && Input.mousePosition.y < lastTouchPosition2.y && GameObject.Find("cut3").GetComponent<Image> ().fillAmount < 1) 
				{
					image.transform.localPosition = new Vector3 (image.transform.localPosition.x, image.transform.localPosition.y - 3, 0);
					GameObject.Find ("cut3").GetComponent<Image> ().fillAmount += .013f;
				} 
				else if(GameObject.Find("cut3").GetComponent<Image> ().fillAmount >= 1 && image.tag != "NotMove")
				{
					GameObject.Find ("Hint").GetComponent<Image> ().enabled = false;
					image.tag = "NotMove";
					GameObject.Find ("cameraIconGp2").tag = "Untagged";
					iTween.MoveTo (image.gameObject, iTween.Hash ("position", new Vector3 (75, -610, 0), "time", .25, "islocal", true));
					GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
					StartCoroutine ("DisableImage", imageToMove.gameObject);
				}

			}
			
		}
		else if(StaticVariables.FirstSurgeryDone)
		{
			if(!StaticVariables.LeftInnerTreatDone)
			{
				// Same cut steps on cutb after the first surgery.
				if(StaticVariables.knifeCollideWithCut && Input.mousePosition.y < lastTouchPosition2.y && GameObject.Find("cutb").GetComponent<Image> ().fillAmount < 1) 
				{
					image.transform.localPosition = new Vector3 (image.transform.localPosition.x, image.transform.localPosition.y - 3, 0);
					GameObject.Find ("cutb").GetComponent<Image> ().fillAmount += .013f;
				} 
				else if(GameObject.Find("cutb").GetComponent<Image> ().fillAmount >= 1 && image.tag != "NotMove")
				{
					GameObject.Find ("Hint").GetComponent<Image> ().enabled = false;
					image.tag = "NotMove";
					GameObject.Find ("cameraIconGp2").tag = "Untagged";
					iTween.MoveTo (image.gameObject, iTween.Hash ("position", new Vector3 (75, -610, 0), "time", .25, "islocal", true));
					GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
					StartCoroutine ("DisableImage", imageToMove.gameObject);
				}
			}
			else if(StaticVariables.LeftInnerTreatDone)
			{
				// Same cut steps on cut3b for the second side after the first surgery.
				if(StaticVariables.knifeCollideWithCut && Input.mousePosition.y < lastTouchPosition2.y && GameObject.Find("cut3b").GetComponent<Image> ().fillAmount < 1) 
				{
					image.transform.localPosition = new Vector3 (image.transform.localPosition.x, image.transform.localPosition.y - 3, 0);
					GameObject.Find ("cut3b").GetComponent<Image> ().fillAmount += .013f;
				} 
				else if(GameObject.Find("cut3b").GetComponent<Image> ().fillAmount >= 1 && image.tag != "NotMove")
				{

					GameObject.Find ("Hint").GetComponent<Image> ().enabled = false;
					image.tag = "NotMove";
					GameObject.Find ("cameraIconGp2").tag = "Untagged";
					iTween.MoveTo (image.gameObject, iTween.Hash ("position", new Vector3 (75, -610, 0), "time", .25, "islocal", true));
					GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
					StartCoroutine ("DisableImage", imageToMove.gameObject);
				}

			}

		}

		// Stored after the checks so the next call compares against this event.
		lastTouchPosition2 = Input.mousePosition;
	}

	//--------------------------------Coroutine Section-------------------------------------------
	IEnumerator DisableImage(GameObject obj){
		// Waits 0.26 s, just past the 0.25 s return tweens in EndDrag and MarkerDrag, so the copy
		// is hidden after it lands.
		yield return new WaitForSeconds (.26f);
		MonoBehaviour.print ("obj : " + obj.name);
		// Matches the copy by name, hides it, restores its icon's sprite and pulses the icon; a
		// name not listed does nothing after the wait.
		if (obj.name == "movingBpTool") {
			obj.GetComponent<Image> ().enabled = false;
			GameObject.Find ("BpIcon").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay 1/first tool/bp_button");
			StartCoroutine ("ButtonViberation", GameObject.Find ("BpIcon").gameObject);

		}
		else if (obj.name == "movingSthethTool"){
			obj.GetComponent<Image> ().enabled = false;
			GameObject.Find ("SthethIcon").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay 1/first tool/heartbeat_button");
			StartCoroutine ("ButtonViberation", GameObject.Find ("SthethIcon").gameObject);

		}
		else if (obj.name == "movingThermometer"){
			obj.GetComponent<Image> ().enabled = false;
			GameObject.Find ("ThermometerIcon").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Gameplay 1/first tool/temperature_button");
			StartCoroutine ("ButtonViberation", GameObject.Find ("ThermometerIcon").gameObject);

		}
		else if (obj.name == "movingXray"){
			obj.GetComponent<Image> ().enabled = false;
			GameObject.Find ("xrayIcon").GetComponent<Image> ().sprite =  Resources.Load<Sprite> ("Gameplay 1/xray_button");
			StartCoroutine ("ButtonViberation", GameObject.Find ("xrayIcon").gameObject);

		}
		else if (obj.name == "movingInjection"){
			// Injection copies are deactivated, not just hidden, so BeginDrag has to activate
			// their groups again before it can find them.
			obj.SetActive (false);
			GameObject.Find ("injectionIcon").GetComponent<Image> ().sprite =  Resources.Load<Sprite> ("Gameplay 1/injection_button");
			StartCoroutine ("ButtonViberation", GameObject.Find ("injectionIcon").gameObject);
		}
		else if (obj.name == "movingCotton"){
			// Clearing the lock lets BeginDrag accept the cotton icon again.
			StaticVariables.bowlIconTouch = false;
			obj.GetComponent<Image> ().enabled = false;
			GameObject.Find ("cottonIcon").GetComponent<Image> ().sprite =  Resources.Load<Sprite> ("Gameplay 1/cotton_button");
			StartCoroutine ("ButtonViberation", GameObject.Find ("cottonIcon").gameObject);
		}

		else if (obj.name == "movingCottonGp2"){
			// Gameplay 2 counterpart: releases the cotton lock set in BeginDrag.
			StaticVariables.bowlIconTouchGp2 = false;
			obj.GetComponent<Image> ().enabled = false;
			GameObject.Find ("cottonIconGp2").GetComponent<Image> ().sprite =  Resources.Load<Sprite> ("Gameplay 2/cotton_button");
			StartCoroutine ("ButtonViberation", GameObject.Find ("cottonIconGp2").gameObject);
		}
		else if (obj.name == "movingInjectionGp2"){
			obj.SetActive (false);
			GameObject.Find ("injectionIconGp2").GetComponent<Image> ().sprite =  Resources.Load<Sprite> ("Gameplay 2/injection_button");
			StartCoroutine ("ButtonViberation", GameObject.Find ("injectionIconGp2").gameObject);
		}
		else if (obj.name == "movingKnifeGp2"){
			obj.GetComponent<Image> ().enabled = false;
			GameObject.Find ("knifeIconGp2").GetComponent<Image> ().sprite =  Resources.Load<Sprite> ("Gameplay 2/knife_button");
			StartCoroutine ("ButtonViberation", GameObject.Find ("knifeIconGp2").gameObject);
		}
		else if (obj.name == "movingCameraGp2"){
			obj.GetComponent<Image> ().enabled = false;
			GameObject.Find ("cameraIconGp2").GetComponent<Image> ().sprite =  Resources.Load<Sprite> ("Gameplay 2/camera_button");
			StartCoroutine ("ButtonViberation", GameObject.Find ("cameraIconGp2").gameObject);
		}
		else if (obj.name == "bandageIcon"){
			obj.GetComponent<Image> ().enabled = false;
			GameObject.Find ("bandageIcon").GetComponent<Image> ().enabled = true;
		}
		else if (obj.name == "movingLaser"){
			obj.GetComponent<Image> ().enabled = false;
			GameObject.Find ("laserIcon").GetComponent<Image> ().sprite =  Resources.Load<Sprite> ("Gameplay 3/laser_button");
			StartCoroutine ("ButtonViberation", GameObject.Find ("laserIcon").gameObject);
		}
		else if (obj.name == "movingDropper"){
			obj.GetComponent<Image> ().enabled = false;
			GameObject.Find ("dropperIcon").GetComponent<Image> ().sprite =  Resources.Load<Sprite> ("Gameplay 3/dropper_button");
			StartCoroutine ("ButtonViberation", GameObject.Find ("dropperIcon").gameObject);
		}
		else if (obj.name == "movingVaccum"){
			obj.GetComponent<Image> ().enabled = false;
			GameObject.Find ("vaccumIcon").GetComponent<Image> ().sprite =  Resources.Load<Sprite> ("Gameplay 3/vaccum_button");
			StartCoroutine ("ButtonViberation", GameObject.Find ("vaccumIcon").gameObject);
		}
		else if (obj.name == "movingSpoon"){
			obj.GetComponent<Image> ().enabled = false;
			// The spoon's child image is hidden along with it, matching BeginDrag.
			obj.transform.GetChild (0).GetComponent<Image> ().enabled = false;
			GameObject.Find ("SyrupSpoonIcon").GetComponent<Image> ().sprite =  Resources.Load<Sprite> ("Final Screen/medicine_button");
			StartCoroutine ("ButtonViberation", GameObject.Find ("SyrupSpoonIcon").gameObject);
		}
	}
	IEnumerator ButtonViberation(GameObject obj){
		// A 0.02 s wait before the pulse starts.
		yield return new WaitForSeconds (.02f);

		// Adds a TweenScale that grows the button from 1 to 1.2 over 0.1 s, waits, plays it back,
		// then removes it through ButtonTweenDestroy. The field is shared, so only one pulse runs
		// at a time across all buttons.
		if (tweenDestroy) {
			tweenDestroy = false;
			obj.gameObject.AddComponent<TweenScale> ();
			obj.GetComponent<TweenScale> ().from = new Vector2 (1f,1f);
			obj.GetComponent<TweenScale> ().to = new Vector2 (1.2f,1.2f);
			obj.GetComponent<TweenScale> ().duration = .1f;
			obj.GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (.1f);
			obj.GetComponent<TweenScale> ().PlayReverse ();
			StartCoroutine ("ButtonTweenDestroy", obj.gameObject);
		}

	}
	IEnumerator ButtonTweenDestroy(GameObject gobject){
		// Waits 0.1 s for the reverse scale to finish before removing the tween and reopening the
		// pulse gate.
		yield return new WaitForSeconds (.1f);
		Destroy (gobject.GetComponent<TweenScale> ());
		tweenDestroy = true;

	}
	IEnumerator BowlMoveIn(){
		// A zero-second wait defers the rest to a later frame.
		yield return new WaitForSeconds (0);
		if (StaticVariables.gamePlayNo == 1) {
			// The first time, this adds a tween sliding the bowl from x 697 to 166 over 0.1 s and
			// sets the StaticVariables flag; after that it only replays the existing tween
			// forward.
			if (!StaticVariables.bowlAnimationBool) {
				StaticVariables.bowlAnimationBool = true;
				bowl.AddComponent<TweenPosition> ();
				bowl.GetComponent<TweenPosition> ().from = new Vector2 (697f,-206f);
				bowl.GetComponent<TweenPosition> ().to = new Vector2 (166f,-206f);
				bowl.GetComponent<TweenPosition> ().duration = .1f;
				bowl.GetComponent<TweenPosition> ().enabled = true;
				// Set to play once instead of looping.
				bowl.GetComponent<TweenPosition> ().style = TweenColor.Style.Once;
			} else {
				
				bowl.GetComponent<TweenPosition> ().PlayForward ();
			}
		}
		else if (StaticVariables.gamePlayNo == 2) {
			if (!StaticVariables.bowlAnimationBoolGp2) {
				// Gameplay 2 bowl uses the same path and timing with its own flag.
				StaticVariables.bowlAnimationBoolGp2 = true;
				bowlGp2.AddComponent<TweenPosition> ();
				bowlGp2.GetComponent<TweenPosition> ().from = new Vector2 (697f,-206f);
				bowlGp2.GetComponent<TweenPosition> ().to = new Vector2 (166f,-206f);
				bowlGp2.GetComponent<TweenPosition> ().duration = .1f;
				bowlGp2.GetComponent<TweenPosition> ().enabled = true;
				bowlGp2.GetComponent<TweenPosition> ().style = TweenColor.Style.Once;
			} else {

				bowlGp2.GetComponent<TweenPosition> ().PlayForward ();
			}
		}
	}
	IEnumerator BowlMoveOut(){
		// PlayReverse needs the TweenPosition added by BowlMoveIn; GetComponent returns null if
		// BowlMoveIn has not yet run for this bowl.
		yield return new WaitForSeconds (0);
		if (StaticVariables.gamePlayNo == 1) {
			bowl.GetComponent<TweenPosition> ().PlayReverse ();
		}
		else if (StaticVariables.gamePlayNo == 2) {
			
			bowlGp2.GetComponent<TweenPosition> ().PlayReverse ();
		}
	}
	public void ChadarButtonPress(RectTransform image){
		MonoBehaviour.print ("Button Chadar");
		// Enables the TweenPosition on Chadar, then animates the pressed button away.
		GameObject.Find("Chadar").GetComponent<TweenPosition>().enabled = true;
		StartCoroutine ("ClothButtonMoveBack", image.gameObject);
	}
	IEnumerator ClothButtonMoveBack(GameObject image){
		// After 0.5 s the button grows to 1.2 over 0.15 s, then shrinks from 1.2 to 0 over 0.03 s,
		// ending near zero scale before NextButtonFinal is shown.
		yield return new WaitForSeconds (.5f);
		image.gameObject.AddComponent<TweenScale> ();
		image.GetComponent<TweenScale> ().from = new Vector2 (1f,1f);
		image.GetComponent<TweenScale> ().to = new Vector2 (1.2f,1.2f);
		image.GetComponent<TweenScale> ().duration = .15f;
		image.GetComponent<TweenScale> ().enabled = true;
		yield return new WaitForSeconds (.15f);
		// Removed before the next AddComponent so GetComponent finds the new shrink tween rather
		// than the finished grow tween.
		Destroy(image.GetComponent<TweenScale> ());
		yield return new WaitForSeconds (.01f);
		image.gameObject.AddComponent<TweenScale> ();
		image.GetComponent<TweenScale> ().from = new Vector2 (1.2f,1.2f);
		image.GetComponent<TweenScale> ().to = new Vector2 (0,0);
		image.GetComponent<TweenScale> ().duration = .03f;
		image.GetComponent<TweenScale> ().enabled = true;
		yield return new WaitForSeconds (.03f);
		Destroy (image.GetComponent<TweenScale> ());
		// Shows the next button only after the cloth button has shrunk away.
		GameObject.Find("NextButtonFinal").GetComponent<Image> ().enabled = true;
	}
	public void NextButtonFinal(RectTransform image){
		// Loads the scene named LastScreen, which must be included in the build.
		Application.LoadLevel("LastScreen");
	}

}
