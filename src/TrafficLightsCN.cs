/*
 * Drives one traffic light by switching the renderers of its red, yellow and green child objects
 * through a timed mode cycle. Start picks the first mode from the two inspector flags, but Update
 * does nothing until OnStart has been called, either by Start when an object named Demo-UI exists
 * or by other code. Each frame Update advances the mode by timer and sets the public
 * isRed/isYellow/isGreen flags. When the mode has changed, it looks up the lamp states in a flat
 * table. Reset stops the cycle and rewinds it to mode 0.
 */
using UnityEngine;

public class TrafficLightsCN : MonoBehaviour {
	
	/// <summary>
	/// The numeric value is used as a table offset of 0 or 3. Two lights at one crossing set to
	/// different directions therefore run opposite phases: in mode 4, DIRECTION1 shows green while
	/// DIRECTION2 shows red.
	/// </summary>
	public enum Crossway_Direction{DIRECTION1=0, DIRECTION2=1};
	public  bool  traffic_light_out_of_order_mode = false;
	public  bool  traffic_light_active = true;
	public  Crossway_Direction  crossway_direction = Crossway_Direction.DIRECTION1;
	
	/// <summary>
	/// Modes 0 and 4 last this many seconds each and the six other normal modes one second each, so
	/// with the default 5 a full cycle takes 5+1+1+1+5+1+1+1 = 16 seconds.
	/// </summary>
	public  int  direction_time = 5; //red and green light duriation (unit second)
	
	/// <summary>
	/// 0-7 are the normal cycle, 8 and 9 alternate in out-of-order mode, and 10 is a fixed state
	/// that no Update branch changes.
	/// </summary>
	int  traffic_lights_mode;
	/// <summary>
	/// Advanced at twice or three times deltaTime, so a threshold of 2 means one second in modes
	/// 1-3 and 5-7 and two thirds of a second in modes 8 and 9.
	/// </summary>
	float  traffic_lights_counter;
	/// <summary>
	/// Starts at -1, a value no mode has, so the first running Update always applies the table.
	/// </summary>
	int  traffic_lights_last_frame_mode;
	
	/// <summary>
	/// Holds six entries per mode: red, yellow and green for DIRECTION1, then for DIRECTION2. An
	/// entry is read at mode*6 + direction*3 + colour, and eleven rows cover modes 0 to 10. For
	/// example, mode 4 with DIRECTION1 reads indices 24-26, false,false,true, so only the green
	/// lamp is shown.
	/// </summary>
	bool[] traffic_lights_status_table = 
		{true,false,false,false,false,true, //red,yellow,green per direction
		true,false,false,false,true, false,
		true,false,false,true, false,false,
		true,true,false,true,false,false,
		false,false,true,true,false,false,
		false,true,false,true,false,false,
		true,false,false,true, false,false,
		true,false,false,true,true,false,
		false,false,false,false,false,false, //out-of-order mode
		false,true,false,false,true,false,
		false,false,false,false,false,false};
	
	
	GameObject  lightsource_red1;
	GameObject  lightsource_yellow1;
	GameObject  lightsource_green1;

	/// <summary>
	/// Written by Update in modes 0-7 to match the table row; in modes 8-10 they keep whatever
	/// values they last had.
	/// </summary>
	public bool isRed,isYellow,isGreen;
	
	
	
	/// <summary>
	/// Requires children named light_red, light_yellow and light_green; if one is missing,
	/// FindChild returns null and the .gameObject access throws. The light shows red only until the
	/// table is first applied.
	/// </summary>
	void  Awake (){
		lightsource_red1 = transform.FindChild("light_red").gameObject;
		lightsource_yellow1 = transform.FindChild("light_yellow").gameObject;
		lightsource_green1 = transform.FindChild("light_green").gameObject;
		
		lightsource_red1.GetComponent<Renderer>().enabled = true;
		lightsource_yellow1.GetComponent<Renderer>().enabled = false;
		lightsource_green1.GetComponent<Renderer>().enabled = false;
	}
	/// <summary>
	/// Gates Update; set only by OnStart and cleared by Reset.
	/// </summary>
	private bool isStart = false;
	/// <summary>
	/// Inactive overrides out-of-order, since the traffic_light_active check runs last and forces
	/// mode 10.
	/// </summary>
	void  Start (){
		if(traffic_light_out_of_order_mode == false){
			traffic_lights_mode = 0;}
		else{
			traffic_lights_mode = 8;}
		
		if(traffic_light_active == false){
			traffic_lights_mode = 10;}
		traffic_lights_counter = 0;
		traffic_lights_last_frame_mode = -1;


		//light on start
		if(GameObject.Find("Demo-UI"))
		{
			OnStart();
		}

	}



