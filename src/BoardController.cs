/*
 * Runs a 4 by 4 merge board. board_data holds each cell's value, with 0 meaning empty, and
 * board_obj holds one card object per cell, made once at start. move turns a swipe into dir_type,
 * copies board_data into tmp_data, and then calls moveCare, which finds adjacent equal pairs,
 * starts a ChangeCell coroutine for each pair it merges, and spawns smoke for pairs marked in
 * is_merge. Each ChangeCell counts itself in moving, nudges its card, then writes the merged value
 * and adds it to Global.score. settle waits for moving to reach zero before placing a new card and
 * checking for game over.
 */
using System.Collections;
using UnityEngine;

public partial class BoardController : MonoBehaviour {

	public const int i_Max = 4;
	public const int j_Max = 4;
	
	/// <summary>
	/// Its BombEffect.playing decides every merge result: 1 while it plays, otherwise 2.
	/// </summary>
	public GameObject top_obj;
	
	private float cell_w = 0;
	private float cell_h = 0;
	public float cell_scale = 15.0f;
	
	public GameObject overAdd_prefab;
	
	
	/// <summary>
	/// initCard clones element 0 for all 16 cells, so that element must be assigned.
	/// </summary>
	public GameObject[] card_list_prefab;
	
	public GameObject effect_smoke_prefab;
	
	public static BoardController self;

	// 所有卡片数值
	public int[,] board_data = new int[i_Max,j_Max];
	// 参考数据, 用来对动作结果进行判断
	public int[,] tmp_data = new int[i_Max,j_Max];
	// 逻辑上卡片的实体
	public GameObject[,] board_obj = new GameObject[i_Max,j_Max];
	
	// 造成合并与否的标志
	private bool[,] is_merge = new bool[i_Max,j_Max];

	// 触发动作
	private int[,] dir_value = new int[i_Max,j_Max];
	/// <summary>
	/// Any other Slide.Direction leaves 0 here, so moveCare merges nothing, while settle still runs
	/// and may add a card.
	/// </summary>
	private int dir_type = 0;
	
	/// <summary>
	/// When true, each merging card also gets ChangeTween's fixed 2-unit nudge on top of
	/// ChangeCell's nudge.
	/// </summary>
	private bool isLocal = false;
	
	// 步骤
	void Awake () {
		self = this;
	}
	
	void Start () {
		// The cell sizes must be set before initCard and moveCare use them for placement.
		cell_w = 10;
		cell_h = 10;
		initCard();
		putNewCard(3);
		copyBoardDataToTmp();
	}


	// 逻辑函数
	// 卡片初始化(只会执行一次), 生成4*4表格, 有重复使用的卡片
	private void initCard () {
		for (int i = 0; i < i_Max; i++) {
			for (int j = 0; j < j_Max; j++) {
				board_data[i,j] = 0;
				board_obj[i,j] = (GameObject)GameObject.Instantiate(card_list_prefab[0]);
				board_obj[i,j].transform.parent = this.transform;
				board_obj[i,j].transform.localScale = new Vector3(cell_scale, cell_scale, cell_scale);
				// With cell size 10, row 0 column 0 sits at (-15, 15) and row 3 column 3 sits at
				// (15, -15).
				board_obj[i,j].transform.localPosition = 
					new Vector3(j*cell_w-15, -i*cell_h+15, 0);
			}
		}
	}
	
	// 随机放卡片
	private void putNewCard (int n) {
		int roll;
		int new_i;
		int new_j;
		// Any positive n places one card, so n is not a count here. An empty cell must exist or
		// the retry loop never ends, which is why settle checks isFull first.
		if (n > 0) {
			while (true) {
				new_i = Random.Range(0, i_Max);
				new_j = Random.Range(0, j_Max);
				if (board_data[new_i, new_j] == 0) {
					board_data[new_i, new_j] = 1;
					// Random.Range with ints excludes the maximum, so roll is 0 to 8 and a 2
					// appears with a chance of 2 in 9.
					roll = Random.Range(0,9);
					if (roll < 2) {
						board_data[new_i, new_j] = 2;
					}
					break;
				}
			}
		}
	}

	void Update () {
		
	}
	
	void cleanIsMergeFlag () {
		for (int i = 0; i < i_Max; i++) {
			for (int j = 0; j < j_Max; j++) {
				is_merge[i,j] = false;
			}
		}
	}
	
