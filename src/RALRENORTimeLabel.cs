using UnityEngine;

public class RALRENORTimeLabel : MonoBehaviour {
	
	private int last_num;
	private int now_num;
	
	public GameObject[] time_obj;
	
	public enum Ani {
		nul,
		ani
	}
	public Ani ani = Ani.nul;
	
	// Use this for initialization
	void Awake () {
	}

	void Start () {
		
	}
	
	public void setNum (int num) {
		if (num < 0) num = 0;
		int i;
		int j;
		
		// Minutes are capped at 99 and seconds stay in 0 to 59. For example, 125 becomes 2 and 5.
		i = num/60;
		if (i > 99) 
			i = 99;
		// time_obj[0] shows minutes and time_obj[1] shows seconds. Both must carry a
		// RALRENORLabelPng.
		time_obj[0].GetComponent<RALRENORLabelPng>().setNum(i);
		
		j = num%60;
		if (j > 59)
			j = 59;
		time_obj[1].GetComponent<RALRENORLabelPng>().setNum(j);
	}
}
