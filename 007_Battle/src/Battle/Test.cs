/*
 * Logs the recursive digit count of 1. For example, s(123) recurses through 12 and 1 and returns
 * 3.
 */
using UnityEngine;

namespace Battle
{
	public class Test : MonoBehaviour 
	{
		public UISpriteAnimation list;
		
		void Start () 
		{
			Debug.Log (">>>>>>>>>"+s(1));
		}

		int s(int a)
		{
			int b = 0;
			int c = a / 10;
			b ++;
			if(c != 0)
			{
				b += s(c);
			}

			return b;
		}	
	}
}
