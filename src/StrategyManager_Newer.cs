public class StrategyManager_NEWER : StrategyManager_3Group3 {
    public override void Reset() {
        // Beats every 4 seconds; opponents start on difficulty1 rows.
        TestTime = 4;
        SetAIMode(StrategyManager_P1.difficulty1, false);
        SetWaitDistance(50, 100);
        base.Reset();
    }

    protected override void OnHalfLap() {
        switch (lap) {
        case 0:
            // At the first half lap, a hero in the top three gets difficulty1, otherwise the
            // slower difficulty10.
            if (hero.position < 3) {
                SetAIMode(StrategyManager_P1.difficulty1, true);
            }
            else {
                SetAIMode(StrategyManager_P1.difficulty10, true);
            }
            break;
        }
    }
}
