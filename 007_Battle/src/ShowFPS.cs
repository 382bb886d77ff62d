/*
 * Measures frame rate over short real-time windows and draws it on screen with the quality level,
 * plus a column of colored bars whose count shows the FPS band. Update counts frames and, once per
 * window, recomputes the rate and raises the flag of the band it falls in. OnGUI reads that flag
 * on every GUI pass and draws the labels and bars. Start must run first, because it builds the
 * one-pixel textures the bars use.
 */
using UnityEngine;

public class ShowFPS : MonoBehaviour {
	
	// 多少间隔刷新FPS
	public float f_UpdateInterval = 0.3F;
	// FPSFlag显示间隔
	public float f_FlagShowTicker = 0.1f;
	// FPSFlag大小(长宽)
	public int mFPSFlagWidth = 30;
	public int mFPSFlagHeight = 20;
	// FPSFlag间隔
	public int mFPSFlagGap = 2;
	// FPSFlag起始位置(左上角点)
	public int mFPSFlagStartX = 2;
	public int mFPSFlagStartY = 24;


	private float mFPSNow = 60;
	private const float mSecondTimeLenght = 1f;
	private float f_LastInterval;
	private int i_Frames;
	private float f_Fps;
	private float mLastUpdateTime;
	
	// 显示的FPS标记
	private bool mShowBlueFlag;
	private bool mShowGreenFlag;
	private bool mShowYellowFlag;
	private bool mShowOriganFlag;
	private bool mShowRedFlag;
	private bool mShowFPSFlag = true;
	private int mShowFPSFlagCount = 0;

	// FPSFlag的区间范围
	private Vector2 mBlueStateFPSRange = new Vector2(40, 9999);
	private Vector2 mGreenStateFPSRange = new Vector2(30, 40);
	private Vector2 mYellowStateFPSRange = new Vector2(20, 30);
	private Vector2 mOriganStateFPSRange = new Vector2(15, 20);
	private Vector2 mRedStateFPSRange = new Vector2(0, 15);
	
	
	// FPS标记颜色
	Texture2D mBlueFPSFlagTex = null;
	Texture2D mGreenFPSFlagTex = null;
	Texture2D mYellowFPSFlagTex = null;
	Texture2D mOriganFPSFlagTex = null;
	Texture2D mRedFPSFlagTex = null;
	// 颜色标记需要占用的空间
	private Texture2D mCurrentUsedTex = null;
	
	// Use this for initialization
	void Start()
	{
		mLastUpdateTime = f_LastInterval = Time.realtimeSinceStartup;
		i_Frames = 0;

		// Each band gets a one-pixel texture that DrawTexture stretches to the bar size. Apply
		// uploads the set pixel so it shows when drawn.
		mBlueFPSFlagTex = new Texture2D(1,1);
		mBlueFPSFlagTex.SetPixel(0,0,Color.green);
		mBlueFPSFlagTex.Apply();

		mGreenFPSFlagTex = new Texture2D(1,1);
		mGreenFPSFlagTex.SetPixel(0,0,Color.blue);
		mGreenFPSFlagTex.Apply();

		mYellowFPSFlagTex = new Texture2D(1,1);
		mYellowFPSFlagTex.SetPixel(0,0,Color.yellow);
		mYellowFPSFlagTex.Apply();

		mOriganFPSFlagTex = new Texture2D(1,1);
		mOriganFPSFlagTex.SetPixel(0, 0, new Color(1f, 0.5f, 0.18f, 1f));
		mOriganFPSFlagTex.Apply();
		
		mRedFPSFlagTex = new Texture2D(1,1);
		mRedFPSFlagTex.SetPixel(0,0,Color.red);
		mRedFPSFlagTex.Apply();

		mCurrentUsedTex = mBlueFPSFlagTex;
	}

