/// <summary>
/// Splits opponents 0-2, 3-4 and 5-6 into three groups; only the last is the base group that Update
/// watches.
/// </summary>
public class StrategyManager_3Group3 : StrategyManager {
    protected StrategyGroup g1 = new StrategyGroup();
    protected StrategyGroup g2 = new StrategyGroup();

    protected override void SetupGroup() {
        g1.Add(race.m_cars[0], race.m_cars[1], race.m_cars[2]);
        g2.Add(race.m_cars[3], race.m_cars[4]);
        group.Add(race.m_cars[5], race.m_cars[6]);
    }

    protected override void SetVelocityRatio(float v) {
        g1.SetVelocityRatio(v);
        g2.SetVelocityRatio(v);
        group.SetVelocityRatio(v);
    }

    /// <summary>
    /// Row 0 of the table is for g1, row 1 for g2, row 2 for group; with first set all three take
    /// row 0. Column 0 scales top speed, column 1 the 0-100 time.
    /// </summary>
    protected override void SetTopSpeed(float[,] difficulty, float topSpeed, float time2100,bool first) {
        g1.SetTopSpeed(topSpeed * difficulty[0, 0], time2100 * difficulty[0, 1]);
        if (first) {
            g2.SetTopSpeed(topSpeed * difficulty[0, 0], time2100 * difficulty[0, 1]);
            group.SetTopSpeed(topSpeed * difficulty[0, 0], time2100 * difficulty[0, 1]);
        }
        else {
            g2.SetTopSpeed(topSpeed * difficulty[1, 0], time2100 * difficulty[1, 1]);
            group.SetTopSpeed(topSpeed * difficulty[2, 0], time2100 * difficulty[2, 1]);
        }
    }

    protected override void FireNitro4AI() {
        g1.FireNitro();
        g2.FireNitro();
        group.FireNitro();
    }

    protected override void FullNitro(float v) {
        g1.FullNitro(v);
        g2.FullNitro(v);
        group.FullNitro(v);
    }
}
