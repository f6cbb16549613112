/*
 * Moves this object through its waypoint list in order, each frame turning toward the current
 * target on the horizontal plane and stepping forward at Speed units a second. After the last
 * waypoint it resets its rotation, makes its Rigidbody kinematic and stops.
 */
using UnityEngine;

public class CarPatrollingScript : MonoBehaviour {

    public Transform[] waypoints;
    public float Speed;

    private int curWayPoint;
    Vector3 Target;
    Vector3 MoveDirection;
    Vector3 Velocity;
    Vector3 targetPosition;


    void Start()
    {
        GameObject TrainCarriageOutsidePoints = GameObject.FindGameObjectWithTag("Carriage1OutSidePoints");
        foreach (Transform child in TrainCarriageOutsidePoints.transform)
        {
            if (child != null)
            {
            }

        }
        curWayPoint = 0;
    }


    void Update()
    {   
        if (curWayPoint < waypoints.Length  && waypoints[curWayPoint] != null)
        {
            targetPosition = waypoints[curWayPoint].position;
            Target = waypoints[curWayPoint].position;
            MoveDirection = Target - transform.position;
            Velocity = GetComponent<Rigidbody>().velocity;

            // A waypoint counts as reached within 1 unit. The index advances, but this frame still
            // steers toward the old target.
            if (MoveDirection.magnitude < 1f)
            {
                curWayPoint++;
            }
            // Velocity is never applied to the Rigidbody; it only decides below whether the object
            // moves this frame.
            Velocity = MoveDirection.normalized * Speed;
        }

        else
        {
            transform.rotation = Quaternion.identity;
            GetComponent<Rigidbody>().isKinematic = true;
            Velocity = Vector3.zero;
        }

        if (Velocity != new Vector3(0.0f, 0.0f, 0.0f) )
        {
            // Flattening the height keeps LookAt from tilting the object toward a waypoint that
            // sits higher or lower.
            targetPosition.y = transform.position.y;
            transform.LookAt(targetPosition);

            // For example, Speed 5 at 60 frames a second moves about 0.083 units per frame.
            transform.position += transform.forward * Time.deltaTime * Speed;
        }
        else
        {
            print("S");
        }
      

    }// end update

    void OnTriggerStay( Collider col  )
    {
        if (col.gameObject.name ==  "Train06_CarriageA")
        {
        }
    }
}
