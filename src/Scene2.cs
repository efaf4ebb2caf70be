/// <summary>
/// Holds a seven-entry threshold table and two pure lookups: EvaluateScore buckets a time in
/// seconds into 1 to 4, and EvaluateGrade buckets an integer into 0 to 6, where smaller inputs give
/// larger results.
/// </summary>
public class Scene2
{
    public static int[] gScores = new []{3300, 3000, 2700, 2400, 2100, 1800, 1500};

    public static int EvaluateValues(int index)
    {
        return gScores[index];
    }

    public static int EvaluateScore(float time)
    {
        if(time <= 1.2f)
        {
            return 1;
        }

        if(time <= 1.4)
        {
            return 2;
        }

        if(time <= 1.6f)
        {
            return 3;
        }

        return 4;
    }

    public static int EvaluateGrade(int time)
    {
        // Checks go from the smallest threshold upward. For example, 2000 fails 1500 and 1800,
        // then passes 2100 and returns 4. gScores[0] is never read here, and anything above 3000
        // returns 0.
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
