/*
 * Lets the player drag models between grid cells with the mouse and report the final placement.
 * InitBattleGrid builds one plane per GridInfo plus a large hidden ground plane, each carrying a
 * BattleSingleGrid for raycasts. Update picks the model on the pressed cell, drags it along the
 * ground, and on release moves or swaps it and snaps every model onto its cell. Pressing Z calls
 * FinishBattleGrid, which hands the last ResInfo list and the user data to the callback.
 */
using UnityEngine;
using System.Collections.Generic;

//可拖动格子
public class BattleGrid : MonoBehaviour {

    public class GridInfo {
        public int id;
        public Vector3 center;
        public float size;
    }

   /// <summary>
   /// A model and the id of the cell it sits on; gridId changes as the player drags.
   /// </summary>
   public class ModelInfo {
        public int id;
        public GameObject model;
        public int gridId;
    }

    public class ResInfo {
        public int gridId;
        public int modelId;
    }

    /// <summary>
    /// Update does nothing until InitBattleGrid sets this and after FinishBattleGrid clears it.
    /// </summary>
    bool isOpen = false;
    Camera m_camera;
    List<GridInfo> m_gridList = new List<GridInfo>();
    List<ModelInfo> m_modelList = new List<ModelInfo>();
    public List<GameObject> m_gridObjects = new List<GameObject>();
    List<ResInfo> m_res = new List<ResInfo>();
    resCallback m_callback;
    object m_userData;
    GameObject m_groundPlane;
    BattleSingleGrid m_groundBattleSingleGrid;

    GameObject m_tempClick;

    /// <summary>
    /// True from a press on an occupied cell until release; while set, the pressed model follows
    /// the mouse.
    /// </summary>
    bool isCanAdjust = false;
    bool isGridFull = false;

    int m_tempRayId = -1;
    BattleSingleGrid m_tempSingleGrid;
    Ray m_tempRay;
    ModelInfo m_tempDownModelInfo;
    ModelInfo m_tempUpModelInfo;
    GameObject m_tempGridObj;
    Vector3 m_tempV3 = Vector3.zero;

    public static BattleGrid CreateBattleGrid() {
        BattleGrid battleGrid = new GameObject("BattleGrid").AddComponent<BattleGrid>();
        return battleGrid;
    }

    // Use this for initialization
    public void InitBattleGrid(Camera cam ,List<GridInfo> gridList,List<ModelInfo> modelList, resCallback callBack,object userData) {
        isOpen = true;
        m_camera = cam;

        m_gridList.Clear();
        // The caller's lists are kept, not copied, so gridId changes during drags land in the
        // caller's ModelInfo objects.
        m_gridList = gridList;

        m_modelList.Clear();
        m_modelList = modelList;

        m_callback = callBack;
        m_userData = userData;
        m_tempV3 = new Vector3(90, 0, 0);
        foreach (GridInfo grid in gridList) {
            
            GameObject plane = GameObject.CreatePrimitive(PrimitiveType.Plane);
            plane.name = string.Format("BattleGrid_{0}",grid.id);
            Transform childTrans = plane.transform;
            childTrans.parent = transform;
            childTrans.position = grid.center;
            childTrans.localEulerAngles = m_tempV3;
            // A primitive plane is 10 units wide at scale 1, so size s gives a cell 10s by 10s.
            childTrans.localScale = new Vector3(grid.size,1,grid.size);
            m_tempSingleGrid = plane.AddComponent<BattleSingleGrid>();
            m_tempSingleGrid.Id = grid.id;
            m_gridObjects.Add(plane);
        }

        m_groundPlane = GameObject.CreatePrimitive(PrimitiveType.Plane);
        m_groundPlane.name = "ground";
        Transform groundTrans = m_groundPlane.transform;
        groundTrans.parent = transform;
        groundTrans.position = Vector3.zero;
        groundTrans.localEulerAngles = m_tempV3;
        // Scale 1000 makes the ground 10000 units across so drag rays hit it almost anywhere. Its
        // renderer is hidden, so only its collider matters.
        groundTrans.localScale = new Vector3(1000, 1, 1000);
        MeshRenderer renderer = m_groundPlane.GetComponent<MeshRenderer>();
        if (renderer != null) {
            renderer.enabled = false;
        }
        m_groundBattleSingleGrid = m_groundPlane.AddComponent<BattleSingleGrid>();

        // Builds an initial result so the callback has the starting layout even if nothing is
        // dragged.
        reSetResult();
    }
	
