using UnityEngine;

/// <summary>
/// Values are implicit from 0, so inserting an entry renumbers all later ones.
/// </summary>
public enum GameState_NGUI
{
    Waiting,    //等待 
    Playing,    //游戏中
    LevelUpAnimation,   //升级动画
    LevelUp,    //升级界面
    GamePause,  //游戏暂停
    TimeOut,    //超时
    Crash,      //碰撞
    OtherFail,  //其他原因导致的失败
    Resume,     //继续游戏
    GameOver,    //游戏结束
    AdShow,      //广告显示
    AdPause, //广告暂停
    Life,        //生命值
    LifeToPlay,  //生命值不足 前往游戏
    TeachChoiceControl,//教学
    TeachFinishCarIn,
    TeachFinishCarOut,
    DemoFinish,   //demo结束
};
