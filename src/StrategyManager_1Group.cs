public class StrategyManager_1Group : StrategyManager_3Group3{
    protected override void SetupGroup() {
        // Needs at least 7 opponents and 7 suggested speeds.
        for (int i = 0; i < 7; ++i) {
            race.m_cars[i].SetTopSpeed(difficultyTopSpeed[i], hero.time2100KM);
        }
        base.SetupGroup();
    }

    /// <summary>
    /// Left empty, so difficulty tables never change speeds in this manager.
    /// </summary>
    protected override void SetTopSpeed(float[,] difficulty, float topSpeed, float time2100,bool first) {
    }
}