	void copyBoardDataToTmp () {
		for (int i = 0; i < i_Max; i++) {
			for (int j = 0; j < j_Max; j++) {
				tmp_data[i,j] = board_data[i,j];
			}
		}
	}
	// 所有动作的入口
	private void moveCare () {
		int i,j;
		// 向左移的时候, 从左到右依次比较
		if (dir_type == -1) {
			// Pass one marks, per row, only the leftmost equal non-empty pair, on its left cell;
			// the smoke pass below reads these marks.
			cleanIsMergeFlag();
			for (i = 0; i < i_Max; i++) {
				for (j = 1; j < j_Max; j++) {
					// 判断 自己和叶子节点是否相等
					if (board_data[i,j] != board_data[i,j-1] || 
						board_data[i,j-1] == 0) {
						continue;
					}
					is_merge[i,j-1] = true;
					break;
				}
			}
			// Pass two merges a pair into column j-1 when it sits at the edge or the cell to its
			// left is empty. board_data does not change during this loop, because ChangeCell
			// writes only after its nudge, so every check sees the board as it was before the
			// swipe.
			for (i = 0; i < i_Max; i++) {
				for (j = 1; j < j_Max; j++) {
					// 判断自己如果为空, 和左侧不相等时跳出
					if (board_data[i,j] == 0 ||
						board_data[i,j] != board_data[i,j-1]) {
						continue;
					}
					// 由于运动而判断是否为空, 不为空跳出
					if (j - 1 > 0 &&
						board_data[i,j-2] > 0) {
						continue;
					}
					if (j - 2 > 0 &&
						is_merge[i,j-2] == true) {
						continue;
					}
					StartCoroutine(ChangeCell(board_obj[i,j], i, j, i, j-1, delegate (int r) {
					}, SlideTo.Left));
					if(isLocal) {
						StartCoroutine(ChangeTween(board_obj[i,j], SlideTo.Left));
					}
				}
			}
		}
		// Down runs the same horizontal merge toward column j-1 as left, visiting rows from the
		// bottom.
		if (dir_type == 1) {
			cleanIsMergeFlag();
			for (i = i_Max-1; i >= 0; i--) {
				for (j = 1; j < j_Max; j++) {
					// 判断 自己和叶子节点是否相等
					if (board_data[i,j] != board_data[i,j-1] || 
						board_data[i,j-1] == 0) {
						continue;
					}
					is_merge[i,j-1] = true;
					break;
				}
			}
			for (i = i_Max-1; i >= 0; i--) {
				for (j = 1; j < j_Max; j++) {
					// 判断自己如果为空, 和左侧不相等时跳出
					if (board_data[i,j] == 0 ||
						board_data[i,j] != board_data[i,j-1]) {
						continue;
					}
					// 由于运动而判断是否为空, 不为空跳出
					if (j - 1 > 0 &&
						board_data[i,j-2] > 0) {
						continue;
					}
					if (j - 2 > 0 &&
						is_merge[i,j-2] == true) {
						continue;
					}
					StartCoroutine(ChangeCell(board_obj[i,j], i, j, i, j-1, delegate (int r) {
					}, SlideTo.Left));
					if(isLocal) {
						StartCoroutine(ChangeTween(board_obj[i,j], SlideTo.Left));
					}
				}
			}
		}
		if (dir_type == -1 || dir_type == 1) {
			GameObject obj;
			for (i = 0; i < i_Max; i++) {
				for (j = j_Max-1; j > 0; j--) {
					if (board_data[i,j] == board_data[i,j-1] &&
						board_data[i,j]>0 &&
						is_merge[i,j-1] == true) {
						// The expected result goes into tmp_data, using the same 1 or 2 rule as
						// ChangeCell.
						if (top_obj.GetComponent<BombEffect>().playing) {
							tmp_data[i,j-1] = 1;
						} else {
							tmp_data[i,j-1] = 2;
						}
						tmp_data[i,j] = 0;
						obj = (GameObject)GameObject.Instantiate(effect_smoke_prefab);
						
						obj.transform.parent = this.transform;
						obj.transform.localScale = board_obj[i,j].transform.localScale;
						obj.transform.localEulerAngles = new Vector3(0,0,0);
						// With cell_w 10, dir_type -1 and j 2, the smoke travels from x -20 to x 0.
						obj.transform.localPosition = new Vector3(20+j*cell_w*dir_type*2, 20-i*cell_h*2, 0);
						// The smoke moves for 0.3 s and then calls RALRENORDestroy on itself, so no
						// cleanup is needed here.
						TTGDGInstance.ins.iTween.MoveTo(obj, iTween.Hash(

									"time", 0.3f,

							        "x", 20+(j+dir_type)*cell_w*dir_type*2,

									"y", 20-i*cell_h*2,

									"z", -4, 

									"islocal", true,

							        "easetype", iTween.EaseType.linear,

							        "oncompletetarget", obj,

							        "oncomplete", "RALRENORDestroy", 

							        "looktarget", GameObject.Find("Main Camera"),

							        "axis", "x"

							));
						break;
					}
				}
			}
		}
		// 向右移的时候, 从左到右依次比较
		if (dir_type == -2) {
			// This mirrors the left case: marks go on the right cell of the rightmost equal pair,
			// and pairs merge into column j.
			cleanIsMergeFlag();
			for (i = 0; i < i_Max; i++) {
				for (j = j_Max-1; j > 0; j--) {
					// 判断 自己和叶子节点是否相等
					if (board_data[i,j] != board_data[i,j-1] || 
						board_data[i,j] == 0) {
						continue;
					}
					is_merge[i,j] = true;
					break;
				}
			}
			for (i = 0; i < i_Max; i++) {
				for (j = j_Max-1; j > 0; j--) {
					if (board_data[i,j-1] == 0 ||
						// 比较相邻两个不相等
						board_data[i,j-1] != board_data[i,j]) {
						continue;
					}
					// 由于运动而判断是否为空
					if (j + 1 < j_Max &&
						board_data[i,j+1] > 0) {
						continue;
					}
					if (j + 1 < j_Max &&
						is_merge[i,j+1] == true) {
						continue;
					}
					StartCoroutine(ChangeCell(board_obj[i,j-1], i, j-1, i, j, delegate (int r) {
					}, SlideTo.Right));
					if(isLocal) {
						StartCoroutine(ChangeTween(board_obj[i,j-1], SlideTo.Right));
					}
				}
			}
		}
		// 向上移的时候, 从上到下依次比较
		if (dir_type == 2) {
			// Up works on columns, with j as the row: the card in row j-1 merges into row j, so
			// results collect at the higher row index.
			cleanIsMergeFlag();
			for (i = 0; i < i_Max; i++) {
				for (j = i_Max-1; j > 0; j--) {
					// 判断 自己和叶子节点是否相等
					if (board_data[j,i] != board_data[j-1,i] || 
						board_data[j,i] == 0) {
						continue;
					}
					is_merge[j,i] = true;
					break;
				}
			}
			for (i = 0; i < i_Max; i++) {
				for (j = i_Max-1; j > 0; j--) {
					if (board_data[j-1,i] == 0 ||
						// 比较相邻两个不相等
						board_data[j-1,i] != board_data[j,i]) {
						continue;
					}
					// 由于运动而判断是否为空
					if (j + 1 < j_Max &&
						board_data[j+1,i] > 0) {
						continue;
					}
					if (j + 1 < j_Max &&
						is_merge[j+1,i] == true) {
						continue;
					}
					StartCoroutine(ChangeCell(board_obj[j-1,i], j-1, i, j, i, delegate (int r) {
					}, SlideTo.Up));
					if(isLocal) {
						StartCoroutine(ChangeTween(board_obj[j-1,i], SlideTo.Up));
					}
				}
			}
		}
		if (dir_type == -2 || dir_type == 2) {
			GameObject obj;
			for (j = 0; j < j_Max; j++) {
				for (i = i_Max-1; i > 0; i--) {
					if (board_data[i,j] == board_data[i-1,j] &&
						board_data[i,j]>0 &&
						is_merge[i-1,j] == true) {
						if (top_obj.GetComponent<BombEffect>().playing) {
							tmp_data[i-1,j] = 1;
						} else {
							tmp_data[i-1,j] = 2;
						}
						tmp_data[i,j] = 0;
						obj = (GameObject)GameObject.Instantiate(effect_smoke_prefab);
						
						obj.transform.parent = this.transform;
						obj.transform.localScale = board_obj[i,j].transform.localScale;
						obj.transform.localEulerAngles = new Vector3(0,0,0);
						// With cell_h 10, dir_type 2 and i 1, the smoke travels from y -20 to y -40.
						obj.transform.localPosition = new Vector3(20+j*cell_w*2, 20-i*cell_h*dir_type*2, 0);
						TTGDGInstance.ins.iTween.MoveTo(obj, iTween.Hash(
						        "time", 0.3f,
						        "x", 20+j*cell_w*2,
								"y", 20-(i+dir_type)*cell_h*2,
								"z", -4, 
								"islocal", true,
						        "easetype", iTween.EaseType.linear,
						        "oncompletetarget", obj,
						        "oncomplete", "RALRENORDestroy", 
						        "looktarget", GameObject.Find("Main Camera"),
						        "axis", "x"
						));
						break;
					}
				}
			}
		}
	}
	