	/// <summary>
	/// Rewinds to mode 0 even when out-of-order or inactive was configured, and leaves the
	/// renderers and the last applied mode untouched until Update runs again after OnStart.
	/// </summary>
	public void Reset()
	{
		Debug.Log("~~~SAAAAAAAAAAAAAA");
		isStart = false;
		traffic_lights_mode = 0;
		traffic_lights_counter = 0;


	}
	public void OnStart()
	{
		isStart = true;}

	
	/// <summary>
	/// The mode blocks are separate ifs in ascending order, so a block that switches to the next
	/// mode lets that next block run in the same frame. That block adds another deltaTime step to
	/// the freshly zeroed counter and overwrites the flags. The wraps from 7 to 0 and from 9 to 8
	/// wait for the next frame.
	/// </summary>
	void  Update (){
		if(!isStart)
			return;
		if(traffic_lights_mode == 0 ){
			traffic_lights_counter += Time.deltaTime * 2;
			// With direction_time 5, the counter reaches 10 after 5 seconds of deltaTime*2 steps.
			if(traffic_lights_counter >= 2 * direction_time){
				traffic_lights_mode = 1;
				traffic_lights_counter = 0;}
			switch(crossway_direction){
			case Crossway_Direction.DIRECTION1 : 
				isRed = true;isYellow = false; isGreen = false; 
				break;
			case Crossway_Direction.DIRECTION2:
				isRed = false;isYellow = false; isGreen = true;  
				break;
				
			}
		}
		
		if(traffic_lights_mode == 1 ){
			traffic_lights_counter += Time.deltaTime * 2;
			if(traffic_lights_counter >= 2){
				traffic_lights_mode = 2;
				traffic_lights_counter = 0;}
			switch(crossway_direction){
			case Crossway_Direction.DIRECTION1 :
				isRed = true;isYellow = false; isGreen = false; 
				break;
			case Crossway_Direction.DIRECTION2:
				isRed = false;isYellow = true; isGreen = false;  
				break;}			
		}
		
		// Modes 2 and 6 show red for both directions, a one-second all-red gap between phases.
		if(traffic_lights_mode == 2 ){
			traffic_lights_counter += Time.deltaTime * 2;
			if(traffic_lights_counter >= 2){
				traffic_lights_mode = 3;
				traffic_lights_counter = 0;}
			switch(crossway_direction){
			case Crossway_Direction.DIRECTION1 : 
				isRed = true;isYellow = false; isGreen = false; 
				break;
			case Crossway_Direction.DIRECTION2:
				isRed = true;  isYellow = false; isGreen = false;  
				break;}
		}
		
		// Red and yellow together for DIRECTION1 just before it turns green in mode 4.
		if(traffic_lights_mode == 3 ){
			traffic_lights_counter += Time.deltaTime * 2;
			if(traffic_lights_counter >= 2){
				traffic_lights_mode = 4;
				traffic_lights_counter = 0;}
			switch(crossway_direction){
			case Crossway_Direction.DIRECTION1 : 
				isRed = true;isYellow = true; isGreen = false; 
				break;
			case Crossway_Direction.DIRECTION2:
				isRed = true;isYellow = false; isGreen = false;  
				break;}
		}
		
		if(traffic_lights_mode == 4){
			traffic_lights_counter += Time.deltaTime * 2;
			if(traffic_lights_counter >= 2 * direction_time){
				traffic_lights_mode = 5;
				traffic_lights_counter = 0;}
			switch(crossway_direction){
			case Crossway_Direction.DIRECTION1 : 
				isRed = false;isYellow = false; isGreen = true; 
				break;
			case Crossway_Direction.DIRECTION2:
				isRed = true; isYellow = false; isGreen = false;  
				break;}
		}
		
		if(traffic_lights_mode == 5){
			traffic_lights_counter += Time.deltaTime * 2;
			if(traffic_lights_counter >= 2){
				traffic_lights_mode = 6;
				traffic_lights_counter = 0;}
			switch(crossway_direction){
			case Crossway_Direction.DIRECTION1 : 
				isRed = false;isYellow = true; isGreen = false; 
				break;
			case Crossway_Direction.DIRECTION2:
				isRed = true;isYellow = false; isGreen = false;  
				break;}
		}
		
		if(traffic_lights_mode == 6 ){
			traffic_lights_counter += Time.deltaTime * 2;
			if(traffic_lights_counter >= 2){
				traffic_lights_mode = 7;
				traffic_lights_counter = 0;}
			switch(crossway_direction){
			case Crossway_Direction.DIRECTION1 : 
				isRed = true;isYellow = false; isGreen = false; 
				break;
			case Crossway_Direction.DIRECTION2:
				isRed = true;isYellow = false; isGreen = false;  
				break;}
		}
		
		if(traffic_lights_mode == 7){
			traffic_lights_counter += Time.deltaTime * 2;
			if(traffic_lights_counter >= 2){
				traffic_lights_mode = 0;
				traffic_lights_counter = 0;}
			
			switch(crossway_direction){
			case Crossway_Direction.DIRECTION1 : 
				isRed = true;isYellow = false; isGreen = false; 
				break;
			case Crossway_Direction.DIRECTION2:
				isRed = true;isYellow = true; isGreen = false;  
				break;}
		}
		
		
		// Blinks between mode 8, all lamps off, and mode 9, yellow only, every two thirds of a
		// second; the isRed/isYellow/isGreen flags are not touched here.
		if(traffic_lights_mode == 8){//out of order mode
			traffic_lights_counter += Time.deltaTime * 3;
			if(traffic_lights_counter >= 2){
				traffic_lights_mode = 9;
				traffic_lights_counter = 0;}}
		if(traffic_lights_mode == 9){//out of order mode
			traffic_lights_counter += Time.deltaTime * 3;
			if(traffic_lights_counter >= 2){
				traffic_lights_mode = 8;
				traffic_lights_counter = 0;}}
		
		
		//update color of the traffic light
		if(traffic_lights_last_frame_mode != traffic_lights_mode)
		{
			// For DIRECTION2 in mode 1 the red index is 6 + 3 + 0 = 9, and indices 9-11 read
			// false,true,false, so only yellow is shown.
			if(traffic_lights_status_table[traffic_lights_mode*6 + (int)crossway_direction*3+0] == true){
				lightsource_red1.GetComponent<Renderer>().enabled = true;}
			else{
				lightsource_red1.GetComponent<Renderer>().enabled = false;}
			if(traffic_lights_status_table[traffic_lights_mode*6 + (int)crossway_direction*3+1] == true){
				lightsource_yellow1.GetComponent<Renderer>().enabled = true;}
			else{
				lightsource_yellow1.GetComponent<Renderer>().enabled = false;}
			if(traffic_lights_status_table[traffic_lights_mode*6 + (int)crossway_direction*3+2] == true){
				lightsource_green1.GetComponent<Renderer>().enabled = true;}
			else{
				lightsource_green1.GetComponent<Renderer>().enabled = false;}
			
			
			if(traffic_lights_status_table[traffic_lights_mode*6 + (int)crossway_direction*3+0] == true){
				lightsource_red1.GetComponent<Renderer>().enabled = true;}
			else{
				lightsource_red1.GetComponent<Renderer>().enabled = false;}
			if(traffic_lights_status_table[traffic_lights_mode*6 + (int)crossway_direction*3+1] == true){
				lightsource_yellow1.GetComponent<Renderer>().enabled = true;}
			else{
				lightsource_yellow1.GetComponent<Renderer>().enabled = false;}
			if(traffic_lights_status_table[traffic_lights_mode*6 + (int)crossway_direction*3+2] == true){
				lightsource_green1.GetComponent<Renderer>().enabled = true;}
			else{
				lightsource_green1.GetComponent<Renderer>().enabled = false;}
			
			
			
			// Recorded after both passes so the table is not read again until the next mode
			// change.
			traffic_lights_last_frame_mode = traffic_lights_mode;
			
			
			
		}
		
	}

	


}
