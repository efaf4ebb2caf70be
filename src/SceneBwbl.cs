/// <summary>
/// Stage 4, whose game is not in this version: nothing tells its own values, so it grades
/// an average reaction in ms as Scene3 does.
/// </summary>
public class SceneBwbl : Scene3 {
}
