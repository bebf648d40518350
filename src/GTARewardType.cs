/// <summary>
/// Reward kind stored in GirlGameConfigs before each rewarded video is shown.
/// </summary>
public enum GTARewardType {
    videoRewardCoins,
    videoRewardCoinsDouble,
    dontReward,
    unlockmissions,
    unlocktrain
}
