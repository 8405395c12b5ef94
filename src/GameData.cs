/// <summary>
/// Holds the game's tuning values in one static class: driving speeds, collision ray distances,
/// enemy traffic behaviour, upgrade and store prices, speed tiers and score multipliers, reward
/// amounts and in-app purchase items. Most members are const, so their values are compiled into
/// each place that reads them. The two reward arrays and the IapItem fields are static and are read
/// at run time. No member holds changing state, and none depends on call order.
/// </summary>
public static class GameData {
    public const float rawToRealSpeedMultiplier = 2.2f;
    public const bool useCollisionToTriggerTileSpawn = false;
    public const float doubleRewardTime = 5f;
    public const float continueTime = 10f;
    public const float playerMinSpeed = 15f;
    public const float fatalCollisionSpeedDifference = 10f;
    public const float videoInvulernerabilityTime = 3.5f;
    public const float nitroDuration = 10f;
    public const float nitroCooldown = 20f;
    public const float frontBackRaysDistance = 14f;
    public const float leftRightRaysDistance = 4f;
    public const float carThickness = 0.3f;
    public const float carLength = 2f;
    public const float enemyDrivingSpeed = 20f;
    public const float enemyDrivingSpeedRandLow = 0.8f;
    public const float enemyDrivingSpeedRandHigh = 1.4f;
    public const float enemySpeedStealPercent = 0.2f;
    public const float changeLaneSecMin = 6f;
    public const float changeLaneSecMax = 16f;
    public const float changeLaneChance = 0.3f;
    public const float changelanespeed = 0.8f;
    public const float changeLaneStartDelay = 2f;
    public const ushort upgradePercentage = 5;
    public const ushort startUpgradePrice = 500;
    public const ushort upgradePriceStepIncrement = 2;
    public const float addCashSmallPrice = 1.99f;
    public const float addCashMediumPrice = 3.99f;
    public const float addCashBigPrice = 9.99f;
    /// <summary>
    /// Pairs by index with rewardDiamondValues, both seven entries long. At each index exactly one
    /// of the two is nonzero: index 2 gives 5 diamonds and index 6 gives 10, while the others give
    /// cash only.
    /// </summary>
    public static int[] rewardCashValues = new int[] { 200, 300, 0, 800, 1200, 2000, 0 };
    public static int[] rewardDiamondValues = new int[] { 0, 0, 5, 0, 0, 0, 10 };
    public const int requiredSpeedForWarmup = 40;
    public const int requiredSpeedForSpeeding = 65;
    public const int requiredSpeedForSupersonic = 95;
    /// <summary>
    /// The five speed thresholds rise from 40 to 170 and pair by name suffix with the multiplier
    /// constants below.
    /// </summary>
    public const int requiredSpeedForHypersonic = 135;
    public const int requiredSpeedForUltrasonic = 170;
    /// <summary>
    /// Multipliers grow with each tier: 0, 0.2, 0.5, 1, then 2 at the ultrasonic threshold of 170.
    /// </summary>
    public const float multiplierScoreSpeedForWarmup = 0f;
    public const float multiplierScoreSpeedForSpeeding = .2f;
    public const float multiplierScoreSpeedForSupersonic = .5f;
    public const float multiplierScoreSpeedForHypersonic = 1f;
    public const float multiplierScoreSpeedForUltrasonic = 2f;
    public const int highSpeedScoreIncrement = 10;
    public const int bashScore = 50;
    public const int cutOvertakeScore = 50;
    public const int requiredSpeedOtherDirection = 0;
    public const float overtakeComboTimer = 5f;
    public const float distanceCashRatio = 0.1f;
    public const float overtakeCashRatio = 0.03f;
    public const float keepAboveCashRatio = 1f;
    public const float oppositeDirectionRatio = 5f;
    public const float bonusRatio = 0.1f;
    public const float distanceScoreScale = 0.4f;
    /// <summary>
    /// Evaluates to 600, written as 60 times 10.
    /// </summary>
    public const float freeClickTimer = 60f*10;
    public const int freeClickCash = 200;
    public const int videoCash = 350;
    public const int facebookCash = 500;
    public const int twitterCash = 500;
    public const int freeClickDiamonds = 1;
    public const int videoDiamonds = 0;
    public const int facebookDiamonds = 2;
    public const int twitterDiamonds = 2;
    /// <summary>
    /// Both notify delays evaluate to 86400, written as 60 * 60 * 24.
    /// </summary>
    public const long firstNotifyDelay = 60 * 60 * 24;
    public const long afterNotifyDelay = 60 * 60 * 24;
    /// <summary>
    /// Pairs a store product id with the amount it grants. The one-unit items act as single grants
    /// rather than currency bundles.
    /// </summary>
    public struct IapItem
    {
        public string id;
        public int amt;
        public IapItem(string _id, int _amt) {
            this.id = _id;
            this.amt = _amt;
        }
    }
    /// <summary>
    /// These three cash items grant 10000, 50000 and 120000 respectively.
    /// </summary>
    public static readonly IapItem smallCashAmt = new IapItem("com.selnetixgames.trafficracing.item01", 10000);
    public static readonly IapItem medCashAmt = new IapItem("com.selnetixgames.trafficracing.item02", 50000);
    public static readonly IapItem bigCashAmt = new IapItem("com.selnetixgames.trafficracing.item03", 120000);

    /// <summary>
    /// These three diamond items grant 10, 100 and 1000, each tier ten times the one before.
    /// </summary>
    public static readonly IapItem smallDiaAmt = new IapItem("com.selnetixgames.trafficracing.item04", 10);
    public static readonly IapItem medDiaAmt = new IapItem("com.selnetixgames.trafficracing.item05", 100);
    public static readonly IapItem bigDiaAmt = new IapItem("com.selnetixgames.trafficracing.item06", 1000);

    public static readonly IapItem unlockAll = new IapItem("com.selnetixgames.trafficracing.item07", 1);
    public static readonly IapItem permaDouble = new IapItem("com.selnetixgames.trafficracing.item08", 1);
    public static readonly IapItem starterPack = new IapItem("com.selnetixgames.trafficracing.item09", 1);
}
