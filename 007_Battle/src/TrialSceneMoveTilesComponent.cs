/*
 * Animates the tiles of a scene built as Line→Move→Area→Layer→Tile children, giving each tile's
 * iTween move its own delay so the tiles ripple in waves. Init collects the numbered Line objects.
 * PlayLine, PlayLineRise and PlayLineDecline each show one line and hide the rest, rebuild the
 * nested sorted lists with HandleLine and its helpers, and walk them in key order down to the
 * tiles. PlayLine raises each tile, and the TileMoveEnd callback lowers it again. AllTileMoveEnd
 * counts those returns in tileCount and can restart the line when loop is set, while rise and
 * decline move tiles only one way by moveHeight.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/**
 * 事件url为
 * Line1
 *  Move1
 *  	Area1
 *  		Layer1
 *  			Tile1
 *  			Tile2
 *  		Layer2
 *  			Tile1
 *  			Tile2
 *  Move2
 *  	Area1
 *  		Layer1
 *  			Tile1
 *  			Tile2
 *  		Layer2
 *  			Tile1
 *  			Tile2
 *  Line2
 **/
public class TrialSceneMoveTilesComponent : MonoBehaviour {
	//是否循环播放
	public bool loop;
	//编辑模式播放状态
	public bool playEditor;
	//播放衰落
	public bool decline;
	//线条索引
	public int playLineIndex = 1;
	//动作之间间隔时间
	public float moveGapTime = 3f;
	//层之间间隔时间
	public float layerGapTime = 0.3f;
	//块之间间隔时间
	public float tileGapTime = 0.5f;
	//快动作移动高度
	public  float moveHeight = 10f;
	//块动作的时间
	public float tileMoveTime = 2f;
	//等待的时间
	public float stayTime = 2f;

	//线条,结构为: Line->Move->Area->Layer->Tile
	private SortedList<int, GameObject> mLineObjects = new SortedList<int, GameObject>();
	//块计数
	private int tileCount = 0;
	//线条
	private Transform[] lines;

	// Use this for initialization
	void Start () {
		// SetLinePos acts only if Init has already filled mLineObjects; otherwise it finds no key
		// and does nothing.
		if(playEditor) {
			SetLinePos(playLineIndex);
		}
	}

	/**
	 * 设置线条位置
	 * */
	public void SetLinePos(int index) {
		tileCount = 0;
		if(mLineObjects.ContainsKey(index)) {
			GameObject go = mLineObjects[index];
			foreach(KeyValuePair<int, GameObject> keyValuePair in mLineObjects) {
				if(keyValuePair.Key != index) {
					keyValuePair.Value.gameObject.SetActive(false);
				}else{
					keyValuePair.Value.gameObject.SetActive(true);
				}
			}
			//0.6秒移动完毕设置tween时间
			Component[] coms = go.GetComponentsInChildren(typeof(iTween));
			// GetComponentsInChildren gives an empty array when no iTween component exists under
			// the line, so the loop is skipped.
			if(coms.Length != 0) {
				for(int i = 0; i < coms.Length; i++) {
					((iTween)coms[i]).time = 0.6f;
				}
			}
			SortedList<int, OneMove> moveTime = new SortedList<int, OneMove>();
			HandleLine(go, moveTime);
			//动作
			foreach(KeyValuePair<int, OneMove> keyValuePair in moveTime) {
				//地区
				foreach(KeyValuePair<int, Area> areaKP in keyValuePair.Value.areas) {
					//层
					foreach(KeyValuePair<int, Layer> layerKP in areaKP.Value.layers) {
						//块
						foreach(KeyValuePair<int, GameObject> oneTileKeyValuePair in layerKP.Value.tiles) {

						}
					}
				}
			}
		}
	}

	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Init is the only code that fills mLineObjects, so it must run before any play or position
	/// call. Names are parsed after the "Line" prefix, so "Line12" gives key 12, while "Line",
	/// "LineA" or "Line0" parse to 0 and are skipped. A repeated number, or a second call to Init,
	/// makes SortedList.Add throw. The search includes inactive objects and the object itself.
	/// </summary>
	public void Init() {
		lines = gameObject.GetComponentsInChildren<Transform>(true);
		foreach(Transform line in lines) {
			if(line.name.StartsWith("Line")) {
				Debug.Log(line.name);
				int i = 0;
				int.TryParse(line.name.Substring(4), out i);
				if(i != 0) {
					mLineObjects.Add(i, line.gameObject);
				}
			}
		}
	}

