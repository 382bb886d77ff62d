/*
 * Gives entity components a guarded init/release lifecycle. Init caches the transform and game
 * object and then calls the subclass hook. Release calls the subclass hook first and then clears
 * those caches. The valid flag makes repeated calls to either method do nothing.
 */
using UnityEngine;


public abstract class EntBase : MonoBehaviour
{
    private bool mIsValid = false;
    private Transform mCachedTransform = null;
    private GameObject mCachedGameobject = null;

    public bool isValid { get { return mIsValid; } }
    /// <summary>
    /// Fills the cache on first read, so it works before Init and after Release has cleared it.
    /// </summary>
    public Transform cachedTransform
    {
        get
        {
            if (null == mCachedTransform)
            {
                mCachedTransform = transform;
            }
            return mCachedTransform;
        }
    }

    public GameObject cachedGameobject
    {
        get
        {
            if (null == mCachedGameobject)
            {
                mCachedGameobject = gameObject;
            }
            return mCachedGameobject;
        }
    }

    /// <summary>
    /// Caches the game object the same lazy way as cachedGameobject and returns its Unity instance
    /// ID.
    /// </summary>
    public int Id { get {
            if (null == mCachedGameobject)
            {
                mCachedGameobject = gameObject;
            }
            return mCachedGameobject.GetInstanceID();
        }
    }


    protected abstract void onInit();
    protected abstract void onRelease();

    protected void Start()
    {
    }
    protected void OnDestroy()
    {       
    }


    public void Init()
    {
        if (true == mIsValid)
            return;

        //根部的初始化
        DoBaseInit();

        //再调用子类的
        onInit();

        // Set only after onInit returns, so if the subclass init throws, the entity stays invalid
        // and Init can run again.
        mIsValid = true;
    }
    public void Release()
    {
        if (false == mIsValid)
            return;

        //先子类的
        onRelease();

        //根部的逆初始化
        DoBaseRelease();

        mIsValid = false;
    }

    void DoBaseInit()
    {
        mCachedTransform = transform;
        mCachedGameobject = gameObject;
    }
    void DoBaseRelease()
    {
        mCachedTransform = null;
        mCachedGameobject = null;
    }
}
