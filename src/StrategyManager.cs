using UnityEngine;

/// <summary>
/// Holds up to 4 cars and applies speed, velocity ratio and nitro changes to all of them; extra
/// adds are dropped and Add returns false.
/// </summary>
public class StrategyGroup {
    const int MAX_OPPONENT = 4;

    float topSpeed;
    float time;
    int carCount = 0;
    float vRatio = 1f;
    WMCar[] cars = new WMCar[MAX_OPPONENT];

    /// <summary>
    /// Stored values are not reapplied to cars added later.
    /// </summary>
    public void SetTopSpeed(float top, float time2100) {
        topSpeed = top;
        time = time2100;
        for (int i = 0; i < MAX_OPPONENT; ++i) {
            if (null != cars[i]) {
                cars[i].SetTopSpeed(top, time2100);
            }
        }
    }

    public void SetVelocityRatio(float r) {
        vRatio = r;
        for (int i = 0; i < MAX_OPPONENT; ++i) {
            if (null != cars[i]) {
                cars[i].VelocityRatio = r;
            }
        }
    }

    public void FireNitro() {
        for (int i = 0; i < MAX_OPPONENT; ++i) {
            if (null != cars[i]) {
                cars[i].FireNitro();
            }
        }
    }

    public void FullNitro(float v) {
        for (int i = 0; i < MAX_OPPONENT; ++i) {
            if (null != cars[i]) {
                cars[i].FullNitro2Value(v);
            }
        }
    }

    public bool Add(WMCar c) {
        if (carCount < MAX_OPPONENT) {
            cars[carCount++] = c;
            return true;
        }
        return false;
    }

    public void Add(WMCar c0, WMCar c1) {
        Add(c0);
        Add(c1);
    }

    public void Add(WMCar c0, WMCar c1, WMCar c2) {
        Add(c0);
        Add(c1);
        Add(c2);
    }

