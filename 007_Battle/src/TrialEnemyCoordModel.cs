using UnityEngine;

/// <summary>
/// The hero trial map (scene object KEY_spotGrp1): the start spot (heroCoord), the enemy spots
/// (enemyCoord), the treasure chest, the player's model and the map camera. The trial window moves
/// the model from spot to spot; the path of tiles is a clone of moveTilesCom.
/// </summary>
public class TrialEnemyCoordModel : MonoBehaviour
{
    public TrailModelData heroCoord;
    public TrailModelData[] enemyCoord;
    public GameObject treasureCoord;
    public GameObject model;
    public GameObject clearance;
    public GameObject eff4;
    public Camera modelCamera;
    /// <summary>Template of the tile path; CloneMoveTilesComClone makes the working copy.</summary>
    public GameObject moveTilesCom;
    public GameObject moveTilesComClone;
    public Vector3 cameMove;
    public GameObject heroObj;
    public GameObject mountObj;
    public UI_HeroTrailWndComponent heroTrialWndCom;

    public void CloneMoveTilesComClone()
    {
        if (moveTilesComClone != null)
            Destroy(moveTilesComClone);
        if (moveTilesCom == null)
            return;
        moveTilesComClone = (GameObject)Instantiate(moveTilesCom);
        moveTilesComClone.transform.parent = transform;
        TrialSceneMoveTilesComponent tiles = moveTilesComClone.GetComponent<TrialSceneMoveTilesComponent>();
        if (tiles != null)
            tiles.Init();
    }

    /// <summary>Puts the model on enemy spot pos and points the camera there.</summary>
    public void MoveModel(int pos)
    {
        if (enemyCoord == null || pos < 0 || pos >= enemyCoord.Length || model == null)
            return;
        TrailModelData spot = enemyCoord[pos];
        model.transform.position = spot.transform.position;
        model.transform.localEulerAngles = spot.rotate;
        if (modelCamera != null)
            modelCamera.transform.localPosition = spot.movePos;
        cameMove = spot.position;
    }

    /// <summary>The trial is cut short (chest taken at the end): the model leaves the map.</summary>
    public void MoveModelCut()
    {
        if (model != null)
            model.SetActive(false);
    }

    /// <summary>The model stands on the map again.</summary>
    public void MoveModelOpen()
    {
        if (model != null)
            model.SetActive(true);
    }

    public void OpenBoxCollider()
    {
        SetColliders(true);
    }

    public void CloseBoxCollider()
    {
        SetColliders(false);
    }

    /// <summary>Only the current target spot and the chest take clicks.</summary>
    private void SetColliders(bool enabled)
    {
        if (enemyCoord != null)
        {
            foreach (TrailModelData spot in enemyCoord)
            {
                if (spot == null || !spot.IsBattle)
                    continue;
                BoxCollider box = spot.GetComponent<BoxCollider>();
                if (box != null)
                    box.enabled = enabled;
            }
        }
        if (treasureCoord != null)
        {
            BoxCollider box = treasureCoord.GetComponent<BoxCollider>();
            if (box != null)
                box.enabled = enabled;
        }
    }
}