	private void getI_J_DIR (ref int i, ref int j, ref int i_dir, ref int j_dir, Slide.Direction dir) {
	}
	
	/// <summary>
	/// These are the directions of a card's nudge; down merges use Left.
	/// </summary>
	public enum SlideTo {
		Left,
		Right,
		Up
	}
	
	// 正在合并的卡片数
	private int moving = 0;
	
	// 滑动: left -1, right -2, up 2, down 1
	public void move (Slide.Direction dir) {
		dir_type = dir == Slide.Direction.left ? -1 : dir == Slide.Direction.right ? -2 :
			dir == Slide.Direction.up ? 2 : dir == Slide.Direction.down ? 1 : 0;
		// tmp_data starts as a copy of the board, so the smoke pass can overwrite just the merged
		// cells.
		copyBoardDataToTmp();
		moveCare();
		StartCoroutine(settle());
	}
	
	// 合并: the card goes toward the target cell and back, then the target cell takes the merged
	// value and the source cell is emptied.
	IEnumerator ChangeCell (GameObject card, int i, int j, int to_i, int to_j, System.Action<int> callback, SlideTo slideTo) {
		// moving rises before the first yield, while moveCare is still looping, so settle, which
		// starts after it, cannot see zero too early.
		moving++;
		Vector3 p = card.transform.localPosition;
		// For example, a left merge from x -5 to x -15 gives d of -5, so the card peaks at x -10
		// and then returns.
		yield return nudge(card, (board_obj[to_i,to_j].transform.localPosition - p) * 0.5f);
		int r = top_obj.GetComponent<BombEffect>().playing ? 1 : 2;
		board_data[to_i,to_j] = r;
		board_data[i,j] = 0;
		// Global.score grows by the merged value, 1 or 2.
		Global.score += r;
		moving--;
		callback(r);
	}
	