    /// <summary>
    /// Shifts later cars down so the filled slots stay contiguous from index 0, which Rank and the
    /// distance properties rely on.
    /// </summary>
    public bool Remove(WMCar_AI c) {
        for (int i = 0; i < carCount; ++i) {
            if (cars[i] == c) {
                for (int j = i + 1; j < carCount; ++j) {
                    cars[j - 1] = cars[j];
                }
                cars[--carCount] = null;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Bubble sort so that cars[j] stays ahead of any car it is Behind; MinDist then reads cars[0].
    /// </summary>
    public void Rank() {
        WMCar t = null;
        for (int i = carCount - 1; i > 0; --i) {
            for (int j = 0; j < i; ++j) {
                if (cars[j].Behind(cars[j + 1])) {
                    t = cars[j];
                    cars[j] = cars[j + 1];
                    cars[j + 1] = t;
                }
            }
        }
    }

    /// <summary>
    /// Reads cars[0] and cars[carCount-1], so the group must hold at least one car.
    /// </summary>
    public float MinDist {
        get {
            return cars[0].currentDistance;
        }
    }

    public float MaxDist {
        get {
            return cars[carCount - 1].currentDistance;
        }
    }
}

public abstract class StrategyManager : MonoBehaviour {
    public enum HeroEvent { 
        NONE,

        FireNitro,
        FireNitroEnd,
        CrashRoadSide,
        CrashAI,
        Overtake,
        Behind,
    }

    const float TESTTIME = 10;
    const float CHECK_GROUP_INTERVAL = 10f;
    const float V_RATIO = 0.4f;
    const float MIN_WAIT_DISTANCE = 200;
    const float MAX_WAIT_DISTANCE = 100;

    float beatsTime = 3;
    float minDist = 50, maxDist = 100, waitRange = 50;

    public int[] crashCountLevels = new int[3];

    protected int fireTimes;
    protected int crashTimes;
    protected RaceManager race;
    protected WMCar_Hero hero;
    protected int lap;
    protected bool halfLap;
    protected float lapLength;
    protected float[] difficultyTopSpeed;

    protected abstract void SetupGroup();
    protected abstract void SetVelocityRatio(float v);
    protected abstract void SetTopSpeed(float[,] vr, float topSpeed, float time2100, bool first);
    protected abstract void FireNitro4AI();
    protected abstract void FullNitro(float v);

    protected StrategyGroup group = new StrategyGroup();

    /// <summary>
    /// Always builds a StrategyManager_P1 whatever the story info says; topSpeed here is unused.
    /// </summary>
    public static StrategyManager Init(RaceManager race) {
        StoryModeInfo info = StoryModeManager.CurrentStoryModeInfo();

        float topSpeed = race.m_heroCar.topSpeed * RaceConst.KMH2M_PER_SECOND;
        StrategyManager mgr = null;
        mgr = race.gameObject.AddComponent<StrategyManager_P1>();
        mgr.Setup(info.Stars);
        mgr.Setup(race);
        return mgr;
    }

    void Setup(float[] suggestSpeed) {
        difficultyTopSpeed = suggestSpeed;
    }

    /// <summary>
    /// SetupGroup runs before Reset, so subclasses' Reset can already use the filled groups.
    /// </summary>
    protected virtual void Setup(RaceManager race) {
        this.race = race;
        hero = this.race.m_heroCar;
        lapLength = race.m_raceway.RoadLength;

        SetupGroup();

        Reset();
    }

    protected float TestTime {
        get {
            return beatsTime;
        }
        set {
            beatsTime = value;
        }
    }

    protected void SetWaitDistance(float min, float max) {
        minDist = min;
        maxDist = max;
        waitRange = maxDist - minDist;
    }

    public virtual void Reset() {
        crashTimes = 0;
        fireTimes = 0;
        lap = 0;
        halfLap = false;
        CancelInvoke("FireNitro4AI");
        CancelInvoke("HeartBeatTest");
        // The first heartbeat comes after 10 seconds, then every beatsTime seconds; subclasses set
        // TestTime before calling base.Reset so their interval takes effect.
        InvokeRepeating("HeartBeatTest", TESTTIME, beatsTime);
    }

    /// <summary>
    /// Only the base group is ranked and checked here; when the hero is between minDist and maxDist
    /// behind that group's first car, the ratio drops below 1. E.g. with 50/100 and the hero 75
    /// behind: d = -25, ratio 1 + 0.4*(-25)/50 = 0.8.
    /// </summary>
    protected void Update() {
        group.Rank();
        float dist = hero.currentDistance - group.MinDist;
        if (dist < -minDist && dist > -maxDist) {
            AdjustVelocityRatios(dist + minDist);
        }
    }

    protected void AdjustVelocityRatios(float d) {
        SetVelocityRatio(1 + V_RATIO * d / waitRange);
    }

    /// <summary>
    /// When a neighbour in rank is within 3 units of the hero, its AutoDriver is told to hit the
    /// hero; at most one car per check.
    /// </summary>
    void CheckGroup() {
        if (hero.position < race.RacerNumber - 1) {
            WMCar next = race.m_cars[hero.position + 1];
            if (Mathf.Abs(hero.currentDistance - next.currentDistance) < 3) {
                ((AutoDriver)next.carDriver).HitCar(hero);
                return;
            }
        }
        if (hero.position > 0) {
            WMCar front = race.m_cars[hero.position - 1];
            if (Mathf.Abs(hero.currentDistance - front.currentDistance) < 3) {
                ((AutoDriver)front.carDriver).HitCar(hero);
                return;
            }
        }
    }

    protected virtual void HeartBeatTest() {
        FireNitro4AI();
        CheckGroup();

        // Fires OnHalfLap once per lap; OnNewLap clears the flag.
        if (!halfLap && hero.wayKnow.lapDistance > lapLength * 0.5f) {
            halfLap = true;
            OnHalfLap();
        }
    }

    protected virtual void OnHalfLap() {
    }

    protected void SetAIMode(float[,] difficulty,bool first) {
        float topSpeed = hero.topSpeed;
        float time2100 = hero.time2100KM;

        // Always uses the first suggested top speed, not the hero's own values.
        SetTopSpeed(difficulty, difficultyTopSpeed[0], time2100, first);
    }

    public virtual void OnNewLap(int lap) {
        this.lap = lap;
        halfLap = false;
    }

    public void OnHeroEvent(HeroEvent evt) {
        switch (evt) {
        case HeroEvent.CrashRoadSide:
            ++crashTimes;
            OnCrashRoadSide();
            break;
        case HeroEvent.FireNitro:
            ++fireTimes;
            break;
        }
    }

    protected virtual void OnCrashRoadSide() {
    }
}