	void OnGUI()
	{
		// The quality label sits 20 pixels above the FPS label. The FPS label shows the last
		// sample with two decimals, or 0.00 before the first sample.
		int level = QualitySettings.GetQualityLevel();
		GUI.contentColor = Color.red;
		GUI.Label(new Rect(mFPSFlagStartX,mFPSFlagStartY,mFPSFlagWidth +100 ,mFPSFlagHeight),"FPS:" + f_Fps.ToString("f2"));
		GUI.Label (new Rect (mFPSFlagStartX, mFPSFlagStartY - 20, mFPSFlagWidth + 100, mFPSFlagHeight), "Quality: " + level.ToString ());


		// Bars form rows k = 1 to 5 at StartY + k*(height + gap); with the defaults that is y =
		// 46, 68, 90, 112, 134. Blue fills all five rows, and each slower band starts one row
		// lower, so red draws only row 5. Before the first sample every flag is false and no bars
		// appear.
		if(mShowBlueFlag)
		{
			mCurrentUsedTex = mBlueFPSFlagTex;
			// mShowFPSFlag gates only the top bar of each band. It starts true and nothing in this
			// class sets it false.
			if(mShowFPSFlag)
			{
				GUI.DrawTexture(new Rect(mFPSFlagStartX,mFPSFlagStartY + mFPSFlagHeight + mFPSFlagGap,
				                         mFPSFlagWidth,mFPSFlagHeight), mCurrentUsedTex);
			}
			GUI.DrawTexture(new Rect(mFPSFlagStartX,mFPSFlagStartY + 2*(mFPSFlagHeight + mFPSFlagGap),
			                         mFPSFlagWidth,mFPSFlagHeight), mCurrentUsedTex);
			GUI.DrawTexture(new Rect(mFPSFlagStartX,mFPSFlagStartY + 3*(mFPSFlagHeight + mFPSFlagGap),
			                         mFPSFlagWidth,mFPSFlagHeight), mCurrentUsedTex);
			GUI.DrawTexture(new Rect(mFPSFlagStartX,mFPSFlagStartY + 4*(mFPSFlagHeight + mFPSFlagGap),
			                         mFPSFlagWidth,mFPSFlagHeight), mCurrentUsedTex);
			GUI.DrawTexture(new Rect(mFPSFlagStartX,mFPSFlagStartY + 5*(mFPSFlagHeight + mFPSFlagGap),
			                         mFPSFlagWidth,mFPSFlagHeight), mCurrentUsedTex);
		}
		if(mShowGreenFlag)
		{
			mCurrentUsedTex = mGreenFPSFlagTex;
			if(mShowFPSFlag)
			{
				GUI.DrawTexture(new Rect(mFPSFlagStartX,mFPSFlagStartY + 2*(mFPSFlagHeight + mFPSFlagGap),
				                         mFPSFlagWidth,mFPSFlagHeight), mCurrentUsedTex);
			}
			GUI.DrawTexture(new Rect(mFPSFlagStartX,mFPSFlagStartY + 3*(mFPSFlagHeight + mFPSFlagGap),
			                         mFPSFlagWidth,mFPSFlagHeight), mCurrentUsedTex);
			GUI.DrawTexture(new Rect(mFPSFlagStartX,mFPSFlagStartY + 4*(mFPSFlagHeight + mFPSFlagGap),
			                         mFPSFlagWidth,mFPSFlagHeight), mCurrentUsedTex);
			GUI.DrawTexture(new Rect(mFPSFlagStartX,mFPSFlagStartY + 5*(mFPSFlagHeight + mFPSFlagGap),
			                         mFPSFlagWidth,mFPSFlagHeight), mCurrentUsedTex);
		}
		if(mShowYellowFlag)
		{
			mCurrentUsedTex = mYellowFPSFlagTex;
			if(mShowFPSFlag)
			{
				GUI.DrawTexture(new Rect(mFPSFlagStartX,mFPSFlagStartY + 3*(mFPSFlagHeight + mFPSFlagGap),
				                         mFPSFlagWidth,mFPSFlagHeight), mCurrentUsedTex);
			}
			GUI.DrawTexture(new Rect(mFPSFlagStartX,mFPSFlagStartY + 4*(mFPSFlagHeight + mFPSFlagGap),
			                         mFPSFlagWidth,mFPSFlagHeight), mCurrentUsedTex);
			GUI.DrawTexture(new Rect(mFPSFlagStartX,mFPSFlagStartY + 5*(mFPSFlagHeight + mFPSFlagGap),
			                         mFPSFlagWidth,mFPSFlagHeight), mCurrentUsedTex);
		}
		if(mShowOriganFlag)
		{
			mCurrentUsedTex = mOriganFPSFlagTex;
			if(mShowFPSFlag)
			{
				GUI.DrawTexture(new Rect(mFPSFlagStartX,mFPSFlagStartY + 4*(mFPSFlagHeight + mFPSFlagGap),
				                         mFPSFlagWidth,mFPSFlagHeight), mCurrentUsedTex);
			}
			GUI.DrawTexture(new Rect(mFPSFlagStartX,mFPSFlagStartY + 5*(mFPSFlagHeight + mFPSFlagGap),
			                         mFPSFlagWidth,mFPSFlagHeight), mCurrentUsedTex);
		}
		if(mShowRedFlag)
		{
			mCurrentUsedTex = mRedFPSFlagTex;
			if(mShowFPSFlag)
			{
				GUI.DrawTexture(new Rect(mFPSFlagStartX,mFPSFlagStartY + 5*(mFPSFlagHeight + mFPSFlagGap),
				                         mFPSFlagWidth,mFPSFlagHeight), mCurrentUsedTex);
			}
		}
	}
	
	void Update()
	{
		++i_Frames;
		mShowFPSFlagCount++;


		// Time.realtimeSinceStartup keeps the reading independent of Time.timeScale. For example,
		// 18 frames counted over 0.31 s give 18 / 0.31 ≈ 58.06 FPS, then the frame counter and
		// window start reset.
		if (Time.realtimeSinceStartup > f_LastInterval + f_UpdateInterval) 
		{
			f_Fps = i_Frames / (Time.realtimeSinceStartup - f_LastInterval);
			i_Frames = 0;
			f_LastInterval = Time.realtimeSinceStartup;

			// Each branch raises its own flag and clears the other four. The ranges do not
			// overlap, so at most one branch runs per sample.
			if(f_Fps > mBlueStateFPSRange.x)
			{
				mShowBlueFlag = true;
				mShowGreenFlag = mShowYellowFlag = mShowOriganFlag = mShowRedFlag = false;
			}
			if(f_Fps > mGreenStateFPSRange.x && f_Fps < mGreenStateFPSRange.y)
			{
				mShowGreenFlag = true;
				mShowBlueFlag = mShowYellowFlag = mShowOriganFlag = mShowRedFlag = false;
			}
			if(f_Fps > mYellowStateFPSRange.x && f_Fps < mYellowStateFPSRange.y)
			{
				mShowYellowFlag = true;
				mShowBlueFlag = mShowGreenFlag = mShowOriganFlag = mShowRedFlag = false;
			}
			if(f_Fps > mOriganStateFPSRange.x && f_Fps < mOriganStateFPSRange.y)
			{
				mShowOriganFlag = true;
				mShowBlueFlag = mShowGreenFlag = mShowYellowFlag = mShowRedFlag = false;
			}
			if(f_Fps < mRedStateFPSRange.y)
			{
				mShowRedFlag = true;
				mShowBlueFlag = mShowGreenFlag = mShowYellowFlag = mShowOriganFlag = false;
			}
		}
	}
}