	//线条播放
	public void PlayLine(int index){
		// tileCount counts the tiles whose return has not yet finished. It must start from zero
		// so the loop check in AllTileMoveEnd works.
		tileCount = 0;
		// An unknown index does nothing and leaves tileCount at zero.
		if(mLineObjects.ContainsKey(index)) {
			//隐藏其他线条,显示本线条
			foreach(KeyValuePair<int, GameObject> keyValuePair in mLineObjects) {
				if(keyValuePair.Key != index) {
					keyValuePair.Value.gameObject.SetActive(false);
				}else{
					keyValuePair.Value.gameObject.SetActive(true);
				}
			}
			GameObject go = mLineObjects[index];
			SortedList<int, OneMove> moveTime = new SortedList<int, OneMove>();
			// The hierarchy is rebuilt on every call, and every tile tween is scheduled right away
			// with its own delay, taking the moves in ascending Move number.
			HandleLine(go, moveTime);
			foreach(KeyValuePair<int, OneMove> keyValuePair in moveTime) {
				PlayMove(keyValuePair.Key, keyValuePair.Value);
			}
		}
	}

	//播放动作
	private void PlayMove(int moveIndex, OneMove oneMove) {
		foreach(KeyValuePair<int, Area> areaKeyValuePair in oneMove.areas) {
			PlayArea(moveIndex, areaKeyValuePair.Value);
		}
	}
	//播放地区
	private void PlayArea(int moveIndex, Area oneArea) {
		foreach(KeyValuePair<int, Layer> layerKeyValuePair in oneArea.layers) {
			// The layer count is passed down so that decline and the return wait can reverse the
			// layer order.
			PlayLayer(moveIndex, layerKeyValuePair.Key, layerKeyValuePair.Value, oneArea.layers.Count);
		}
	}

	//线条衰落
	public void PlayLineDecline(int index){
		tileCount = 0;
		if(mLineObjects.ContainsKey(index)) {
			//隐藏其他线条,显示本线条
			foreach(KeyValuePair<int, GameObject> keyValuePair in mLineObjects) {
				if(keyValuePair.Key != index) {
					keyValuePair.Value.gameObject.SetActive(false);
				}else{
					keyValuePair.Value.gameObject.SetActive(true);
				}
			}
			GameObject go = mLineObjects[index];
			SortedList<int, OneMove> moveTime = new SortedList<int, OneMove>();
			HandleLine(go, moveTime);
			foreach(KeyValuePair<int, OneMove> keyValuePair in moveTime) {
				PlayMoveDecline(keyValuePair.Key, keyValuePair.Value);
			}
		}
	}
	//播放动作
	private void PlayMoveDecline(int moveIndex, OneMove oneMove) {
		foreach(KeyValuePair<int, Area> areaKeyValuePair in oneMove.areas) {
			PlayAreaDecline(moveIndex, areaKeyValuePair.Value);
		}
	}
	//播放地区
	private void PlayAreaDecline(int moveIndex, Area oneArea) {
		foreach(KeyValuePair<int, Layer> layerKeyValuePair in oneArea.layers) {
			PlayLayerDecline(moveIndex, layerKeyValuePair.Key, layerKeyValuePair.Value, oneArea.layers.Count);
		}
	}

