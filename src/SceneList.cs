/*
 * Gives one game level its data and scoring, chosen by its index in the scene table. The
 * constructor fills name, type, high grade, own score and high score from DbData, and takes the
 * goal score from EvaluateValues(1). Each of the three Evaluate methods switches on Index and
 * forwards to a static method of one of twelve per-level classes. Any Index outside 1 to 12 makes
 * them return 0.
 */
using UnityEngine;

// *
// *  记录游戏场景信息
// *
public class SceneList : SceneEntity {

	// *
	// *  @param index 配置表TABLE_INDEX_SCENELIST
	public SceneList(int index){
		Index = index;
		Name = DbData.GetDbSceneName(Index);
		// Must stay after Index is set, because EvaluateValues picks the level by Index; with
		// Index still 0 the goal score would come out as 0.
		GoalScore = EvaluateValues(1);	
		Type = DbData.GetDbType(Index);	
		HighGrade = DbData.GetDbHighGrade(Index);	
		OwnScore = DbData.GetDbOwnScore(Index);	
		HighScore = DbData.GetDbHighScore(Index);	
	}
	
	// *
	// *  统计分数
	// *  @param time 剩余时间dc.time
	// *  @return 分数
	public override int EvaluateScore(float time){
		Debug.Log("index:::"+Index);
		int value = 0;
		// Indexes 1 to 12 map to level classes in a fixed order that does not follow their names
		// (2 goes to Scene1, 11 to Scene2), so keep this mapping identical in all three switches.
		switch(Index){
			case 1:
			value = SceneMzbxs.EvaluateScore(time);
			break;
			case 2:
			value = Scene1.EvaluateScore(time);
			break;
			case 3:
			value = SceneXddg.EvaluateScore(time);
			break;
			case 4:
			value = SceneBwbl.EvaluateScore(time);
			break;
			case 5:
			value = Scene5.EvaluateScore(time);
			break;
			case 6:
			value = Scene6.EvaluateScore(time);
			break;
			case 7:
			value = SceneHxdr.EvaluateScore(time);
			break;
			case 8:
			value = Scene3.EvaluateScore(time);
			break;
			case 9:
			value = Scene4.EvaluateScore(time);
			break;
			case 10:
			value = SceneGzhdj.EvaluateScore(time);
			break;
			case 11:
			value = Scene2.EvaluateScore(time);
			break;
			case 12:
			value = SceneLzxxdn.EvaluateScore(time);
			break;
		}
		return value;
	}
	
	// *
	// *  统计等级
	// *  @param time 剩余时间dc.time
	// *  @return 等级 1:E 2:D 3:C 4:B 5:A 6:S 7:X
	public override int EvaluateGrade(int time){
		int value = 0;
		// Same Index mapping as EvaluateScore, with the remaining time passed on as an int.
		switch(Index){
			case 1:
			value = SceneMzbxs.EvaluateGrade(time);
			break;
			case 2:
			value = Scene1.EvaluateGrade(time);
			break;
			case 3:
			value = SceneXddg.EvaluateGrade(time);
			break;
			case 4:
			value = SceneBwbl.EvaluateGrade(time);
			break;
			case 5:
			value = Scene5.EvaluateGrade(time);
			break;
			case 6:
			value = Scene6.EvaluateGrade(time);
			break;
			case 7:
			value = SceneHxdr.EvaluateGrade(time);
			break;
			case 8:
			value = Scene3.EvaluateGrade(time);
			break;
			case 9:
			value = Scene4.EvaluateGrade(time);
			break;
			case 10:
			value = SceneGzhdj.EvaluateGrade(time);
			break;
			case 11:
			value = Scene2.EvaluateGrade(time);
			break;
			case 12:
			value = SceneLzxxdn.EvaluateGrade(time);
			break;
		}
		return value;
	}
	
	
	// *
	// *  统计参数值
	// *  @return 视具体情况而定
	public override int EvaluateValues(int index){
		int value = 0;
		// The index argument is passed through unchanged; callers here use 1 for the goal score
		// and 1 to 6 for the per-grade labels.
		switch(Index){
			case 1:
			value = SceneMzbxs.EvaluateValues(index);
			break;
			case 2:
			value = Scene1.EvaluateValues(index);
			break;
			case 3:
			value = SceneXddg.EvaluateValues(index);
			break;
			case 4:
			value = SceneBwbl.EvaluateValues(index);
			break;
			case 5:
			value = Scene5.EvaluateValues(index);
			break;
			case 6:
			value = Scene6.EvaluateValues(index);
			break;
			case 7:
			value = SceneHxdr.EvaluateValues(index);
			break;
			case 8:
			value = Scene3.EvaluateValues(index);
			break;
			case 9:
			value = Scene4.EvaluateValues(index);
			break;
			case 10:
			value = SceneGzhdj.EvaluateValues(index);
			break;
			case 11:
			value = Scene2.EvaluateValues(index);
			break;
			case 12:
			value = SceneLzxxdn.EvaluateValues(index);
			break;
		}
		return value;
	}
}
