// Stand-in for the Unity engine: its scene objects and components, only what the game and the example call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>
		/// This stub also returns components on inactive objects, unlike Unity, which skips them.
		/// </summary>
		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject gameObject in GameObject.all)
			{
				T found = gameObject.GetComponent<T>();
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		// A destroyed texture lets go of its picture.
		public static void Destroy(Object obj)
		{
			// Any other object is left untouched in this stub, unlike Unity, which destroys it.
			if (obj is Texture2D texture)
			{
				texture.data = null;
			}
		}
	}

	public class GameObject : Object
	{
		// Every object of the scene, in the order it was made.
		internal static List<GameObject> all = new List<GameObject>();

		internal List<Component> components = new List<Component>();

		private bool active = true;

		// Every object here is a UI object, so its transform is a RectTransform.
		public GameObject(string name)
		{
			this.name = name;
			this.AddComponent<RectTransform>();
			GameObject.all.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)this.components[0]; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return this.active; }
		}

		public bool activeInHierarchy
		{
			get { return this.active && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			this.active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// No Awake is called here, unlike Unity, which calls it when a component is added to
			// an active object.
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in this.components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return this.gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	// Enumerates its children in sibling order.
	public class Transform : Component, IEnumerable
	{
		private Transform parentTransform;

		private List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return this.parentTransform; }
			set
			{
				if (this.parentTransform != null)
				{
					this.parentTransform.children.Remove(this);
				}
				this.parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
			}
		}

		public void SetSiblingIndex(int index)
		{
			this.parentTransform.children.Remove(this);
			this.parentTransform.children.Insert(index, this);
		}

		public IEnumerator GetEnumerator()
		{
			return this.children.GetEnumerator();
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
	}

	public class SerializeField : Attribute
	{
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}
}
