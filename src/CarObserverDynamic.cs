/*
 * Defines the shots of the finish sequence. Step 0 starts 2 units above the start point of the
 * hero car's next track segment. It moves sideways and along the track, scaled by racingReverse,
 * by a fifth of the road width while looking at the hero car. Later steps aim at the hero's view
 * transform, which is first moved to lookAtPosition.
 */
using UnityEngine;

[System.Serializable]
public class CarObserverDynamic : CarObserverPath {
    public override void Enter(Transform parent) {
        base.Enter(parent);

        RaceManager raceManager = RaceManager.instance;
        switch (viewStep) {
            case 0:
                {
                    currentCarObserverLookAt = raceManager.m_heroCar.carTransform;

                    Transform start = raceManager.m_heroCar.wayKnow.current.Next.StartPoint;
                    positionTo = positionFrom = start.position + Vector3.up * 2f;
                    positionTo += (-start.right + start.forward * raceManager.m_raceway.racingReverse) * raceManager.m_raceway.RoadWidth * 0.2f;
                }
                break;
            default:
                {
                    currentCarObserverLookAt = raceManager.m_heroCar.viewTransform;
                    currentCarObserverLookAt.localPosition = lookAtPosition;
                }
                break;
        }
    }
}
