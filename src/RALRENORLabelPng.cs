/*
 * Draws an integer as one sprite per digit, cloned from pngSprite_prefab and named preName plus
 * the digit. setNum or ChangeNum only records the number and raises isChange; the next
 * RALRENORUpdate rebuilds the sprites from the units digit up. type1 lays the digits out by type,
 * while type2 and type3 place them right to left, 28 apart, and roll them up into place. After
 * that, each update either keeps the label scaled by 1.2 while nextUpdateTime lies ahead, or
 * restores the scale and advances the rolling digits.
 */
using UnityEngine;

public partial class RALRENORLabelPng : RALRENORMonoBehaviour {
	public string preName = "";
	public GameObject pngSprite_prefab;
	public int pag_pixel = 0;
	public int pag_pixelY = 0;
	
	private int last_num;
	private int New_num;
	private GameObject[] obj_list;
	private tk2dSprite[] tk2d_list;
	
	private int[] data;
	
	private int[,] Change_Num_data;
	private GameObject[,] Change_obj_list;
	private tk2dSprite[,] Change_tk2d_list;
	
	private bool isChange;
	
	private int Max_Length;
	private int New_Length;
	private Transform _transform;
	
	public enum TYPE {
		LEFT,
		MID,
		RIGHT
	}
	public TYPE type = TYPE.LEFT;
	
	public enum Change_TYPE {
		type1,
		type2,
		type3,
	}
	public Change_TYPE change_type = Change_TYPE.type1;
	
	int Index = 9;
	
	/// <summary>
	/// This lets opCtrl restore the scale only once after an enlarged spell.
	/// </summary>
	private bool isAdd = false;
	public float speed = 40;
	
	private GameObject temp;
	private bool[] isMove;
	/// <summary>
	/// This is the roll distance of each digit; type2 and type3 set it to 28 before use.
	/// </summary>
	private float JULI = 50;
	
	public float Change_time;
	private float[] Data_Move_Time;
	
	/// <summary>
	/// Until WorldTime.time reaches this value, each update keeps the label enlarged.
	/// </summary>
	private float nextUpdateTime;
	private Vector3 size;
	
	// 步骤
	void Awake () {
		nextUpdateTime = Time.time;
		_transform = transform;
		size = transform.localScale;
		// An int has at most 10 digits.
		obj_list = new GameObject[10];
		tk2d_list = new tk2dSprite[10];
		isMove = new bool[10];
		Data_Move_Time = new float[10];
		Change_obj_list = new GameObject[10,1];
	}
	
	// 逻辑函数
	public void ChangeNum (int num) {
		New_num = num;
		// The digit count assumes num >= 0, and 0 counts as one digit; 2048 gives a Log10 of about
		// 3.31, so 4 digits.
		New_Length = num == 0 ? 1 : (int)System.Math.Log10(num)+1;
		isChange = true;
		switch (change_type) {
			case Change_TYPE.type1:
				Index = 9;
				break;
			case Change_TYPE.type2:
			case Change_TYPE.type3:
				Index = 10;
				break;
		}
	}
	
	// 处理函数
	public override void RALRENORUpdate () {
		if (isChange) {
			isChange = false;
			
			int i;
			int tmp = New_num;
			
			switch (change_type) {
				case Change_TYPE.type1:
					// Digits come off from the units up, so i 0 reaches showDigit first and clears
					// the old sprites; for 2048, i 0 to 3 get 8, 4, 0 and 2.
					for (i = 0; i < New_Length; i++) {
						type1_showNum(i, tmp%10);
						tmp /= 10;
						// The label then stays enlarged for 0.02 s.
						nextUpdateTime = WorldTime.time + 0.02f;
					}
				break;
				
				case Change_TYPE.type2:
					JULI = 28;
					for (i = 0; i < New_Length; i++) {
						Chang_Num_add_type2(i, tmp%10, JULI*i, 1);
						
						tmp /= 10;
					}
				break;
				case Change_TYPE.type3:
					JULI = 28;
					for (i = 0; i < New_Length; i++) {
						Chang_Num_add_type2(i, tmp%10, JULI*i, 1);
						
						tmp /= 10;
					}
				break;
			}
		}
		if (nextUpdateTime <= WorldTime.time) {
			opCtrl();
		} else {
			opCurve();
		}
		
	}
	