	//线条升起
	public void PlayLineRise(int index){
		tileCount = 0;
		if(mLineObjects.ContainsKey(index)) {
			GameObject go = mLineObjects[index];
			//隐藏其他线条,显示本线条
			foreach(KeyValuePair<int, GameObject> keyValuePair in mLineObjects) {
				if(keyValuePair.Key != index) {
					keyValuePair.Value.gameObject.SetActive(false);
				}else{
					keyValuePair.Value.gameObject.SetActive(true);
				}
			}
			SortedList<int, OneMove> moveTime = new SortedList<int, OneMove>();
			HandleLine(go, moveTime);
			foreach(KeyValuePair<int, OneMove> keyValuePair in moveTime) {
				PlayMoveRise(keyValuePair.Key, keyValuePair.Value);
			}
		}
	}
	/// <summary>
	/// Sets the local y to moveHeight itself rather than adding it, and keeps x and z.
	/// </summary>
	private void SetLinePos(GameObject go) {
		Vector3 orgPos = go.transform.localPosition;
		go.transform.localPosition = new Vector3(orgPos.x, moveHeight, orgPos.z);
	}

	//播放动作
	private void PlayMoveRise(int moveIndex, OneMove oneMove) {
		foreach(KeyValuePair<int, Area> areaKeyValuePair in oneMove.areas) {
			PlayAreaRise(moveIndex, areaKeyValuePair.Value);
		}
	}
	//播放地区
	private void PlayAreaRise(int moveIndex, Area oneArea) {
		foreach(KeyValuePair<int, Layer> layerKeyValuePair in oneArea.layers) {
			PlayLayerRise(moveIndex, layerKeyValuePair.Key, layerKeyValuePair.Value, oneArea.layers.Count);
		}
	}

	/**
	* 播放层的所有块衰落
	* 衰落需要移动中间，所以配置相反
	*/
	private void PlayLayerDecline(int moveIndex, int layerIndex, Layer oneLayer, int totalLayer) {
		foreach(KeyValuePair<int, GameObject> keyValuePair in oneLayer.tiles) {
			PlayTileDecline(moveIndex, layerIndex, keyValuePair.Key, keyValuePair.Value, totalLayer);
		}
	}

	/**
	* 播放层的所有块升起
	*/
	private void PlayLayerRise(int moveIndex, int layerIndex, Layer oneLayer, int totalLayer) {
		foreach(KeyValuePair<int, GameObject> keyValuePair in oneLayer.tiles) {
			PlayTileRise(moveIndex, layerIndex, keyValuePair.Key, keyValuePair.Value, totalLayer);
		}
	}

	/**
	* 播放层的所有块
	*/
	private void PlayLayer(int moveIndex, int layerIndex, Layer oneLayer, int totalLayer) {
		foreach(KeyValuePair<int, GameObject> keyValuePair in oneLayer.tiles) {
			PlayTile(moveIndex, layerIndex, keyValuePair.Key, keyValuePair.Value, totalLayer);
		}
	}

	/*
	 * 块移动
	 * 按照配置的时间下降moveHeight
	 * */
	private void PlayTileDecline(int moveIndex, int layerIndex, int tileIndex, GameObject go, int totalLayer) {
		//块的移动, 每个块延迟一小段播放,形成波浪效果
		Hashtable table = new Hashtable();
		table.Add("easeType", iTween.EaseType.linear);
		table.Add("time", tileMoveTime);

		//反向播衰落
		layerIndex = totalLayer - layerIndex;
		
		// With stayTime 2, moveGapTime 3, layerGapTime 0.3 and tileGapTime 0.5, Move1, layer 2 of
		// 2, Tile3 gives 2 + 0 + (0-1)*0.3 + 2*0.5 = 2.7 seconds.
		float time = stayTime + (moveIndex - 1) * moveGapTime + (layerIndex - 1) * layerGapTime + (tileIndex - 1) *  tileGapTime;
		// Delays at or below 0.05 seconds, including negative ones from the reversed layer index,
		// are raised to 0.1.
		if(time <= 0.05) {
			time = 0.1f;
		}
		table.Add("delay", time);
		table.Add("loopType", "none");
		
		Vector3 orgPos = go.transform.localPosition;
		// The target is taken from the tile's position when the tween is scheduled, not when the
		// delayed tween starts.
		table.Add("position", new Vector3(orgPos.x, orgPos.y - moveHeight, orgPos.z) );
		table.Add("islocal", true);
		iTween.MoveTo(go, table);
	}

