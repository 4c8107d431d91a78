/// <summary>
/// Holds a result record for one racer. The constructor keeps only the vehicle, and UpdateResult
/// copies the car's position, pass time and current lap count into rank, scores and lap.
/// </summary>
public class RaceRegister
{
    public RaceRegister(VehicleInfo vehicle, int lane)
    {
        this.vehicle = vehicle;
    }

    public void UpdateResult(WMCar carClass)
    {
        this.rank = carClass.position;
        this.scores = carClass.passTotalTime;
        this.lap = carClass.currentNum;
    }

    public VehicleInfo vehicle;

    public int rank;

    public int lap;

    public int trick;

    public float overTime;

    public float[] scores = new float[3];

    public int stage = 3;

    public int skillCnt;

    public int maxTrickScore;

    public int driftCnt;

    public int nitroCnt;

    public float time;

    public float speed;
}