	void Chang_Num_add_type2 (int i, int j,float juli, int flag) {
		isMove[i] = true;
		Data_Move_Time[i] = Change_time;
		// Placed at its place value, then moved JULI down; opCtrl rolls it back up.
		Change_obj_list[i,0] = showDigit(i, j, new Vector3(-juli, 0, 0));
		SwitchTheData(i, flag);
	}
	
	void Chang_Num_add_type1 (int i, int j, float juli) {
	}
	
	void SwitchTheData (int i, int flag) {
		if (flag == 1) {
			Change_obj_list[i,0].transform.localPosition -= new Vector3(0,JULI,0);
		} else
		if (flag == 2) {
			Change_obj_list[i,0].transform.localPosition += new Vector3(0,JULI,0);
		}
	}
	
	public void setNum (int n) {
		New_num = n;
		New_Length = n == 0 ? 1 : (int)System.Math.Log10(n)+1;
		isChange = true;
		switch (change_type) {
			case Change_TYPE.type1:
				Index = 10;
				break;
			case Change_TYPE.type2:
			case Change_TYPE.type3:
				Index = 10;
				break;
		}
	}
	
	void cleanAll () {
		int i;
		for (i = 0; i < Max_Length; i++) {
			Destroy(obj_list[i]);
		}
		Max_Length = 0;
	}
	
	/// <summary>
	/// Digit n at place i (0 is the units), pag_pixel apart in reading order, laid out by type.
	/// </summary>
	void type1_showNum (int i, int n) {
		float k = New_Length-1-i;
		// For 2048 with pag_pixel 30 and MID, k is 1.5, 0.5, -0.5 and -1.5 from units to
		// thousands, so x is 45, 15, -15 and -45.
		if (type == TYPE.MID) k -= (New_Length-1)/2f;
		if (type == TYPE.RIGHT) k -= New_Length-1;
		showDigit(i, n, new Vector3(k*pag_pixel, k*pag_pixelY, 0));
	}
	
	// A new sprite of pngSprite_prefab for place i; the units place first clears the old number.
	GameObject showDigit (int i, int n, Vector3 pos) {
		if (i == 0) {
			cleanAll();
		}
		obj_list[i] = (GameObject)Instantiate(pngSprite_prefab);
		obj_list[i].transform.parent = _transform;
		obj_list[i].transform.localPosition = pos;
		tk2d_list[i] = obj_list[i].GetComponent<tk2dSprite>();
		tk2d_list[i].SetSprite(preName + n);
		// After the loop this equals the digit count, so the next cleanAll destroys exactly these
		// sprites.
		Max_Length = i+1;
		return obj_list[i];
	}
	
	// While a new number lands, the label is a little larger.
	void opCurve () {
		isAdd = true;
		_transform.localScale = size * 1.2f;
	}
	
	// Otherwise the label keeps its size, and the rolling digits move up into place over
	// Change_time.
	void opCtrl () {
		if (isAdd) {
			isAdd = false;
			_transform.localScale = size;
		}
		for (int i = 0; i < Max_Length; i++) {
			if (isMove[i]) {
				Data_Move_Time[i] -= WorldTime.deltaTime;
				// For example, with Change_time 0.5 and JULI 28, 0.25 s left puts the digit at y
				// -14. If Change_time is 0, the first pass clears isMove, so the division is never
				// reached.
				isMove[i] = Data_Move_Time[i] > 0;
				Vector3 p = Change_obj_list[i,0].transform.localPosition;
				p.y = isMove[i] ? -JULI*Data_Move_Time[i]/Change_time : 0;
				Change_obj_list[i,0].transform.localPosition = p;
			}
		}
	}
}
