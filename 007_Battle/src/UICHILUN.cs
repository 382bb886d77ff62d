/*
 * Plays the gear animation for a chosen map. Each child of this object is spun around its z axis
 * and every BGScene object slides down over the same lifetime. A temporary copy of leftandright
 * plays alongside. Setting bol replays the animation from Update using the Floor and Life fields.
 * Every added tween and clone destroys itself after the lifetime, so repeated runs do not pile up
 * components.
 */
using UnityEngine;

public class UICHILUN : MonoBehaviour
{
     public int Floor;
     public bool bol;
     public float sd;
     public float Life;

     public GameObject[] BGScene;
     public float[] loop;
     public GameObject leftandright;
     void Start()
     {
     
      }


     /// <summary>
     /// bol works as a one-shot trigger; InitData clears it, so one request gives one run.
     /// </summary>
     void Update()
     {
        if (bol)
        {
            InitData(Floor, Life,null);
         }
     }

     /// <summary>
     /// 选中地图的齿轮转动
     /// </summary>
    public void InitData(int sFloor, float sLife, EventDelegate callback)
     {
    	 //创建中间4个点的动画
    	 GameObject Temps= (GameObject)GameObject.Instantiate(leftandright,new Vector3( leftandright.transform.localPosition.x,leftandright.transform.localPosition.y,leftandright.transform.localPosition.z),Quaternion.identity);
    	 // The clone shares leftandright's parent and scale and is removed at 97% of the lifetime,
    	 // just before the tweens end.
    	 Temps.transform.parent = leftandright.transform.parent;
    	 Temps.transform.localScale = leftandright.transform.localScale;
    	 Temps.SetActive(true);
    	 GameObject.Destroy(Temps,sLife*0.97f);
    	 
		 Keyframe[] keys;
		 keys = new Keyframe[3];
		 keys[0] = new Keyframe(0.0f,0.0f);keys[0].inTangent = 2;keys[0].outTangent = 2;
		 keys[1] = new Keyframe(0.99f,1.01f);keys[1].inTangent = 0.089f;keys[1].outTangent = 0.089f;
		 keys[2] = new Keyframe(1, 1);keys[2].inTangent = 0;keys[2].outTangent = 0;
		 // Cleared right after the curve keys are built, so Update will not start another run on
		 // the next frame.
		 bol = false;
	  
		 Transform t= transform;
    	 for (int i = 0; i < t.childCount; i++)
    	 {
			GameObject clone = t.GetChild(i).gameObject;
			//齿轮动画
			TweenRotation cmp = clone.AddComponent<TweenRotation>();
				// These replace keys 1 and 2 before any curve is built, including their tangent
				// settings above, so every tween eases to 1 at 0.98 of its time.
				keys[1] = new Keyframe(0.98f,1);
				keys[2] = new Keyframe(1, 0.98f);
			cmp.animationCurve = new AnimationCurve(keys);
			cmp.from = new Vector3(clone.transform.localEulerAngles.x,clone.transform.localEulerAngles.y,clone.transform.localEulerAngles.z);
			// The z angle grows by 360·sd·sFloor degrees; for example, sd 1 and sFloor 2 give 720
			// degrees over sLife.
			cmp.to = new Vector3(clone.transform.localEulerAngles.x,clone.transform.localEulerAngles.y,clone.transform.localEulerAngles.z + 360*sd*sFloor);
			cmp.style =  UITweener.Style.Loop;
			cmp.duration = sLife;
			cmp.delay = 0;
			cmp.ignoreTimeScale = false;
			GameObject.Destroy(cmp, sLife);
    	   
        }

    	for (int j = 0; j < BGScene.Length; j++)
    	{
				keys[2] = new Keyframe(1, 0.98f);
				TweenPosition TP = BGScene[j].AddComponent<TweenPosition>();
				TP.animationCurve = new AnimationCurve(keys);
				TP.from = new Vector3(TP.transform.localPosition.x, TP.transform.localPosition.y, TP.transform.localPosition.z);
				// Each background drops by loop[j]·sFloor + 0.5·sFloor; loop[j] 100 and sFloor 2
				// move it down 201 units. loop needs at least as many entries as BGScene.
				TP.to = new Vector3(TP.transform.localPosition.x, TP.transform.localPosition.y - (loop[j] *sFloor) - (sFloor * 0.5f) , TP.transform.localPosition.z);
				TP.style = UITweener.Style.Once;
				TP.duration = sLife;
				TP.delay = 0;
				TP.ignoreTimeScale = false;
				// The callback goes only on the first background's tween, so it fires once per
				// run.
				if (j == 0 && callback != null)
					TP.onFinished.Add(callback);
				GameObject.Destroy(TP, sLife);
		}
	  }
	  
	 /// <summary>
     /// 关闭齿轮转动
     /// </summary>
     public  void StopCHILUNSign()
     {
     	// Only the z angle of each child is reset to 0, keeping x and y; attached tweens are left
     	// as they are.
     	Transform t = transform;
         for (int i = 0; i < t.childCount; i++)
         {
             GameObject clone = t.GetChild(i).gameObject;
             clone.transform.localEulerAngles = new Vector3(clone.transform.localEulerAngles.x, clone.transform.localEulerAngles.y, 0);
         }
     }
	  

}
