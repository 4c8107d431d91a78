public class StrategyManager_P14 : StrategyManager_3Group3 {
    /// <summary>
    /// Row 0 above 1 lets the lead car outrun the set top speed by 10%.
    /// </summary>
    public static readonly float[,] difficultyHalfLap = new float[,] {  {1.10f, 1.00f},
                                                                         {1.00f, 1.00f},
                                                                         {0.92f, 1.00f},
                                                                       };

    public override void Reset() {
        TestTime = 3;
        SetAIMode(StrategyManager_P1.difficulty4, false);
        SetWaitDistance(50, 120);
        base.Reset();
    }

    protected override void SetupGroup() {
        // One lead car alone in g1, then three and three.
        g1.Add(race.m_cars[0]);
        g2.Add(race.m_cars[1], race.m_cars[2], race.m_cars[3]);
        group.Add(race.m_cars[4], race.m_cars[5], race.m_cars[6]);
    }

    public override void OnNewLap(int lap) {
        base.OnNewLap(lap);
        switch (lap) {
        case 1:
            SetAIMode(StrategyManager_P1.difficulty4, false);
            if (hero.position < 3) {
                // Refills nitro only for the lead car, and only when the hero is in the top three
                // at lap 1.
                g1.FullNitro(3);
            }
            break;
        }
    }

    protected override void OnHalfLap() {
        switch (lap) {
        case 0:
            SetAIMode(difficultyHalfLap, true);
            break;
        case 1:
            SetAIMode(difficultyHalfLap, false);
            break;
        }
    }

    /// <summary>
    /// Whenever the hero leads, every opponent's nitro is refilled to 3 before they fire it.
    /// </summary>
    protected override void HeartBeatTest() {
        if (hero.position < 1) {
            FullNitro(3);
        }
        base.HeartBeatTest();
    }
}
