/*
 * Keeps a reference to a menu object; Start and Update are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class menu_toggle : MonoBehaviour
{
	public GameObject monMenu;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
