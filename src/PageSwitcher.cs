/*
 * Steps through twelve page states, 0 to lastPageNo. Each page from 1 to 10 shows one of the scene
 * objects c01–c10, the last page shows c11–c13 together, and page 0 shows none. Start looks the
 * objects up and hides them all. Update turns either a horizontal one-finger swipe (when phoneFlg
 * is set) or an arrow key into a step of +1 or -1, wraps the page number around, and then sets
 * every object's active state for the new page.
 */
using UnityEngine;

public class PageSwitcher : MonoBehaviour
{
	GameObject c01, c02,c03,c04,c05,c06,c07,c08,c09,c10,c11,c12,c13;

	/// <summary>
	/// Current page; it starts at 0, where all objects are hidden, which matches the state Start
	/// leaves them in.
	/// </summary>
	int pageNo;
	int lastPageNo;
	public bool phoneFlg;
	public float minSwipDistX;
	/// <summary>
	/// These are kept in fields because a touch's Began and Ended phases arrive in different
	/// frames.
	/// </summary>
	Vector2 startPos, endPos;
	float swipDistX;
	float SignValueX;

	public PageSwitcher() {

		// Highest page index; together with page 0 this gives twelve states.
		lastPageNo = 11;

	}

	// Use this for initialization
	void Start()
	{

		// GameObject.Find only returns active objects, so each named object must be active in the
		// scene when Start runs; a missing one is null, and the SetActive calls below would then
		// throw.
		c01 = GameObject.Find("c01");

		c02 = GameObject.Find("c02");

		c03 = GameObject.Find("c03");

		c04 = GameObject.Find("c04");

		c05 = GameObject.Find("c05");

		c06 = GameObject.Find("c06");

		c07 = GameObject.Find("c07");

		c08 = GameObject.Find("c08");

		c09 = GameObject.Find("c09");

		c10 = GameObject.Find("c10");

		c11 = GameObject.Find("c11");

		c12 = GameObject.Find("c12");

		c13 = GameObject.Find("c13");



		c01.SetActive(false);
		c02.SetActive(false);
		c03.SetActive(false);
		c04.SetActive(false);
		c05.SetActive(false);
		c06.SetActive(false);
		c07.SetActive(false);
		c08.SetActive(false);
		c09.SetActive(false);
		c10.SetActive(false);
		c11.SetActive(false);
		c12.SetActive(false);
		c13.SetActive(false);

		// A value of zero means the Inspector left it unset, so the swipe threshold falls back to
		// 50 screen pixels.
		if (minSwipDistX == 0f) {
			minSwipDistX = 50f;
		}
	}
	
