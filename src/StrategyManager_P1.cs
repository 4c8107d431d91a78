public class StrategyManager_P1 : StrategyManager_3Group3 {
    /// <summary>
    /// Each row is {top-speed factor, 0-100 time factor} for one group, front group first.
    /// </summary>
    public static readonly float[,] difficulty10 = new float[,] {  {0.80f, 1.00f},
                                                                    {0.75f, 1.00f},
                                                                    {0.70f, 1.00f},
                                                                  };
    public static readonly float[,] difficulty1 = new float[,] {  {0.90f, 1.00f},
                                                                   {0.85f, 1.00f},
                                                                   {0.80f, 1.00f},
                                                                  };
    public static readonly float[,] difficulty4 = new float[,] {  {0.95f, 1.00f},
                                                                   {0.90f, 1.00f},
                                                                   {0.85f, 1.00f},
                                                                  };

    protected override void SetupGroup() {
        for (int i = 0; i < 7; ++i) {
            // Needs at least 7 opponents and 7 suggested speeds.
            race.m_cars[i].SetTopSpeed(difficultyTopSpeed[i], hero.time2100KM);
        }
        base.SetupGroup();
    }

    public override void Reset() {
        // Reset sets no AI mode, so speeds from SetupGroup stay until something else changes them.
        TestTime = 3;
        SetWaitDistance(50, 100);
        base.Reset();
    }
}
