using UnityEngine;

public class DBManager
{
    //Private constructor disables this class being created outside. 
	private DBManager (){ }
	/// <summary>
	/// Eagerly created singleton. The private constructor prevents any other instances.
	/// </summary>
	public static readonly DBManager instance = new DBManager ();
}
