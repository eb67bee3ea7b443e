/*
 * Holds game state in static fields so any script in any scene can read and write it without a
 * reference, and values last for the life of the app rather than one scene. Fields are grouped by
 * gameplay section, as the group comments name them. The two reset methods set chosen groups back
 * to their initializer values; fields neither method assigns keep whatever they were last set to.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour but has only static members, so no instance is needed to use it.
/// </summary>
public class StaticVariables : MonoBehaviour {
	/// <summary>
	/// SelectionScript.LoadLevel sets gamePlayNo to 1 and CharacterSelect to the picked character;
	/// AnimDelay pulses Character1 to Character4 for values 1 to 4. Neither reset method touches
	/// these two.
	/// </summary>
	public static int gamePlayNo = 1 ; 
	public static int CharacterSelect = 1;

	//GamePlay1A variables
	public static bool injHandleBool = false ;
	public static bool injectionAnimFinishBool = false ;
	public static bool movingInjectionBool = false ;
	/// <summary>
	/// Starts at 1 rather than 0, and ResetAllVariables restores that 1.
	/// </summary>
	public  static int injectionFillAmount = 1;
	public static bool buttonsAnimGp1 = false ;
	public static float cottonLiqOpacity = 0 ;
	public static bool bowlIconTouch = false ;
	public static bool bowlAnimationBool = false ;
	public static bool DipAnimationOnlyOnce = false ;
	public static bool isBlueCotton = false ;
	public static bool FirstGp1Tool1 = false ;
	/// <summary>
	/// A counter starting at 0, set back to 0 with the rest of the GamePlay1A group.
	/// </summary>
	public static int XrayCollideCount = 0 ;

	//GamePlay2B variables
	public static bool buttonsAnimGp2 = false;
	public static bool knifeCollideWithCut = false ;
	public static bool movingInjectionBoolGp2 = false ;
	public static bool movingInjectionBool2Gp2 = false ;
	public static bool injHandleBoolGp2 = false ;
	public static bool injectionAnimFinishBoolGp2 = false ;
	public static bool injHandleBool2Gp2 = false ;
	public static bool injectionAnimFinishBool2Gp2 = false ;
	public static bool bowlIconTouchGp2 = false ;
	public static bool bowlAnimationBoolGp2 = false ;
	public static bool DipAnimationOnlyOnceGp2 = false ;
	public static bool isBlueCottonGp2 = false ;
	public static float cottonLiqOpacityGp2 = 0 ;
	public static bool BandageButtonAnim = false;
	public static bool LeftCutTreatDone = false ;
	public static bool RightCutTreatDone = false ;
	public static bool LeftInnerTreatDone = false ;
	public static bool RightInnerTreatDone = false ;
	/// <summary>
	/// Left out of ResetVarForGamePlay2B, which clears every other GamePlay2B field, so only
	/// ResetAllVariables sets it back to false.
	/// </summary>
	public static bool FirstSurgeryDone = false ;

	// GamePlay3C variables
	public static bool buttonsAnimGp3 = false ;
	/// <summary>
	/// These opacities default to 1, while the cotton liquid opacities above default to 0;
	/// ResetAllVariables restores the same values.
	/// </summary>
	public static float fatOpacity1 = 1 ;
	public static float fatOpacity2 = 1 ;
	public static bool fatDone1 = false ;
	public static bool fatDone2 = false ;
	public static bool dropperCollide = false ;
	public static bool redDirt1 = false ;
	public static bool redDirt2 = false ;
	public static bool redDirt3 = false ;
	public static float redDirt1Alpha = 1 ;
	public static float redDirt2Alpha = 1 ;
	public static float redDirt3Alpha = 1 ;
	/// <summary>
	/// RandomValue and all the Vector2 points below have initializers only; neither reset method
	/// assigns them, so any change made elsewhere lasts until the app restarts.
	/// </summary>
	public static int RandomValue = 1 ;
	/// <summary>
	/// Points come in sets of four, numbered 1 to 4, for each of three fat pieces and three red
	/// dirt marks.
	/// </summary>
	public static Vector2 randomFat1Point1 = new Vector2(0,0) ;
	public static Vector2 randomFat1Point2 = new Vector2(68,75) ;
	public static Vector2 randomFat1Point3 = new Vector2(-110,75) ;
	public static Vector2 randomFat1Point4 = new Vector2(26,-3) ;
	public static Vector2 RedDirt1Point1 = new Vector2(7,301) ;
	public static Vector2 RedDirt1Point2 = new Vector2(54,379) ;
	public static Vector2 RedDirt1Point3 = new Vector2(-124,379);
	public static Vector2 RedDirt1Point4 = new Vector2(33,298) ;
	public static Vector2 randomFat2Point1 = new Vector2(0,0) ;
	public static Vector2 randomFat2Point2 = new Vector2(135,0) ;
	public static Vector2 randomFat2Point3 = new Vector2(-50,0) ;
	public static Vector2 randomFat2Point4 = new Vector2(85,-95) ;
	public static Vector2 RedDirt2Point1 = new Vector2(-105,13) ;
	public static Vector2 RedDirt2Point2 = new Vector2(14,13) ;
	public static Vector2 RedDirt2Point3 = new Vector2(-150,13) ;
	public static Vector2 RedDirt2Point4 = new Vector2(-21,-82) ;
	public static Vector2 randomFat3Point1 = new Vector2(0,0) ;
	public static Vector2 randomFat3Point2 = new Vector2(72,0) ;
	public static Vector2 randomFat3Point3 = new Vector2(9,45) ;
	public static Vector2 randomFat3Point4 = new Vector2(-54,0) ;
	public static Vector2 RedDirt3Point1 = new Vector2(54,-387) ;
	public static Vector2 RedDirt3Point2 = new Vector2(135,-369) ;
	public static Vector2 RedDirt3Point3 = new Vector2(63,-333) ;
	public static Vector2 RedDirt3Point4 = new Vector2(-9,-387);
	public static int smallFatCount = 0 ;

	//GamePlay4A variables
	public static bool buttonsAnimGp4 = false ;
	/// <summary>
	/// ResetAllVariables resets only buttonsAnimGp4 in this group, so these two flags keep their
	/// last values.
	/// </summary>
	public static bool sadAnimationBool = false ;
	public static bool smileAnimationBool = false ;

	/// <summary>
	/// Clears the GamePlay2B group except FirstSurgeryDone, so that flag survives a 2B-only reset
	/// but not a full one.
	/// </summary>
	public static void ResetVarForGamePlay2B() {
		buttonsAnimGp2 = false;
		knifeCollideWithCut = false ;
		movingInjectionBoolGp2 = false ;
		movingInjectionBool2Gp2 = false ;
		injHandleBoolGp2 = false ;
		injectionAnimFinishBoolGp2 = false ;
		injHandleBool2Gp2 = false ;
		injectionAnimFinishBool2Gp2 = false ;
		bowlIconTouchGp2 = false ;
		bowlAnimationBoolGp2 = false ;
		DipAnimationOnlyOnceGp2 = false ;
		isBlueCottonGp2 = false ;
		cottonLiqOpacityGp2 = 0 ;
		BandageButtonAnim = false;
		LeftCutTreatDone = false ;
		RightCutTreatDone = false ;
		LeftInnerTreatDone = false ;
		RightInnerTreatDone = false ;
		
	}

	/// <summary>
	/// Restores the four gameplay groups to their initializer values; gamePlayNo, CharacterSelect,
	/// RandomValue, the Vector2 points, sadAnimationBool and smileAnimationBool are left as they
	/// are.
	/// </summary>
	public static void ResetAllVariables()
	{
		//GamePlay1A variables
		injHandleBool = false ;
		injectionAnimFinishBool = false ;
		movingInjectionBool = false ;
		injectionFillAmount = 1;
		buttonsAnimGp1 = false ;
		cottonLiqOpacity = 0 ;
		bowlIconTouch = false ;
		bowlAnimationBool = false ;
		DipAnimationOnlyOnce = false ;
		isBlueCotton = false ;
		FirstGp1Tool1 = false ;
		XrayCollideCount = 0 ;
		
		//GamePlay2B variables
		buttonsAnimGp2 = false;
		knifeCollideWithCut = false ;
		movingInjectionBoolGp2 = false ;
		movingInjectionBool2Gp2 = false ;
		injHandleBoolGp2 = false ;
		injectionAnimFinishBoolGp2 = false ;
		injHandleBool2Gp2 = false ;
		injectionAnimFinishBool2Gp2 = false ;
		bowlIconTouchGp2 = false ;
		bowlAnimationBoolGp2 = false ;
		DipAnimationOnlyOnceGp2 = false ;
		isBlueCottonGp2 = false ;
		cottonLiqOpacityGp2 = 0 ;
		BandageButtonAnim = false;
		LeftCutTreatDone = false ;
		RightCutTreatDone = false ;
		LeftInnerTreatDone = false ;
		RightInnerTreatDone = false ;
		FirstSurgeryDone = false ;
		
		// GamePlay3C variables
		buttonsAnimGp3 = false ;
		fatOpacity1 = 1 ;
		fatOpacity2 = 1 ;
		fatDone1 = false ;
		fatDone2 = false ;
		dropperCollide = false ;
		redDirt1 = false ;
		redDirt2 = false ;
		redDirt3 = false ;
		redDirt1Alpha = 1 ;
		redDirt2Alpha = 1 ;
		redDirt3Alpha = 1 ;
		smallFatCount = 0 ;
		
		//GamePlay4A variables
		buttonsAnimGp4 = false ;

	}
}
