/*
 * Each frame moves this object to the object named ball(Clone), searching by name until one is
 * found.
 */
using UnityEngine;

[System.Serializable]
public class teer : MonoBehaviour
{
	private GameObject ball;
	
	public teer()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (null == ball) 
		{
			ball = GameObject.Find("ball(Clone)");
		} 
		else 
		{
			transform.position = ball.transform.position;
		}
	}
	
	public virtual void Main()
	{
	}
}
