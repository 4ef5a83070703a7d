/*
 * At start, sets the menu text to size 86 on screens exactly 854 pixels wide and to 190 on wider
 * ones.
 */
using UnityEngine;

public class font_resize : MonoBehaviour {
	
	public Transform menutekst;
	
	public font_resize(){
		
	}
	
	void Start () {
		if(Screen.width == 854)
			menutekst.guiText.fontSize = 86;
		
		if(Screen.width > 854)
			menutekst.guiText.fontSize = 190;
		
	}
}
