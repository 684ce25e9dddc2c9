/*
 * Checks that SceneName_NGUI.nRoadNames, indexed by a RoadType value, gives the expected scene
 * name, RoadNum included; the second check reads the static GameConfig_NGUI.nRoadType, so it holds
 * only while that keeps its initial value.
 */
using Xunit;

public class SettingsTests
{
    [Fact]
    public void RegularExerciseNamesItsSceneByRoadType()
    {
        Assert.Equal("LightExam", SceneName_NGUI.nRoadNames[(int)RoadType.LightExam]);
        Assert.Equal("ShiZiLuKou_ZuoZhuan", SceneName_NGUI.nRoadNames[(int)GameConfig_NGUI.nRoadType]);
        Assert.Equal("ChaoChe", SceneName_NGUI.nRoadNames[(int)RoadType.Overtake]);
        Assert.Equal("Jie_BenFang_CheDao_DiaoTou", SceneName_NGUI.nRoadNames[(int)RoadType.Turn_By_Right]);
        Assert.Equal("Leve01", SceneName_NGUI.nRoadNames[(int)RoadType.RoadNum]);
    }
}
