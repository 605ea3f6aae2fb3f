/*
 * Declares an empty MonoBehaviour whose Main method does nothing.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;


[Serializable]
public class TreeF : MonoBehaviour {
	public virtual void Main() {
	}
}
