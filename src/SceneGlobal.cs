/*
 * Holds the shared scene list and the current scene. The list is built once, on first request, and
 * each entry is filled from DbData when it is looked up by index.
 */
using System;
using System.Collections;

public class SceneGlobal {
	
	public static SceneEntity CurScene;
	public static int sceneNum = 12;
	private static ArrayList gSceneList;
	
	
	public static ArrayList GetAllScenes() {
		// Built lazily and only once, so changing sceneNum after the first call does not resize
		// the list.
		if(gSceneList == null) {
			gSceneList = new ArrayList();
			for(int i = 1; i <= sceneNum; i ++) {
				gSceneList.Add(new SceneList(i));
			}
		}
		return gSceneList;
	}
	
	/*关卡数据*/
	public static SceneEntity GetSceneByIndex(int index) {
		SceneEntity se = null;
		ArrayList sceneList = GetAllScenes();
		if(sceneList != null) {
			se = (SceneEntity)sceneList[index];
		}
		// List positions are 0-based but DbData keys are 1-based, so index 0 reads scene 1's name,
		// type, grade and scores.
		se.Name = DbData.GetDbSceneName(index+1);
		se.GoalScore = se.EvaluateValues(1);
		se.Type = DbData.GetDbType(index+1);
		se.HighGrade = DbData.GetDbHighGrade(index+1);
		se.OwnScore = DbData.GetDbOwnScore(index+1);
		se.HighScore = DbData.GetDbHighScore(index+1);
		return se;
	}
	
	
	//查询关卡数据
	public static void DataPreload() {
		// Overwrites each scene's Type with whatever FindSceneState finds for that scene's Name.
		foreach(SceneEntity s in GetAllScenes()) {
			
			s.Type = StoreLogic.FindSceneState(s.Name);
		}
	}
	
	

	
}
