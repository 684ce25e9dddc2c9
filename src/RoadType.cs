/// <summary>
/// Lists road and level kinds; RoadNum is 17, one past Turn_By_Right, and HiddenLevel01 to
/// HiddenLevel10 take 18 to 27.
/// </summary>
public enum RoadType
{
    LightExam = 0,
    LightExam_Model2 = 1,
    TeachStart,
    T_TurnLeft = 3,
    T_TurnRight,
    Cross_Straight,
    Cross_Left = 6,
    Road_90,
    Road_0,
    Parking_45,
    Parking_0,
    Parking_90,
    Overtake = 12,
    Turn_Wide,
    Turn_Narrow,
    Turn_By_Left,
    Turn_By_Right,
    RoadNum = 17,
    HiddenLevel01,
    HiddenLevel02,
    HiddenLevel03,
    HiddenLevel04,
    HiddenLevel05,
    HiddenLevel06,
    HiddenLevel07,
    HiddenLevel08,
    HiddenLevel09,
    HiddenLevel10
}