	/*
	 * 块移动
	 * 按照配置的时间升起moveHeight
	 * */
	private void PlayTileRise(int moveIndex, int layerIndex, int tileIndex, GameObject go, int totalLayer) {
		//块的移动, 每个块延迟一小段播放,形成波浪效果
		Hashtable table = new Hashtable();
		table.Add("easeType", iTween.EaseType.linear);
		table.Add("time", tileMoveTime);
		
		// This is the same staggering as PlayTile without the stayTime wait, so with the defaults
		// Move2, Layer1, Tile1 starts after 3 seconds.
		float time = (moveIndex - 1) * moveGapTime + (layerIndex - 1) * layerGapTime + (tileIndex - 1) *  tileGapTime;
		if(time <= 0.05) {
			time = 0.1f;
		}
		table.Add("delay", time);
		table.Add("loopType", "none");
		
		Vector3 orgPos = go.transform.localPosition;
		table.Add("position", new Vector3(orgPos.x, orgPos.y + moveHeight, orgPos.z) );
		table.Add("islocal", true);
		
		iTween.MoveTo(go, table);
	}

	/*
	 * 块移动
	 * 按照配置的时间升起moveHeight, 完毕后原路返回
	 * */
	private void PlayTile(int moveIndex, int layerIndex, int tileIndex, GameObject go, int totalLayer) {
		//块的移动, 每个块延迟一小段播放,形成波浪效果
		Hashtable table = new Hashtable();
		table.Add("easeType", iTween.EaseType.linear);
		table.Add("time", tileMoveTime);

		// With the defaults, Move2, Layer1, Tile3 gives 1*3 + 0*0.3 + 2*0.5 = 4 seconds, and
		// Move1, Layer1, Tile1 gives 0, which is raised to 0.1.
		float time = (moveIndex - 1) * moveGapTime + (layerIndex - 1) * layerGapTime + (tileIndex - 1) *  tileGapTime;
		if(time <= 0.05) {
			time = 0.1f;
		}
		table.Add("delay", time);
		table.Add("loopType", "none");

		TileMoveInfo tileMoveInfo = new TileMoveInfo();
		tileMoveInfo.moveIndex = moveIndex;
		// The reversed layer index is stored so that TileMoveEnd waits less before returning the
		// layers that rose later.
		tileMoveInfo.layerIndex = totalLayer - layerIndex;
		tileMoveInfo.tileIndex = tileIndex;
		tileMoveInfo.tileObject = go;
		
		Vector3 orgPos = go.transform.localPosition;
		table.Add("position", new Vector3(orgPos.x, orgPos.y + moveHeight, orgPos.z) );
		// When the rise finishes, iTween calls TileMoveEnd on this component's GameObject with
		// tileMoveInfo, and that callback schedules the return.
		table.Add("oncomplete", "TileMoveEnd");
		table.Add("oncompleteparams", tileMoveInfo);
		table.Add("oncompletetarget", gameObject);
		table.Add("islocal", true);

		iTween.MoveTo(go, table);
		// Each tile is counted when its rise is scheduled, and AllTileMoveEnd removes it from the
		// count when its return finishes.
		tileCount++;
	}
	//块移动完毕
	public void TileMoveEnd(TileMoveInfo tileMoveInfo) {
		//块的停止,块原路返回
		Hashtable table = new Hashtable();
		table.Add("easeType", iTween.EaseType.linear);
		table.Add("time", tileMoveTime);
		
		//反向等待
		float time = stayTime + tileMoveInfo.layerIndex * layerGapTime * 2;
		if(time <= 0.05) {
			time = 0.1f;
		}
		table.Add("delay", time);
		table.Add("loopType", "none");
		
		Vector3 orgPos = tileMoveInfo.tileObject.transform.localPosition;
		// The position is read after the rise, so moving down by moveHeight puts the tile back
		// where it started, as long as nothing else moved it.
		table.Add("position", new Vector3(orgPos.x, orgPos.y - moveHeight, orgPos.z) );
		// No oncompleteparams are given here, so AllTileMoveEnd takes no arguments.
		table.Add("oncomplete", "AllTileMoveEnd");
		table.Add("oncompletetarget", gameObject);
		table.Add("islocal", true);
		
		iTween.MoveTo(tileMoveInfo.tileObject, table);
	}
	//所有块移动完毕
	public void AllTileMoveEnd() {
		// Only PlayTile increments tileCount, so reaching zero means every tile of the current
		// PlayLine run has come back. Rise and decline tweens never call this method.
		tileCount--;
		if(tileCount == 0 && loop) {
			// Replays the line at playLineIndex, whatever index the finished run used.
			PlayLine(playLineIndex);
		}
	}

