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
	
	/// <summary>
	/// Set to 9 or 10 by ChangeNum and setNum, depending on change_type.
	/// </summary>
	int Index = 9;
	
	private bool isAdd = false;
	public float speed = 40;
	
	private GameObject temp;
	private bool[] isMove;
	private float JULI = 50;
	
	public float Change_time;
	private float[] Data_Move_Time;
	
	// 步骤
	void Awake () {
		nextUpdateTime = Time.time;
	}
	
	// 逻辑函数
	public void ChangeNum (int num) {
		New_num = num;
		// Digit count, with 0 counted as one digit. For 2048, Log10 gives 3.31, which becomes 4.
		New_Length = num == 0 ? 1 : (int)System.Math.Log10(System.Convert.ToDouble(num))+1;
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
			int p;
			int tmp = New_num;
			
			switch (change_type) {
				case Change_TYPE.type1:
					for (i = 0; i < New_Length; i++) {
						// Digits are taken from the least significant end. 2048 gives 8, 4, 0, 2
						// for i = 0 to 3.
						type1_showNum(i, tmp%10);
						tmp = System.Convert.ToInt32(tmp/10);
						// Every pass sets this to 0.02 s after the current time, so opCtrl waits
						// that long.
						nextUpdateTime = WorldTime.time + 0.02f;
					}
				break;
				
				case Change_TYPE.type2:
					JULI = 28;
					p = 0;
					for (i = 0; i < New_Length; i++) {
						// Each place value sits 28 units further along than the one before it.
						Chang_Num_add_type2(i, tmp%10, JULI*p, 1);
						
						tmp = System.Convert.ToInt32(tmp/10);
						p ++;
					}
				break;
				case Change_TYPE.type3:
					JULI = 28;
					p = 0;
					for (i = 0; i < New_Length; i++) {
						Chang_Num_add_type2(i, tmp%10, JULI*p, 1);
						
						tmp = System.Convert.ToInt32(tmp/10);
						p ++;
					}
				break;
			}
		}
		// opCurve runs until nextUpdateTime is reached, and opCtrl runs from then on.
		if (nextUpdateTime <= WorldTime.time) {
			opCtrl();
		} else {
			opCurve();
		}
		
	}
	
	void Chang_Num_add_type2 (int i, int j,float juli, int flag) {
		// Both arrays must have at least New_Length entries before a number is shown.
		isMove[i] = true;
		Data_Move_Time[i] = Change_time;
	}
	
	void Chang_Num_add_type1 (int i, int j, float juli) {
	}
	
	/// <summary>
	/// flag 1 moves the object down by JULI and flag 2 moves it up; any other value leaves it where
	/// it is.
	/// </summary>
	void SwitchTheData (int i, int flag) {
		if (flag == 1) {
			Change_obj_list[i,0].transform.localPosition -= new Vector3(0,JULI,0);
		} else
		if (flag == 2) {
			Change_obj_list[i,0].transform.localPosition += new Vector3(0,JULI,0);
		}
	}
	
	/// <summary>
	/// Same as ChangeNum, except Index is 10 for every change_type.
	/// </summary>
	public void setNum (int n) {
		New_num = n;
		New_Length = n == 0 ? 1 : (int)System.Math.Log10(System.Convert.ToDouble(n))+1;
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
	
	/// <summary>
	/// Max_Length drops to 0, so a second call destroys nothing.
	/// </summary>
	void cleanAll () {
		int i;
		for (i = 0; i < Max_Length; i++) {
			Destroy(obj_list[i]);
		}
		Max_Length = 0;
	}
}