	// Update is called once per frame
	void Update()
	{
		// This is the step for this frame: +1 for the next page, -1 for the previous one, 0 for no
		// change.
		int chkFlg = 0;
		if (phoneFlg == true) {

			if (Input.touchCount > 0){
			
				// Only the first touch is read, and a swipe is judged only when that touch ends.
				Touch t = Input.touches[0];
				switch (t.phase) {
				case TouchPhase.Began:
					startPos = t.position;
					break;
				case TouchPhase.Ended:
					endPos = t.position;
					// Only the horizontal part counts. Going from x 100 to x 180 gives 80, which
					// is above the default 50, so a rightward swipe moves forward and a leftward
					// one moves back.
					swipDistX = (new Vector3(endPos. x , 0 ,0) - new Vector3(startPos. x , 0 ,0)).magnitude;  
					if (swipDistX > minSwipDistX) {  
						SignValueX = Mathf.Sign(endPos.x - startPos.x);  

						if(SignValueX > 0f) {
							chkFlg = 1;
						}else if(SignValueX < 0f) {
							chkFlg = -1;
						}
					}
					break;
				}
			}
		} else {
			// Down arrow steps forward on press and Up arrow steps back on release; Down is
			// checked first, so it wins in a frame that has both.
			if (Input.GetKeyDown (KeyCode.DownArrow)) {
				chkFlg = 1;
			} else if (Input.GetKeyUp (KeyCode.UpArrow)) {
				chkFlg = -1;    
			} 
		}
		if (chkFlg != 0) {
			pageNo += chkFlg;
			// The page wraps both ways: from page 11 a step forward gives 12, which becomes 0, and
			// from page 0 a step back gives -1, which becomes 11.
			if(pageNo < 0) {
				pageNo = lastPageNo;
			}else if(pageNo > lastPageNo){
				pageNo = 0;	
			}
			// Each branch sets all thirteen objects, so whatever the previous page showed gets
			// hidden without being tracked.
			if (pageNo == 0) {
			   c01.SetActive (false);
			   c02.SetActive (false);
			   c03.SetActive (false);
			   c04.SetActive (false);
			   c05.SetActive (false);
			   c06.SetActive (false);
			   c07.SetActive (false);
			   c08.SetActive (false);
			   c09.SetActive (false);
			   c10.SetActive (false);
			   c11.SetActive (false);
			   c12.SetActive (false);
			   c13.SetActive (false);

			} else if (pageNo == 1) {
			   c01.SetActive (true);
			   c02.SetActive (false);
			   c03.SetActive (false);
			   c04.SetActive (false);
			   c05.SetActive (false);
			   c06.SetActive (false);
			   c07.SetActive (false);
			   c08.SetActive (false);
			   c09.SetActive (false);
			   c10.SetActive (false);
			   c11.SetActive (false);
			   c12.SetActive (false);
			   c13.SetActive (false);
			   
			} else if (pageNo == 2) {
			   c01.SetActive (false);
			   c02.SetActive (true);
			   c03.SetActive (false);
			   c04.SetActive (false);
			   c05.SetActive (false);
			   c06.SetActive (false);
			   c07.SetActive (false);
			   c08.SetActive (false);
			   c09.SetActive (false);
			   c10.SetActive (false);
			   c11.SetActive (false);
			   c12.SetActive (false);
			   c13.SetActive (false);
			   
			} else if (pageNo == 3) {
			   c01.SetActive (false);
			   c02.SetActive (false);
			   c03.SetActive (true);
			   c04.SetActive (false);
			   c05.SetActive (false);
			   c06.SetActive (false);
			   c07.SetActive (false);
			   c08.SetActive (false);
			   c09.SetActive (false);
			   c10.SetActive (false);
			   c11.SetActive (false);
			   c12.SetActive (false);
			   c13.SetActive (false);
			   
			} else if (pageNo == 4) {
			   c01.SetActive (false);
			   c02.SetActive (false);
			   c03.SetActive (false);
			   c04.SetActive (true);
			   c05.SetActive (false);
			   c06.SetActive (false);
			   c07.SetActive (false);
			   c08.SetActive (false);
			   c09.SetActive (false);
			   c10.SetActive (false);
			   c11.SetActive (false);
			   c12.SetActive (false);
			   c13.SetActive (false);
			   
			} else if (pageNo == 5) {
			   c01.SetActive (false);
			   c02.SetActive (false);
			   c03.SetActive (false);
			   c04.SetActive (false);
			   c05.SetActive (true);
			   c06.SetActive (false);
			   c07.SetActive (false);
			   c08.SetActive (false);
			   c09.SetActive (false);
			   c10.SetActive (false);
			   c11.SetActive (false);
			   c12.SetActive (false);
			   c13.SetActive (false);
			   
			} else if (pageNo == 6) {
			   c01.SetActive (false);
			   c02.SetActive (false);
			   c03.SetActive (false);
			   c04.SetActive (false);
			   c05.SetActive (false);
			   c06.SetActive (true);
			   c07.SetActive (false);
			   c08.SetActive (false);
			   c09.SetActive (false);
			   c10.SetActive (false);
			   c11.SetActive (false);
			   c12.SetActive (false);
			   c13.SetActive (false);
			   
			} else if (pageNo == 7) {
			   c01.SetActive (false);
			   c02.SetActive (false);
			   c03.SetActive (false);
			   c04.SetActive (false);
			   c05.SetActive (false);
			   c06.SetActive (false);
			   c07.SetActive (true);
			   c08.SetActive (false);
			   c09.SetActive (false);
			   c10.SetActive (false);
			   c11.SetActive (false);
			   c12.SetActive (false);
			   c13.SetActive (false);
			   
			} else if (pageNo == 8) {
			   c01.SetActive (false);
			   c02.SetActive (false);
			   c03.SetActive (false);
			   c04.SetActive (false);
			   c05.SetActive (false);
			   c06.SetActive (false);
			   c07.SetActive (false);
			   c08.SetActive (true);
			   c09.SetActive (false);
			   c10.SetActive (false);
			   c11.SetActive (false);
			   c12.SetActive (false);
			   c13.SetActive (false);
			   
			} else if (pageNo == 9) {
			   c01.SetActive (false);
			   c02.SetActive (false);
			   c03.SetActive (false);
			   c04.SetActive (false);
			   c05.SetActive (false);
			   c06.SetActive (false);
			   c07.SetActive (false);
			   c08.SetActive (false);
			   c09.SetActive (true);
			   c10.SetActive (false);
			   c11.SetActive (false);
			   c12.SetActive (false);
			   c13.SetActive (false);
			   
		    } else if (pageNo == 10) {
			   c01.SetActive (false);
			   c02.SetActive (false);
			   c03.SetActive (false);
			   c04.SetActive (false);
			   c05.SetActive (false);
			   c06.SetActive (false);
			   c07.SetActive (false);
			   c08.SetActive (false);
			   c09.SetActive (false);
			   c10.SetActive (true);
			   c11.SetActive (false);
			   c12.SetActive (false);
			   c13.SetActive (false);
			   
			} else if (pageNo == lastPageNo) {
			   c01.SetActive (false);
			   c02.SetActive (false);
			   c03.SetActive (false);
			   c04.SetActive (false);
			   c05.SetActive (false);
			   c06.SetActive (false);
			   c07.SetActive (false);
			   c08.SetActive (false);
			   c09.SetActive (false);
			   c10.SetActive (false);
			   c11.SetActive (true);
			   c12.SetActive (true);
			   c13.SetActive (true);
			   
			} 
			 
			
		}
	}
}
