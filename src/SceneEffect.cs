/*
 * Plays a prefab effect through one Animator, swapping its clip into the state named Effect.
 * Per-unit nodes switch between base and female variants and are tinted by unit color. Bones under
 * SSB_ roots are mirrored into a flat hierarchy. Awake builds the flat copies, points skinned
 * meshes at them and starts playback; LateUpdate then copies the animated poses into them each
 * frame. InitPrefab prepares shaders once, Init sets visibility and colors, and UpdateAnimation
 * seeks to a time and freezes there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Galmeza
{
	public class SceneEffect : CustomMonoBehaviour
	{
		[SerializeField]
		private Animator anim;

		[SerializeField]
		private AnimationClip animationClip;

		[SerializeField]
		private List<EffectNode> nodes = new List<EffectNode>();

		[SerializeField]
		private List<ColorSetting> colorSettings = new List<ColorSetting>();

		[SerializeField]
		private List<AnimationEvent> animationEvents = new List<AnimationEvent>();

		/// <summary>
		/// Maps each bone under an SSB_ root to its flat copy under SSRoot.
		/// </summary>
		private Dictionary<Transform, Transform> segmentScaleBones = new Dictionary<Transform, Transform>();

		/// <summary>
		/// SSB_ bones whose chains LateUpdate walks each frame.
		/// </summary>
		private List<Transform> segmentScaleBoneRoots = new List<Transform>();

		[Serializable]
		public class EffectNode
		{
			public int unitId;

			public GameObject baseNode;

			public GameObject femaleNode;

			/// <summary>
			/// Not serialized; Init clears it on each call.
			/// </summary>
			[NonSerialized]
			public List<Material> materials = new List<Material>();
		}

		[Serializable]
		public class ColorSetting
		{
			public Character.Color colorType;

			public Color color;
		}

		public enum EventType
		{
			None,
			PlaySE
		}

		/// <summary>
		/// Stores the animator and clip, then gives effect shaders to Standard and Unlit/Texture
		/// materials. Standard renderers named add_ get the additive shader, opaque or untagged
		/// Standard materials get Unlit/Texture, and the rest get the blend shader.
		/// </summary>
		public void InitPrefab(Animator anim, AnimationClip animationClip)
		{
			this.anim = anim;
			this.animationClip = animationClip;
			Transform materialsNode = base.transform.Find("materials");
			MeshRenderer[] meshRenderers = GetComponentsInChildren<MeshRenderer>();
			int i = 0;
			for (int num = meshRenderers.Length; i < num; i++)
			{
				// Editing sharedMaterial changes the material asset itself, and so every renderer
				// that uses it.
				Material sharedMaterial = meshRenderers[i].sharedMaterial;
				if (sharedMaterial.shader.name == "Standard")
				{
					string tag = sharedMaterial.GetTag("RenderType", false);
					if (meshRenderers[i].name.ToLower().StartsWith("add_"))
					{
						sharedMaterial.shader = Shader.Find("Galmeza/Effect/Add");
					}
					else if (tag == "Opaque" || string.IsNullOrEmpty(tag))
					{
						sharedMaterial.shader = Shader.Find("Unlit/Texture");
					}
					else
					{
						sharedMaterial.shader = Shader.Find("Galmeza/Effect/Blend");
					}
				}
				else if (sharedMaterial.shader.name == "Unlit/Texture")
				{
					sharedMaterial.shader = Shader.Find("Galmeza/Effect/Blend");
				}
				// A value of -1 makes the material use its shader's own render queue.
				sharedMaterial.renderQueue = -1;
			}
			// Needs a child named materials; without one, Find gives null and this line throws.
			UnityEngine.Object.DestroyImmediate(materialsNode.gameObject);
		}

		public void Awake()
		{
			GameObject ssRoot = new GameObject("SSRoot");
			ssRoot.transform.SetParent(base.transform, false);
			List<Transform> allTransforms = new List<Transform>(GetComponentsInChildren<Transform>());
			bool hasSegmentScaleBones = false;
			foreach (Transform item in allTransforms.FindAll((Transform x) => x.name.StartsWith("SSB_")))
			{
				// GetComponentsInChildren includes the SSB_ root itself, so the root and all its
				// descendants get copies.
				Transform[] chainTransforms = item.GetComponentsInChildren<Transform>();
				int i = 0;
				for (int num = chainTransforms.Length; i < num; i++)
				{
					Transform bone = chainTransforms[i];
					// Copies sit flat under SSRoot, so no parent's scale carries down to them.
					GameObject flatBone = new GameObject(bone.name);
					flatBone.transform.SetParent(ssRoot.transform, false);
					flatBone.transform.position = bone.position;
					flatBone.transform.rotation = bone.rotation;
					flatBone.transform.localScale = bone.localScale;
					segmentScaleBones.Add(bone, flatBone.transform);
				}
				segmentScaleBoneRoots.Add(item);
				hasSegmentScaleBones = true;
			}
			if (hasSegmentScaleBones)
			{
				SkinnedMeshRenderer[] skinnedMeshRenderers = GetComponentsInChildren<SkinnedMeshRenderer>();
				int j = 0;
				for (int num2 = skinnedMeshRenderers.Length; j < num2; j++)
				{
					SkinnedMeshRenderer skinnedMeshRenderer = skinnedMeshRenderers[j];
					Transform[] bones = skinnedMeshRenderer.bones;
					int boneIndex = 0;
					int boneCount = skinnedMeshRenderer.bones.Length;
					bool bonesReplaced = false;
					// Bones are rewritten into the fetched array, which is assigned back only when
					// at least one bone was replaced.
					for (int k = 0; k < boneCount; k++)
					{
						Transform bone = skinnedMeshRenderer.bones[k];
						if (segmentScaleBones.ContainsKey(bone))
						{
							bones[boneIndex++] = segmentScaleBones[bone];
							bonesReplaced = true;
						}
						else
						{
							bones[boneIndex++] = bone;
						}
					}
					if (bonesReplaced)
					{
						skinnedMeshRenderer.bones = bones;
					}
				}
			}
			Play();
		}

		public void Init(HashSet<int> isMales, Dictionary<int, Character.Color> colors)
		{
			if (nodes.Count <= 0)
			{
				return;
			}
			int i = 0;
			for (int num = nodes.Count; i < num; i++)
			{
				nodes[i].materials.Clear();
				GameObject shownNode = nodes[i].baseNode;
				// A node with no female variant is left as it is. With one, units in isMales show
				// the base node and all others the female node.
				if (nodes[i].femaleNode != null)
				{
					if (isMales.Contains(nodes[i].unitId))
					{
						shownNode.SetActive(true);
						nodes[i].femaleNode.SetActive(false);
					}
					else
					{
						shownNode = nodes[i].femaleNode;
						shownNode.SetActive(true);
						nodes[i].baseNode.SetActive(false);
					}
				}
				// With no color settings, the shown node keeps its colors.
				if (colorSettings.Count <= 0)
				{
					continue;
				}
				Character.Color colorType = Character.Color.NONE;
				ColorSetting colorSetting = null;
				if (colors.ContainsKey(nodes[i].unitId))
				{
					colorType = colors[nodes[i].unitId];
					colorSetting = colorSettings.Find((ColorSetting x) => x.colorType == colorType);
				}
				// A unit missing from colors, or with no matching setting, is tinted white.
				Color color = ((colorSetting != null) ? colorSetting.color : Color.white);
				Renderer[] renderers = shownNode.GetComponentsInChildren<Renderer>();
				int j = 0;
				for (int num2 = renderers.Length; j < num2; j++)
				{
					// Renderer.materials returns per-renderer instances, so the tint leaves shared
					// assets unchanged.
					Material[] materials = renderers[j].materials;
					int k = 0;
					for (int num3 = materials.Length; k < num3; k++)
					{
						materials[k].color = color;
					}
				}
			}
		}

		public void Play()
		{
			AnimatorOverrideController overrideController = new AnimatorOverrideController
			{
				runtimeAnimatorController = anim.runtimeAnimatorController
			};
			// Puts the clip in place of whatever the Effect state played; Rebind then resets the
			// animator before it plays from the start.
			overrideController["Effect"] = animationClip;
			anim.runtimeAnimatorController = overrideController;
			anim.Rebind();
			anim.Play("Effect", 0, 0f);
		}

		/// <summary>
		/// Seeks to time in seconds, steps the animator a tiny amount so that pose is applied, then
		/// sets speed to 0 to hold the frame.
		/// </summary>
		public void UpdateAnimation(float time)
		{
			anim.speed = 1f;
			anim.PlayInFixedTime("Effect", 0, time);
			anim.Update(0.001f);
			anim.speed = 0f;
		}

		public void LateUpdate()
		{
			foreach (Transform segmentScaleBoneRoot in segmentScaleBoneRoots)
			{
				UpdateSegmentScale(segmentScaleBoneRoot);
			}
		}

		/// <summary>
		/// Recursive. First copies each child's world pose onto its flat copy, then sets the
		/// parent's scale to one. Each child is then moved to its recorded world position and
		/// recursed into, and its local position is restored afterwards.
		/// </summary>
		private void UpdateSegmentScale(Transform parent)
		{
			int childCount = parent.childCount;
			if (childCount <= 0)
			{
				return;
			}
			for (int i = 0; i < childCount; i++)
			{
				Transform child = parent.GetChild(i);
				// Each child must have a flat copy from Awake, or the lookup throws
				// KeyNotFoundException.
				Transform flatBone = segmentScaleBones[child];
				flatBone.position = child.position;
				flatBone.rotation = child.rotation;
				flatBone.localScale = child.localScale;
			}
			parent.localScale = Vector3.one;
			for (int j = 0; j < childCount; j++)
			{
				Transform child = parent.GetChild(j);
				Transform flatBone = segmentScaleBones[child];
				Vector3 localPosition = child.localPosition;
				child.position = flatBone.position;
				UpdateSegmentScale(child);
				child.localPosition = localPosition;
			}
		}
	}
}
