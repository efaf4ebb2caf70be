/// <summary>
/// Holds the same lookups as Scene2, with tighter bounds: round times split at 0.6, 1.0 and 1.5
/// seconds into 1 to 4, and integer grades are bucketed against a table running from 1300 to 1720.
/// </summary>
public class Scene3
{
    public static int[] gScores = new []{1720, 1650, 1580, 1510, 1440, 1370, 1300};
    public static int EvaluateValues(int index)
    {
        return gScores[index];
    }

    public static int EvaluateScore(float time)
    {
        if(time <= 0.6f)
        {
            return 1;
        }

        if(time <= 1.0f)
        {
            return 2;
        }

        if(time <= 1.5f)
        {
            return 3;
        }

        return 4;
    }

    public static int EvaluateGrade(int time)
    {
        // The smallest threshold is tested first. For example, 1400 fails 1300 and 1370, passes
        // 1440 and returns 4. Values above 1650 fall through to 0, and gScores[0] is unused here.
        if(time <= gScores[6])
        {
            return 6;
        }

        if(time <= gScores[5])
        {
            return 5;
        }

        if(time <= gScores[4])
        {
            return 4;
        }

        if(time <= gScores[3])
        {
            return 3;
        }

        if(time <= gScores[2])
        {
            return 2;
        }

        if(time <= gScores[1])
        {
            return 1;
        }

        return 0;
    }
}
