public enum RewardType {Diamond, Life, UnlockLevel, LifeDuringPlay};
public enum FreeStuffType {Diamond, Life};

public enum AdNetworkType {None = 0, Admob, Chartboost, StartApp};
