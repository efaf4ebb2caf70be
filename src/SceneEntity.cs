using UnityEngine;

// *
// *  记录游戏场景信息
// *
public abstract class SceneEntity  {

	// *
	// *  @param index 配置表TABLE_INDEX_SCENELIST
	// *  @return 记录游戏场景信息
	protected int gIndex;
	protected string gName;
	protected int gHighScore;
	protected int gOwnScore;
	protected int gGoalScore;
	protected string gType;
	/// <summary>
	/// HighGrade stays text as read from the database, unlike the int grades EvaluateGrade returns.
	/// </summary>
	protected string gHighGrade;
	
	/// <summary>
	/// Each level supplies its own scoring: a score from remaining time, a grade from 1 (E) to 7
	/// (X), and per-grade values by index.
	/// </summary>
	// *
	// *  @param time 剩余时间
	// *  @return 游戏场景分数
	public abstract int EvaluateScore(float time);
	
	// *
	// *  @param time 剩余时间
	// *  @return 游戏场景等级
	public abstract int EvaluateGrade(int time);
	
	// *
	// *  @return 游戏场景分数权重值
	public abstract int EvaluateValues(int index);
	
	public int Index
    {
        get { return gIndex;}
        set { gIndex = value; }
    }
	
	public string Name
    {
        get { return gName;}
        set { gName = value; }
    }
	
	public int HighScore
    {
        get { return gHighScore;}
        set { gHighScore = value; }
    }
	
	public int OwnScore
    {
        get { return gOwnScore;}
        set { gOwnScore = value; }
    }
	
	public int GoalScore
    {
        get { return gGoalScore;}
        set { gGoalScore = value; }
    }
	
	public string Type
    {
        get { return gType;}
        set { gType = value; }
    }
	
	public string HighGrade
    {
        get { return gHighGrade;}
        set { gHighGrade = value; }
    }
	
}