	// Update is called once per frame
	void Update () {
        if (isOpen) {
            if (m_camera != null) {
                // On press, the first cell hit by the mouse ray is found. Dragging is armed only
                // if some model sits on that cell, so pressing an empty cell or outside all cells
                // does nothing.
                if (Input.GetMouseButtonDown(0)) {
                    isCanAdjust = false;

                    m_tempRayId = -1;
                    m_tempDownModelInfo = null;
                    m_tempGridObj = null;
                    m_tempRay = m_camera.ScreenPointToRay(Input.mousePosition);
                    foreach (GameObject g in m_gridObjects) {
                        m_tempSingleGrid = g.GetComponent<BattleSingleGrid>();
                        m_tempRayId = m_tempSingleGrid.isRayMe(m_tempRay);
                        if (m_tempRayId != -1) {
                            foreach (ModelInfo m in m_modelList) {
                                if (m.gridId == m_tempRayId) {
                                    isCanAdjust = true;
                                    m_tempDownModelInfo = m;
                                    m_tempGridObj = g;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }

                // Runs on every frame of a drag, including the press frame: the model sits one
                // unit above the ground hit point. A ray missing the ground gives Vector3.zero,
                // putting the model at (0, 1, 0).
                if (isCanAdjust && m_tempDownModelInfo != null) {
                    m_tempRay = m_camera.ScreenPointToRay(Input.mousePosition);
                    if (m_groundBattleSingleGrid != null) {
                        m_tempV3 = m_groundBattleSingleGrid.RayPoint(m_tempRay);
                        m_tempV3.y = m_tempV3.y + 1;
                        m_tempDownModelInfo.model.transform.position = m_tempV3;
                    }
                }

                // On release an occupied target cell swaps gridIds: model A on 2 dropped on B's
                // cell 5 leaves A on 5 and B on 2. Dropping on its own cell changes nothing, an
                // empty cell takes the model, and missing all cells keeps the old gridId.
                if (Input.GetMouseButtonUp(0) && isCanAdjust) {
                    m_tempRayId = -1;
                    m_tempUpModelInfo = null;
                    isGridFull = false;
                    m_tempRay = m_camera.ScreenPointToRay(Input.mousePosition);
                    foreach (GameObject g in m_gridObjects) {
                        m_tempSingleGrid = g.GetComponent<BattleSingleGrid>();
                        m_tempRayId = m_tempSingleGrid.isRayMe(m_tempRay);
                        if (m_tempRayId != -1) {
                            foreach (ModelInfo m in m_modelList) {
                                if (m.gridId == m_tempRayId) {
                                    m_tempUpModelInfo = m;
                                    if (m_tempDownModelInfo != m_tempUpModelInfo) {
                                        int tempId = m_tempDownModelInfo.gridId;
                                        m_tempDownModelInfo.gridId = m_tempUpModelInfo.gridId;
                                        m_tempUpModelInfo.gridId = tempId;
                                    }
                                    isGridFull = true;
                                    break;
                                }
                            }
                            if (!isGridFull) {
                                m_tempDownModelInfo.gridId = m_tempRayId;
                            }
                            break;
                        }
                    }
                    // Result and positions are rebuilt after every release, so a model dropped
                    // outside the cells snaps back to its cell.
                    reSetResult();
                    reSetPosion();
                    isCanAdjust = false;
                }
            }

            if (Input.GetKeyDown(KeyCode.Z)) {
                FinishBattleGrid();
            }
        }
	}

    /// <summary>
    /// Moves each model to the position of the plane whose Id equals its gridId; a model whose
    /// gridId matches no plane keeps its current position.
    /// </summary>
    void reSetPosion() {
        for (int i = 0 ;i < m_modelList.Count;i++) {
            for (int a = 0; a < m_gridObjects.Count; a++) {
                m_tempSingleGrid = m_gridObjects[a].GetComponent<BattleSingleGrid>();
                if (m_tempSingleGrid.Id == m_modelList[i].gridId) {
                    m_modelList[i].model.transform.position = m_gridObjects[a].transform.position;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds m_res from scratch with one new entry per model, so the result holds copied ids
    /// rather than the ModelInfo objects.
    /// </summary>
    void reSetResult() {
        m_res.Clear();
        foreach (ModelInfo m in m_modelList) {
            ResInfo r = new ResInfo();
            r.gridId = m.gridId;
            r.modelId = m.id;
            m_res.Add(r);
        }
    }

    /// <summary>
    /// Stops Update handling, clears m_gridObjects through CommonDefine.ClearList, then calls the
    /// callback, if set, with the latest result.
    /// </summary>
    public void FinishBattleGrid() {
        isOpen = false;
        CommonDefine.ClearList(m_gridObjects);
        if (m_callback != null) {
            m_callback(m_res, m_userData);
        }
    }

    public delegate void resCallback (List<ResInfo> res, object  userData);
}
