/*
 * Places this object left of centre, pulses its light between intensity 0 and 8 one step per
 * frame, and removes the object after 1.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class lightControl_L : MonoBehaviour {
	public Light leftSensor;
	bool flag=true;
	// Use this for initialization
	void Start () {
		this.transform.position = new Vector3(-7.0f, -3.0f, 27.5f);
		leftSensor.intensity = 0f;
	}
	
	// Update is called once per frame
	void Update () {


		blink();
		// A new coroutine starts every frame, and the first one to finish its wait destroys the
		// object at once.
		StartCoroutine(destroyObject());
	}
	public void blink(){
		// flag true means rising: 0 to 8 takes eight frames, and falling back takes eight more.
		if(leftSensor.intensity!=8f && flag){
			
			leftSensor.intensity+=1f;
			if(leftSensor.intensity==8f) {
				flag=false;
			}
		} else if(flag==false) {
			
			leftSensor.intensity-=1f;
			if(leftSensor.intensity==0f){
				flag=true;
			}
		}
	}
	IEnumerator destroyObject() {
		yield return new WaitForSeconds(1.5f);
		DestroyImmediate(this.gameObject);
		
		
	}
}
