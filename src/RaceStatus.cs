using UnityEngine;

/// <summary>
/// Invalid is -1 so that the following states start from 0.
/// </summary>
public enum RaceStatus {
    Invalid = -1,  // 无效状态

    Idle,   // 未开始比赛，可以通过修改油漆颜色、改调赛车，等待进入比赛
    Ready,  // 车静止准备开始时，还可以改调赛车(改油漆颜色已经失效)，此时只是等待玩家准备开始比赛
    Racing, // 车可以移动，正式开始比赛进行中，不能改调赛车
    Paused, // 暂停比赛，此时玩家可以改调赛车-或正式继续比赛, 不能进行其它操作
    Stoped, // 比赛将结束后的状态，此状态打开后将取消所有倒计时工作，等待收取奖励，只有此状态下才能取消车的暂停
}
