using UnityEngine;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;


// ------------------
[System.Serializable]
public class FlyToEvent : UnityEvent<FlyTo>{};



// ------------------
public class FlyTo : InitializeableComponentBase
{

		// target
		private Transform									target;	// optional
		
		// animation curve position
		private AnimationCurve								curveX;
		private AnimationCurve								curveY;
		
		// target y keyframe index
		private int											targetXKeyframe;
		private int											targetYKeyframe;

        /// <summary>
        /// Invoked with this component once Fly finishes, just before the component destroys
        /// itself.
        /// </summary>
        private FlyToEvent                                  animationCompletedEvent = new FlyToEvent();


        // whether the object should rotate
        public bool                                         rotate = true;

        // -------------
        public FlyToEvent AnimationCompletedEvent
        {
            get
            {
                return animationCompletedEvent;
            }
        }

        // -------------
        protected override void init()
        {
            // The curves are created on first Initialize, so CurveX and CurveY are never null when
            // read through the accessors.
            base.init();

            // create animation curves
            curveX = new AnimationCurve();
            curveY = new AnimationCurve();
        }

        // --------------
        // interpolates from the object's starting position to the target position, 
        // over the course of the specified duration, following an ease-in-ease-out arc.
        public IEnumerator FlyToTarget( Transform target, float duration )
        {
            // record target
            this.target = target;

            // fly to target position
            yield return StartCoroutine( FlyToTarget( target.position, duration ) );
        }


        // interpolates from the object's starting position to the target position, 
	    // over the course of the specified duration, following an ease-in-ease-out arc.
        public IEnumerator FlyToTarget( Vector3 target, float duration )
        {
            // starting position keyframes
            if ( CurveX.length == 0 )
            {
                // The start key is added only to an empty curve, so keys set earlier by a caller
                // are kept.
                CurveX.AddKey( 0f, transform.position.x );
            }
            if ( CurveY.length == 0 )
            {
                CurveY.AddKey( 0f, transform.position.y );
            }

            // target position keyframes
            targetXKeyframe = CurveX.AddKey( new Keyframe( duration, target.x ) );
            targetYKeyframe = CurveY.AddKey( new Keyframe( duration, target.y ) );

            // initiate fly
            yield return StartCoroutine( Fly() );
        }

        // ----------------
        // interpolates from the initial position to the target position
        public IEnumerator Fly()
        {
	        // calculate the duration of the animation based on the longest keyframe in both the x and y curves
	        float duration = 0f;
	        // The duration is the latest key time on either curve, so extra keys beyond the target
	        // key make the flight longer.
	        for ( int i=0; i<curveX.length; ++i )	
            { 
		        duration = Mathf.Max( duration, curveX[ i ].time ); 
	        }
	        for ( int i=0; i<curveY.length; ++i ) 
            { 
		        duration = Mathf.Max( duration, curveY[ i ].time ); 
	        }
	
	        // record starting transform
	        float startTime = Time.time;
	        float elapsed = 0f;
	
	        // calculate elapsed time of animation to now
	        while( elapsed < duration )
	        {
		        // update target keyframe positions
		        if ( target != null )
		        {
			        // The key is retargeted each step so a moving Transform target is still
			        // reached; MoveKey may reorder keys and return a different index, which is not
			        // stored back.
			        Keyframe kfX = curveX[ targetXKeyframe ];
			        kfX.value = target.transform.position.x;
			        curveX.MoveKey( targetXKeyframe, kfX ); 
			
			        Keyframe kfY = curveY[ targetYKeyframe ];
			        kfY.value = target.transform.position.y;
			        curveY.MoveKey( targetYKeyframe, kfY ); 
		        }

		        // calculate elapsed time since animation started
		        elapsed = Time.time - startTime;

		        // update position in motion along curve
		        gameObject.transform.position = new Vector3( curveX.Evaluate( elapsed ), curveY.Evaluate( elapsed ), 0.0f );
		
		        // rotate the object a bit while moving (optional)
		        if ( rotate )                    
		        {
			        // Spins at 1000 degrees per second, scaled by frame time.
			        gameObject.transform.Rotate(  Vector3.back, Time.deltaTime * 1000f );
		        }

		        // wait for next frame
		        yield return new WaitForFixedUpdate();
	        }
	
            // let listeners know we're done flying
            animationCompletedEvent.Invoke( this );

	        // discard component when animation is complete
	        Destroy( this );
        }

		
		// accessible animation curves
		public AnimationCurve CurveX
		{
			get 
            { 
                Initialize(); 
                return curveX; 
            }
		}
		public AnimationCurve CurveY
		{
			get 
            { 
                Initialize(); 
                return curveY; 
            }
		}
		
}
