/*
 * Keeps the camera turned along the course by blending the rotations of the two control points
 * that the runner object "MB00" lies between, and shows the distance run on a meter text. Start
 * caches the components and registers with the runner's dCorrection. guessDCSection sets prevDC
 * and nextDC from the transforms and flags it receives. Update blends their rotations each frame
 * and applies the result through correct, which also passes it to AcceleationData. reset restarts
 * the count at zero, while resetMarathon adds the distance so far into originDistance.
 */
using UnityEngine;

[System.Serializable]
public class AccCorrect : MonoBehaviour {
	private  GameObject Target;
	private  dCorrection DCComponent;
	private  Transform currentDC;
	private  Transform prevDC;
	private  Transform nextDC;
	private  int flagAB;
	private  float distanceA2B;
	private  float distanceFromA;
	private  float distanceFromB;
	private  Quaternion degCorrection;
	private  Quaternion curDegCorrection;
	private  AcceleationData ac;
	private  float originDistance;
	private  float distance;
	private  Transform originPoint;
	private  int direction;
	private  GameObject numTextObj;
	private  TextMesh numText;
	public AccCorrect () {}
	public virtual  void reset () {
		currentDC = null;
		prevDC = null;
		nextDC = null;
		flagAB = 0;
		degCorrection = new Quaternion( 0f, 0f, 0f, 0f); 
		curDegCorrection = new Quaternion( 0f, 0f, 0f, 0f); 
		ac.setDCorrection( 0f);
		ac.resetOldRotation();
		correct( 0f);
		originDistance = 0;
		direction = 1;
		distance = 0;
		originPoint = GameObject.Find("ResponseStart").transform;
	}
	public virtual  void resetMarathon () {
		currentDC = null;
		prevDC = null;
		nextDC = null;
		flagAB = 0;
		degCorrection = new Quaternion( 0f, 0f, 0f, 0f); 
		curDegCorrection = new Quaternion( 0f, 0f, 0f, 0f); 
		ac.setDCorrection( 0f);
		ac.resetOldRotation();
		correct( 0f);
		originDistance += distance;
		direction = 1;
		distance = 0;
		originPoint = GameObject.Find("ResponseStart").transform;
	}
	/// <summary>
	/// A dc seen for the first time only records its flag. The section moves only when the same dc
	/// later reports a different flag while the stored flag is non-zero.
	/// </summary>
	public virtual  void guessDCSection ( Transform dc, int flag ) {
		if (dc != currentDC) {
			currentDC = dc;
			flagAB = flag;
		}
		
		LinkToDControl script= null;
		if( flagAB != 0 && flagAB != flag) {
			//0 -> nextDC.position로 번지면 flag == 1 이제부터는 마지막 포인트(다음 dc)로 이동한다.
			//1 -> prevDC.position로 번지면 flag == 2 다시 포인트1(이전 DC)로 이동해서 다음DC의 마지막 포인트를 참조한다.
			if( flag == 1) {
				nextDC = dc;
				script = (LinkToDControl) dc.GetComponent(typeof(LinkToDControl));
				prevDC = script.prevDC;
				// Adding the current distance to originDistance before moving originPoint to dc
				// keeps the running total. With direction -1, distance measured from dc counts
				// against that total.
				originDistance += distance;
				originPoint = dc;
				direction = -1;
			}
			else {
				prevDC = dc;
				script = (LinkToDControl) dc.GetComponent(typeof(LinkToDControl));
				nextDC = script.nextDC;
				originDistance += distance;
				originPoint = dc;
				direction = 1;
			}
			flagAB = flag;
			// distanceA2B is refreshed only when both neighbours exist, and Update divides by it.
			if( prevDC != null && nextDC != null)
				distanceA2B = Vector3.Distance( prevDC.position, nextDC.position); 	
		}
		
	}
	public virtual  void correct ( float cd ) {
		ac.setDCorrection( cd);
		
		transform.rotation = Quaternion.Euler( transform.eulerAngles.x, transform.eulerAngles.y, -1* cd);
		// The camera ends with pitch 65 and yaw cd minus 90, so cd 0 gives yaw 270.
		transform.rotation = Quaternion.AngleAxis( 1* cd - 90, Vector3.up);
		transform.rotation = Quaternion.Euler( 65, transform.eulerAngles.y, transform.eulerAngles.z);
		
	}
	public virtual  void Start () {
		// reset, resetMarathon and correct all call ac, so they depend on Start having run first.
		ac = (AcceleationData) this.gameObject.GetComponent(typeof(AcceleationData));
		Target = GameObject.Find("MB00");
		numTextObj = GameObject.Find("GUICamera/UI_Anchor/meterIcon/meterNumber");
		numText = (TextMesh) numTextObj.GetComponent(typeof(TextMesh));
		DCComponent = (dCorrection) Target.GetComponent(typeof(dCorrection));
		
		RunRun runScript = (RunRun) Target.GetComponent(typeof(RunRun));
		runScript.setMainCam(this.gameObject);
		
		currentDC = null;
		prevDC = null;
		nextDC = null;
		flagAB = 0;
		
		ac.setDCorrection( 0f);
		degCorrection = new Quaternion( 0f, 0f, 0f, 0f); 
		curDegCorrection = new Quaternion( 0f, 0f, 0f, 0f); 	
		originDistance = 0;
		direction = 1;
		distance = 0;
		originPoint = GameObject.Find("ResponseStart").transform;

		DCComponent.setAccel( this);
	}
	public virtual  void Update () {
		int intDistance= 0;
		int intNumA= 0;
		int intNumB= 0;
		
		if( nextDC != null && prevDC != null){
			distanceFromA = Vector3.Distance( prevDC.position, Target.transform.position); 
			distanceFromB = Vector3.Distance( nextDC.position, Target.transform.position); 		
			// The blend factor is (-1.2+1)/2 = -0.1 at prevDC, 0.5 at the midpoint and 1.1 at
			// nextDC. Quaternion.Lerp clamps it to 0..1, so each end rotation is reached a little
			// before its point.
			degCorrection = Quaternion.Lerp( prevDC.rotation, nextDC.rotation, (((distanceFromA - distanceFromB)*1.2f) /distanceA2B+1)/2);
			curDegCorrection = Quaternion.Lerp( curDegCorrection, degCorrection, 0.05f);
			Global.mapRotation = curDegCorrection.eulerAngles.y;
			correct( curDegCorrection.eulerAngles.y);
		}
		// 텍스트에 대한 계산
		distance = Vector3.Distance( originPoint.position, Target.transform.position) * direction;
		// The meter shows tenths: a total of 123.4 units gives 246, shown as "24.6 m". checked
		// throws if the value overflows an int.
		intDistance = checked((int)((originDistance + distance) * 2));
		// Later thresholds overwrite earlier ones, so 12345 ends with size 0.84.
		if(intDistance < 1000) numText.characterSize = 1;
		if(intDistance >= 1000) numText.characterSize = 0.92f;
		if(intDistance >= 10000) numText.characterSize = 0.84f;
		if(intDistance >= 100000) numText.characterSize = 0.76f;
		if(intDistance >= 1000000) numText.characterSize = 0.68f;
		
		
		intNumA = intDistance/10;
		intNumB = intDistance%10;
		numText.text = "" + intNumA + "." + intNumB + " m";
		
	}

}