	IEnumerator ChangeTween (GameObject card, SlideTo slideTo) {
		if (slideTo == SlideTo.Left) return nudge(card, new Vector3(-2, 0, 0));
		if (slideTo == SlideTo.Right) return nudge(card, new Vector3(2, 0, 0));
		return nudge(card, new Vector3(0, 2, 0));
	}
	
	// Out by d and back in 0.2 s of game time.
	IEnumerator nudge (GameObject card, Vector3 d) {
		Vector3 p = card.transform.localPosition;
		for (float t = 0; t < 0.2f; t += Time.deltaTime) {
			// The factor climbs from 0 to 1 over the first 0.1 s and falls back. With timeScale at
			// 0, deltaTime is 0, so the nudge waits and holds settle too.
			card.transform.localPosition = p + d * ((t < 0.1f ? t : 0.2f - t) * 10);
			yield return null;
		}
		// The last frame step rarely lands on exactly 0.2 s, so the start position is restored
		// outright.
		card.transform.localPosition = p;
	}
	
	// When every merge of the swipe has ended: one new card if a cell is empty, and the game is
	// over once the board is full and nothing can merge.
	IEnumerator settle () {
		while (moving > 0) {
			yield return null;
		}
		if (!isFull()) {
			putNewCard(1);
		}
		// isFull is checked again because the new card may have filled the last empty cell.
		if (isFull() && !canMerge()) {
			GameController.self._gotoGameOver();
		}
	}
	
	bool isFull () {
		// foreach over a 2D array visits all 16 cells.
		foreach (int v in board_data) {
			if (v == 0) return false;
		}
		return true;
	}
	
	// On a full board moveCare merges only a pair at the edge: columns 0 and 1 (left, down),
	// columns 2 and 3 (right), rows 2 and 3 (up).
	bool canMerge () {
		for (int k = 0; k < i_Max; k++) {
			if (board_data[k,0] == board_data[k,1] || board_data[k,2] == board_data[k,3] ||
				board_data[2,k] == board_data[3,k]) {
				return true;
			}
		}
		return false;
	}
}
