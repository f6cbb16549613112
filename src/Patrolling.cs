/*
 * Walks a passenger along its waypoint list once its child RayCasting_ForGoingInsideOfTrain
 * component has set You_Can_Go_Inside_The_Train. The first block picks the target and speed, only
 * for objects tagged Passenger within 500 units of the static PositionOfTrain, and only while the
 * train's speed is at most 1. The second block turns toward that target and moves forward; until
 * the flag is set, the idle clip plays.
 */
using UnityEngine;

public class Patrolling : MonoBehaviour {
    public Transform[] waypoints;
    public float Speed;

    int curWayPoint;
    Vector3 Target;
    Vector3 MoveDirection;
    Vector3 Velocity;
    public static Vector3 PositionOfTrain;

    Vector3 targetPosition;
    bool Forword = true;
    bool Waypoint = true;
    bool ForPassengerOutOfTrain_ForMissingFirstWayPoint = true;
    public MonoBehaviour AnimationScript;
    public bool OnlyOnce = true;
    
    bool Reverse;
    float WalkAndRunSpeed;

    bool PassengerIsCommingOutAt_CarriageA;

    void Awake() {
    }

    void Update() {
        // A child RayCasting_ForGoingInsideOfTrain must exist, because its flag is read directly
        // twice each frame.
        if(transform.gameObject.GetComponentInChildren<RayCasting_ForGoingInsideOfTrain>().You_Can_Go_Inside_The_Train == true) {
            if(transform.gameObject.tag == "Passenger") {
                float DistanceToTrain = Vector3.Distance(transform.position, PositionOfTrain);
                if(DistanceToTrain < 500) {
                    if(curWayPoint < waypoints.Length && waypoints[curWayPoint] != null) {
                        if(AdjustSpeedOfTrain.currentSpeed <= 1) {
                            targetPosition = waypoints[curWayPoint].position;
                            Target = waypoints[curWayPoint].position;

                            MoveDirection = Target - transform.position;
                            Velocity = GetComponent<Rigidbody>().velocity;

                            // Within 1.5 units the index advances, but this frame still heads
                            // toward the old waypoint. At 1.2 units away, the next frame aims at
                            // the following waypoint.
                            if (MoveDirection.magnitude < 1.5f) {
                                curWayPoint++;
                            }
                            Velocity = MoveDirection.normalized * Speed;
                        }
                        else {
                            Velocity = Vector3.zero;
                        }
                    }
                    else {
                        Velocity = Vector3.zero;
                    }
                }
            }
            
        }
		if(transform.gameObject.GetComponentInChildren<RayCasting_ForGoingInsideOfTrain>().You_Can_Go_Inside_The_Train == true) {
			GetComponent<Animation>().Play("walk");
            // Setting the target's height to the object's own height keeps LookAt from tilting the
            // object up or down.
            targetPosition.y = transform.position.y;
            transform.LookAt(targetPosition);

            // Movement is applied directly to the transform along its facing at the computed
            // Velocity's speed, which is zero after the last waypoint or while the train moves.
            transform.position+= transform.forward * Time.deltaTime * Velocity.magnitude;
		}

		else {
			GetComponent<Animation>().Play("idle1");

		}
		
	}

    
}
