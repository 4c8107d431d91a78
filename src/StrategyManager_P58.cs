public class StrategyManager_P58 : StrategyManager_3Group3 {
    public static readonly float[,] difficultyLap = new float[,] {  {1.00f, 1.00f},
                                                                     {0.95f, 1.00f},
                                                                     {0.93f, 1.00f},
                                                                   };
    /// <summary>
    /// Row 0 also cuts the lead group's 0-100 time by 5%, so it accelerates faster.
    /// </summary>
    public static readonly float[,] difficultyHalfLap = new float[,] {  {1.10f, 0.95f},
                                                                         {1.03f, 1.00f},
                                                                         {0.97f, 1.00f},
                                                                       };

    public override void Reset() {
        TestTime = 2;
        SetAIMode(difficultyLap, false);
        SetWaitDistance(50, 150);
        base.Reset();
    }

    protected override void SetupGroup() {
        g1.Add(race.m_cars[0], race.m_cars[1], race.m_cars[2]);
        g2.Add(race.m_cars[3], race.m_cars[4]);
        group.Add(race.m_cars[5], race.m_cars[6]);
    }

    public override void OnNewLap(int lap) {
        base.OnNewLap(lap);
        switch (lap) {
        case 1:
            SetAIMode(difficultyLap, false);
            break;
        }
    }

    protected override void OnHalfLap() {
        switch (lap) {
        case 0:
            SetAIMode(difficultyHalfLap, false);
            break;
        case 1:
            SetAIMode(difficultyHalfLap, false);
            break;
        }
    }

    protected override void HeartBeatTest() {
        // Refills nitro whenever the hero is in the top three.
        if (hero.position < 3) {
            FullNitro(3);
        }
        base.HeartBeatTest();
    }
}
