/*
 * A serializable MonoBehaviour whose constructor, Start, Update and Main do nothing.
 */
using UnityEngine;

[System.Serializable]
public class Idiom : MonoBehaviour 
{
	public Idiom(){}
	public void Start () 
	{
	}
	public void Update (){}
	public void Main (){}
}
