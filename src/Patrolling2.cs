/*
 * Walks a passenger along waypoints, playing a walk or idle animation. For objects tagged
 * PassengerOutOfTrain, shortly after Start the first waypoint is swapped for the first child of an
 * exit-point group chosen by which carriage the passenger touched. Update only steers objects with
 * one of two passenger tags. Objects with other tags keep their Velocity, which is zero by
 * default, and play idle.
 */
using UnityEngine;

public class Patrolling2 : MonoBehaviour {

    public Transform[] waypoints;
    public float Speed;

    private int curWayPoint;
    Vector3 Target;
    Vector3 MoveDirection;
    Vector3 Velocity;
    Vector3 targetPosition;

    public MonoBehaviour AnimationScript;
    

    private bool Forword = true;
    private bool Waypoint = true;
    
    private bool Reverse;
    private float WalkAndRunSpeed;

    private bool ForPassengerOutOfTrain_ForMissingFirstWayPoint = true;
    private bool PassengerIsCommingOutAt_CarriageA = false;
    public bool OnlyOnce = true;





    void Start()
    {
        // Deferring by 0.01 s makes the exit choice after Start, giving OnTriggerStay a chance to
        // set the carriage flag first.
        Invoke("PatrollingPointForOutsidePassenger",0.01f);
    }// end start

    private void PatrollingPointForOutsidePassenger()
    {

        GameObject TrainCarriageOutsidePoints = null;

        if (gameObject.tag == "PassengerOutOfTrain")
        {
			// Only waypoints[0] is replaced. The rest of the assigned list is kept, so the
			// passenger steps to the carriage exit and then follows the usual route.
			if (OnlyOnce == true) 
			{
				OnlyOnce = false;
				
				// Contact with carriage A selects Carriage1OutSidePoints. Every other case,
				// including no contact yet, selects Carriage2OutSidePoints.
				if(PassengerIsCommingOutAt_CarriageA == true)
				{
					TrainCarriageOutsidePoints = GameObject.FindGameObjectWithTag ("Carriage1OutSidePoints");
					waypoints [0] = TrainCarriageOutsidePoints.transform.GetChild (0);
				}
				else
				{
					TrainCarriageOutsidePoints = GameObject.FindGameObjectWithTag ("Carriage2OutSidePoints");
					waypoints [0] = TrainCarriageOutsidePoints.transform.GetChild (0);
				}
			}
            
        foreach (Transform child in  TrainCarriageOutsidePoints.transform)
        {
            if (child != null)
            {
            }
        }
        
        }//end passenger if condition

        
        WalkAndRunSpeed = Speed;
        // Resetting the index makes the walk start at the swapped first point.
        curWayPoint = 0;
    
    }// end patrolling function






    void Update()
    {
        // The second tag gets this movement but not the exit-point swap done earlier.
        if (transform.gameObject.tag == "PassengerOutOfTrain" || transform.gameObject.tag == "PassengerOutOfTrain1_Bec_OF_Counter_Problem")
        {
           
            if (curWayPoint < waypoints.Length  && waypoints[curWayPoint] != null)
            {
                targetPosition = waypoints[curWayPoint].position;
                Target = waypoints[curWayPoint].position;
                MoveDirection = Target - transform.position;

                Velocity = GetComponent<Rigidbody>().velocity;

                // As in the car script, a waypoint is reached within 1 unit, and the index moves
                // on from the next frame.
                if (MoveDirection.magnitude < 1f)
                {
                    curWayPoint++;
                }
                Velocity = MoveDirection.normalized * Speed;
            }

            else
            {
                transform.rotation = Quaternion.identity;
                // At the end of the path the object is made kinematic so physics no longer pushes
                // it, and its rotation is reset to identity.
                GetComponent<Rigidbody>().isKinematic = true;
                Velocity = Vector3.zero;
            }
        }


        // A zero Velocity, either at the end of the path or for untagged objects, plays idle
        // instead of walking.
        if (Velocity != new Vector3(0.0f, 0.0f, 0.0f) )
        {
            GetComponent<Animation>().Play("WalkAnimation");

            targetPosition.y = transform.position.y;
            transform.LookAt(targetPosition);

            transform.position += transform.forward * Time.deltaTime * Speed;

        }
        else
        {
            GetComponent<Animation>().Play("idle");
        }
    }// end update


    void OnTriggerStay( Collider col  )
    {
        // The carriage is matched by exact object name.
        if (col.gameObject.name == "Train06_CarriageA")
        {
            PassengerIsCommingOutAt_CarriageA = true; // activate before first passenger get out of train   
        }
    }
}// end class
