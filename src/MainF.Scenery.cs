/*
 * Sets up the racecourse scenery by making groups of similar scene objects draw with one set of
 * materials. For each group it finds one object by its hierarchy path, renames it with a "_Source"
 * suffix, and at display level 0 switches its materials to unlit shaders. It then hands that
 * object to SharedMaterialSameName with each sibling name, which renames every match and points
 * its sharedMaterials at the source renderer's materials. At display level 0 some spectator and
 * counter objects are destroyed instead of being shared.
 */
using UnityEngine;
using System;

public partial class MainF : MonoBehaviour
{
/// <summary>
/// Covers the building, tree, signboard and spectator groups under the building root. Every
/// GameObject.Find path must name an active object, because the result is used on the next line
/// with no null check.
/// </summary>
public virtual void Prepare_Building(){
	GameObject lObj= null;
			int i = 0;
	
	// The source is renamed before sharing so that it can never match a name passed to
	// SharedMaterialSameName. That matters where a sibling name equals the source's old name, as
	// in Prepare_Lugger.
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/BGTreeA001");
	lObj.name = ("BGTreeA001_Source");
	// At display level 0 the source's material is switched to an unlit shader. The targets take
	// the source's Material objects, so they pick up the same shader.
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.material.shader = Shader.Find("Unlit/Transparent");
	}
	// Each sibling name is the prefix plus the loop counter passed through PubF.CStr and
	// PubF.Right. Only names that match objects in the scene have any effect, since
	// SharedMaterialSameName does nothing when Find returns null.
	for (i=2; i<=6; i++){
		 SharedMaterialSameName(lObj, ("BGTreeA" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	for (i=1; i<=28; i++){
		 SharedMaterialSameName(lObj, ("BGTreeB" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	for (i=1; i<=3; i++){
		 SharedMaterialSameName(lObj, ("BGTreeC" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	lObj = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/Box07");
	lObj.name = ("Box07_Source");
	if (PubF.gDisplayLevel == 0){
		// Renderers with several material slots have each slot switched by index. The index must
		// exist on that renderer.
		lObj.renderer.materials[0].shader = Shader.Find("Unlit/Texture");
		lObj.renderer.materials[1].shader = Shader.Find("Unlit/Texture");
	}
	SharedMaterialSameName(lObj, "Box11");
	SharedMaterialSameName(lObj, "Box14");
	SharedMaterialSameName(lObj, "Box3586");
	SharedMaterialSameName(lObj, "Box3587");
	SharedMaterialSameName(lObj, "Box3588");
	SharedMaterialSameName(lObj, "Box3603");
	SharedMaterialSameName(lObj, "Box3604");
	SharedMaterialSameName(lObj, "Box3607");
	SharedMaterialSameName(lObj, "Box3612");
	lObj = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/Box08");
	lObj.name = ("Box08_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.material.shader = Shader.Find("Unlit/Texture");
	}
	// Numbered names cover one range, and the names outside it are listed one by one below.
	for (i=89; i<=99; i++){
		 SharedMaterialSameName(lObj, ("Box35" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	SharedMaterialSameName(lObj, "Box3605");
	SharedMaterialSameName(lObj, "Box3606");
	SharedMaterialSameName(lObj, "Box3608");
	SharedMaterialSameName(lObj, "Box3609");
	SharedMaterialSameName(lObj, "Box3610");
	SharedMaterialSameName(lObj, "Box3611");
	SharedMaterialSameName(lObj, "Box3613");
	SharedMaterialSameName(lObj, "Box3614");
	SharedMaterialSameName(lObj, "Box3615");
	SharedMaterialSameName(lObj, "Box3616");
	SharedMaterialSameName(lObj, "Box3617");
	lObj = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/GrassBar_00");
	lObj.name = ("GrassBar_00_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.material.shader = Shader.Find("Unlit/Texture");
	}
	for (i=1; i<=19; i++){
		 SharedMaterialSameName(lObj, ("GrassBar_" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	lObj = null;
	
	// At display level 0 these counters are destroyed rather than given shared materials.
	if (PubF.gDisplayLevel == 0){
		UnityEngine.Object.Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/GreenViewCounter01"));
		UnityEngine.Object.Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/GreenViewCounter06"));
		UnityEngine.Object.Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/GreenViewCounter07"));
	}else{
		lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/GreenViewCounter01");
		lObj.name = ("GreenViewCounter01_Source");
		if (PubF.gDisplayLevel == 0){
			lObj.renderer.materials[0].shader = Shader.Find("Unlit/Texture");
			lObj.renderer.materials[1].shader = Shader.Find("Unlit/Transparent");
		}
		SharedMaterialSameName(lObj, "GreenViewCounter06");
		SharedMaterialSameName(lObj, "GreenViewCounter07");
		lObj = null;
	}
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/GSLowLugger_01");
	lObj.name = ("GSLowLugger_01_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.material.shader = Shader.Find("Unlit/Transparent");
	}
	for (i=2; i<=20; i++){
		 SharedMaterialSameName(lObj, ("GSLowLugger_" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	lObj = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/LightTower00");
	lObj.name = ("LightTower00_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.material.shader = Shader.Find("Unlit/Texture");
	}
	for (i=1; i<=4; i++){
		 SharedMaterialSameName(lObj, ("LightTower" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	SharedMaterialSameName(lObj, "no_point200MS");
	SharedMaterialSameName(lObj, "no_point400MS");
	SharedMaterialSameName(lObj, "no_point400MS01");
	SharedMaterialSameName(lObj, "no_point1400MS");
	SharedMaterialSameName(lObj, "Range_Grass200");
	SharedMaterialSameName(lObj, "Range_Grass400");
	SharedMaterialSameName(lObj, "Range_Grass600");
	SharedMaterialSameName(lObj, "Range_Grass601");
	SharedMaterialSameName(lObj, "Range_Grass800");
	SharedMaterialSameName(lObj, "Range_Grass802");
	SharedMaterialSameName(lObj, "Range_Grass1000");
	SharedMaterialSameName(lObj, "Range_Grass1001");
	SharedMaterialSameName(lObj, "Range_Grass1200");
	SharedMaterialSameName(lObj, "Range_Grass1202");
	SharedMaterialSameName(lObj, "Range_Grass1400");
	SharedMaterialSameName(lObj, "Range_Grass1600");
	lObj = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBdg_Brown");
	lObj.name = ("OutsideBdg_Brown_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.materials[0].shader = Shader.Find("Unlit/Texture");
		lObj.renderer.materials[1].shader = Shader.Find("Unlit/Texture");
	}
	lObj = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBgd_White");
	lObj.name = ("OutsideBgd_White_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.materials[0].shader = Shader.Find("Unlit/Texture");
		lObj.renderer.materials[1].shader = Shader.Find("Unlit/Texture");
	}
	lObj = null;
	
	// This group is shared only at a non-zero display level. At level 0 it is left with its own
	// materials and shaders.
	if (PubF.gDisplayLevel != 0){
		lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBdg_whiteplant1");
		lObj.name = ("OutsideBdg_whiteplant1_Source");
		if (PubF.gDisplayLevel == 0){
			lObj.renderer.material.shader = Shader.Find("Unlit/Texture");
		}
		SharedMaterialSameName(lObj, "OutsideBdg_whiteplant2");
		SharedMaterialSameName(lObj, "SPGrasswall01");
		lObj = null;
	}
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/OutsideBoardA01");
	lObj.name = ("OutsideBoardA01_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.material.shader = Shader.Find("Unlit/Transparent");
	}
	for (i=2; i<=10; i++){
		 SharedMaterialSameName(lObj, ("OutsideBoardA" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	for (i=1; i<=7; i++){
		 SharedMaterialSameName(lObj, ("RotateHighLugger" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	for (i=1; i<=20; i++){
		 SharedMaterialSameName(lObj, ("SHighLugger" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	lObj = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/SPBuilding01");
	lObj.name = ("SPBuilding01_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.material.shader = Shader.Find("Unlit/Texture");
	}
	for (i=2; i<=13; i++){
		 SharedMaterialSameName(lObj, ("SPBuilding" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	for (i=36; i<=39; i++){
		 SharedMaterialSameName(lObj, ("SPBuilding" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	lObj = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/SPBuilding14");
	lObj.name = ("SPBuilding14_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.material.shader = Shader.Find("Unlit/Transparent");
	}
	for (i=15; i<=35; i++){
		 SharedMaterialSameName(lObj, ("SPBuilding" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	SharedMaterialSameName(lObj, "SPBuilding40");
	lObj = null;
	
	// Spectators_00 to Spectators_47 are destroyed at display level 0. At other levels
	// Spectators_00 becomes the source for 01 to 47.
	if (PubF.gDisplayLevel == 0){
		for (i=0; i<=47; i++){
			 UnityEngine.Object.Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/Spectators_" + PubF.Right(("0" + PubF.CStr(i)), 2)));
		}
	}else{
		lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/Spectators_00");
		lObj.name = ("Spectators_00_Source");
		if (PubF.gDisplayLevel == 0){
			lObj.renderer.material.shader = Shader.Find("Unlit/Transparent");
		}
		for (i=1; i<=47; i++){
			 SharedMaterialSameName(lObj, ("Spectators_" + PubF.Right(("0" + PubF.CStr(i)), 2)));
		}
		// Spectators_53 lies outside the numbered range, so it is shared by name. It is not
		// destroyed in the level 0 branch.
		SharedMaterialSameName(lObj, "Spectators_53");
		lObj = null;
	}
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/Tower01");
	lObj.name = ("Tower01_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.materials[0].shader = Shader.Find("Unlit/Texture");
		lObj.renderer.materials[1].shader = Shader.Find("Unlit/Texture");
		lObj.renderer.materials[2].shader = Shader.Find("Unlit/Texture");
	}
	// Tower03 below keeps its own materials. Only Tower04 takes Tower01's.
	SharedMaterialSameName(lObj, "Tower04");
	lObj = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/Tower03");
	lObj.name = ("Tower03_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.materials[0].shader = Shader.Find("Unlit/Texture");
		lObj.renderer.materials[1].shader = Shader.Find("Unlit/Texture");
		lObj.renderer.materials[2].shader = Shader.Find("Unlit/Texture");
	}
	lObj = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Building/TV05");
	lObj.name = ("TV05_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.materials[0].shader = Shader.Find("Unlit/Texture");
		lObj.renderer.materials[1].shader = Shader.Find("Unlit/Texture");
	}
	SharedMaterialSameName(lObj, "TV06");
	lObj = null;
}

/// <summary>
/// Does the same for the outside ground pieces. Each group has one source and numbered or named
/// siblings.
/// </summary>
public virtual void Prepare_OutsideGround(){
	GameObject lObj = null;
	int i = 0;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_OutsideGround/OutSideGround01");
	lObj.name = ("OutSideGround01_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.material.shader = Shader.Find("Unlit/Texture");
	}
	// The loop starts at 5 and only covers 05 to 10. OutSideGround04 is shared with the second
	// source below.
	for (i=5; i<=10; i++){
		 SharedMaterialSameName(lObj, ("OutSideGround" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	lObj = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_OutsideGround/OutSideGround03");
	lObj.name = ("OutSideGround03_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.materials[0].shader = Shader.Find("Unlit/Texture");
		lObj.renderer.materials[1].shader = Shader.Find("Unlit/Texture");
	}
	SharedMaterialSameName(lObj, "OutSideGround04");
	lObj = null;
}

/// <summary>
/// Sets which distance rails are visible from the race distance, then shares materials across the
/// rail and track groups.
/// </summary>
public virtual void Prepare_Lugger(){
	GameObject lObj = null;
	int i = 0;
	
	ObjLugger_W_Race1000 = GameObject.Find("PlayGround_HK_SaiTin_Track/Lugger_W_Race1000");
	ObjLugger_W_Race1800 = GameObject.Find("PlayGround_HK_SaiTin_Track/Lugger_W_Race1800");
	
	// A distance of 1000 shows only the 1000 rail, 1600 or 1800 shows only the 1800 rail, and any
	// other distance hides both. Hiding uses renderer.enabled, so the objects stay in the scene.
	if (RunV.gRacDistance == 1000){
		ObjLugger_W_Race1000.renderer.enabled = true;
	}else{
		ObjLugger_W_Race1000.renderer.enabled = false;
	}
	if (RunV.gRacDistance == 1600 || RunV.gRacDistance == 1800){
		ObjLugger_W_Race1800.renderer.enabled = true;
	}else{
		ObjLugger_W_Race1800.renderer.enabled = false;
	}
	ObjLugger_W_Race1000 = null;
	ObjLugger_W_Race1800 = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Track/Lugger_W_RA01");
	lObj.name = ("Lugger_W_RA01_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.material.shader = Shader.Find("Unlit/Texture");
	}
	SharedMaterialSameName(lObj, "Lugger_W_RACorner");
	SharedMaterialSameName(lObj, "Lugger_W_RA01");
	SharedMaterialSameName(lObj, "Lugger_W_RB01");
	SharedMaterialSameName(lObj, "Lugger_W_RC01");
	SharedMaterialSameName(lObj, "Lugger_W_RD01");
	SharedMaterialSameName(lObj, "Lugger_W_S01");
	SharedMaterialSameName(lObj, "Lugger_W_Sand_01");
	SharedMaterialSameName(lObj, "Lugger_WinPoint_Grass");
	SharedMaterialSameName(lObj, "Lugger_WinPoint_Sand");
	lObj = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Track/Track_Grass01");
	lObj.name = ("Track_Grass01_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.materials[0].shader = Shader.Find("Unlit/Texture");
		lObj.renderer.materials[1].shader = Shader.Find("Unlit/Texture");
	}
	// The loop starts at 2 because 01 is the source, which is now named "_Source" and would not be
	// found anyway.
	for (i=2; i<=38; i++){
		 SharedMaterialSameName(lObj, ("Track_Grass" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	lObj = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Track/Track_Grass_Rotat01");
	lObj.name = ("Track_Grass_Rotat01_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.materials[0].shader = Shader.Find("Unlit/Texture");
		lObj.renderer.materials[1].shader = Shader.Find("Unlit/Texture");
	}
	for (i=2; i<=14; i++){
		 SharedMaterialSameName(lObj, ("Track_Grass_Rotat" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	lObj = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Track/Track_Grass_Cross01");
	lObj.name = ("Track_Grass_Cross01_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.materials[0].shader = Shader.Find("Unlit/Texture");
		lObj.renderer.materials[1].shader = Shader.Find("Unlit/Texture");
		// The third slot uses a transparent shader while the first two are opaque, so slot order
		// on this renderer matters.
		lObj.renderer.materials[2].shader = Shader.Find("Unlit/Transparent");
	}
	SharedMaterialSameName(lObj, "Track_Grass_Cross02");
	lObj = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Track/Track_Land01");
	lObj.name = ("Track_Land01_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.materials[0].shader = Shader.Find("Unlit/Texture");
		lObj.renderer.materials[1].shader = Shader.Find("Unlit/Texture");
	}
	for (i=1; i<=14; i++){
		 SharedMaterialSameName(lObj, ("Track_Land" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	lObj = null;
	
	lObj = GameObject.Find("PlayGround_HK_SaiTin_Track/Track_Land_Rotat01");
	lObj.name = ("Track_Land_Rotat01_Source");
	if (PubF.gDisplayLevel == 0){
		lObj.renderer.materials[0].shader = Shader.Find("Unlit/Texture");
		lObj.renderer.materials[1].shader = Shader.Find("Unlit/Texture");
	}
	for (i=2; i<=20; i++){
		 SharedMaterialSameName(lObj, ("Track_Land_Rotat" + PubF.Right(("0" + PubF.CStr(i)), 2)));
	}
	lObj = null;
}

/// <summary>
/// Gives objects the materials of lSourceObj's renderer. With a non-empty lName it handles every
/// active object of that exact name. With an empty lName it handles only lTargetObj, which must
/// then be non-null. Every affected object is renamed so it is not handled twice.
/// </summary>
public virtual void SharedMaterialSameName(GameObject lSourceObj, string lName, GameObject lTargetObj = null){
	int i = 0;
	
	// Here lName is matched against object names anywhere in the scene, not a hierarchy path.
	// Names from different groups must therefore not collide.
	if (lName != ""){
		GameObject lNewObj;
		i = 1;
		// Each pass finds one remaining object with the name. The loop ends when none is left, so
		// a name with no matches does nothing.
		while (true){
			lNewObj = GameObject.Find(lName);
			if (lNewObj == null) break;
			// Renaming takes the object out of the next Find, which is what ends the loop. The
			// suffix counts up per call, so three objects named "TV06" become TV06_SM1, TV06_SM2
			// and TV06_SM3. The order among them follows whatever Find returns first.
			lNewObj.name = (lName + ("_SM" + i.ToString()));
			// The source's materials array is assigned as the target's sharedMaterials, so every
			// target refers to the same Material objects as the source. Any shader change made on
			// the source shows on all of them.
			lNewObj.renderer.sharedMaterials = lSourceObj.renderer.materials;
			i++;
		}
		lNewObj = null;
	}else{
		// A single given object gets a plain "_SM" suffix with no counter, then takes the same
		// materials as above.
		lTargetObj.name = (lTargetObj.name + "_SM");
		lTargetObj.renderer.sharedMaterials = lSourceObj.renderer.materials;
	}
}
}