	/**
	 *处理所有线, 按照线,动作组织
	 **/
	private static void HandleLine(GameObject line, SortedList<int, OneMove> moveInfos) {
		// Matches inactive objects and descendants at any depth, so a Move nested deeper is still
		// found. Names parse as in Init: number 0 is skipped, and a repeated Move number within
		// the line throws.
		Transform[] children = line.GetComponentsInChildren<Transform>(true);
		foreach(Transform move in children) {
			if(move.name.StartsWith("Move")) {
				Debug.Log(move.name);
				int i = 0;
				int.TryParse(move.name.Substring(4), out i);
				if(i != 0) {
					OneMove oneMove = new OneMove();
					moveInfos.Add(i, oneMove); 
					HandleMove(move, oneMove);
				}
			} 
		}
	}
	/**
	 *处理单个动作, 每个动作的地区组织
	 **/
	private static void HandleMove(Transform move, OneMove oneMove) {
		//逐个遍历
		Transform[] moveChildren = move.gameObject.GetComponentsInChildren<Transform>();
		foreach(Transform area in moveChildren) {
			if(area.name.StartsWith("Area")) {
				int i = 0;
				int.TryParse(area.name.Substring(4), out i);
				if(i != 0) {
					Area oneArea = new Area();
					oneMove.areas.Add(i, oneArea);
					HandleArea(area, oneArea);
				}
			}
		}
	}
	/**
	 *处理单个地区, 每个地区的层组织
	 **/
	private static void HandleArea(Transform area, Area oneArea) {
		//逐个遍历
		Transform[] moveChildren = area.gameObject.GetComponentsInChildren<Transform>();
		foreach(Transform layer in moveChildren) {
			if(layer.name.StartsWith("Layer")) {
				int i = 0;
				// Substring(5) skips the five-letter "Layer" prefix, so "Layer3" gives 3.
				int.TryParse(layer.name.Substring(5), out i);
				if(i != 0) {
					Layer oneLayer = new Layer();
					oneArea.layers.Add(i, oneLayer);
					HandleLayer(layer, oneLayer);
				}
			}
		}
	}
	/**
	 *处理单个层, 每个层的块组织
	 **/
	private static void HandleLayer(Transform layer, Layer oneLayer) {
		//逐个遍历
		Transform[] moveChildren = layer.gameObject.GetComponentsInChildren<Transform>();
		foreach(Transform tile in moveChildren) {
			if(tile.name.StartsWith("Tile")) {
				int i = 0;
				int.TryParse(tile.name.Substring(4), out i);
				if(i != 0) {
					// Tiles are keyed by number within each layer, so tile order and the
					// tileGapTime delays follow this number, not the child order.
					oneLayer.tiles.Add(i, tile.gameObject);
				}
			}
		}
	}

	//块移动信息
	public class TileMoveInfo {
		public int moveIndex;
		public int layerIndex;
		public int tileIndex;
		public GameObject tileObject;
	}

	//层
	private class Layer {
		//多个块
		public SortedList<int, GameObject> tiles = new SortedList<int, GameObject>();
	}
	//地区
	private class Area {
		public SortedList<int, Layer> layers = new SortedList<int, Layer>();
	}
	//动作
	private class OneMove {
		public SortedList<int, Area> areas = new SortedList<int, Area>();
    }
}
