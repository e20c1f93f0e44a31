/*
 * Plain data that pairs a name hash with a base material.
 */
using UnityEngine;

namespace Galmeza
{
	public class SceneEffectMaterial
	{
		[HideInInspector]
		public int nameHash;

		public Material baseMaterial;
	}
}
