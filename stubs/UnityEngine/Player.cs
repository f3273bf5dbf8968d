// Stand-in for the Unity engine: the player's part, which starts the behaviours of a scene, runs its frames and hands on pointer events.
using System;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public static class Player
	{
		// Clears what the last scene left in static state, before a new one is built.
		public static void Clear()
		{
			GameObject.all.Clear();
			Input.held = Input.pressed = new KeyCode[0];
			Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
		}

		// Calls Start once on each behaviour that has one.
		public static void Start()
		{
			Player.Call("Start", false);
		}

		// One frame: Update on each active behaviour, with these keys held and pressed.
		public static void Frame(float deltaTime, KeyCode[] held, KeyCode[] pressed)
		{
			Time.deltaTime = deltaTime;
			Input.held = held;
			Input.pressed = pressed;
			Player.Call("Update", true);
			Input.held = Input.pressed = new KeyCode[0];
		}

		public static void Enter(GameObject target)
		{
			Player.Send<IPointerEnterHandler>(target, delegate(IPointerEnterHandler handler)
			{
				handler.OnPointerEnter(new PointerEventData());
			});
		}

		public static void Exit(GameObject target)
		{
			Player.Send<IPointerExitHandler>(target, delegate(IPointerExitHandler handler)
			{
				handler.OnPointerExit(new PointerEventData());
			});
		}

		// A click is a pointer-up and then a click.
		public static void Click(GameObject target)
		{
			Player.Send<IPointerUpHandler>(target, delegate(IPointerUpHandler handler)
			{
				handler.OnPointerUp(new PointerEventData());
			});
			Player.Send<IPointerClickHandler>(target, delegate(IPointerClickHandler handler)
			{
				handler.OnPointerClick(new PointerEventData());
			});
		}

		private static void Call(string method, bool activeOnly)
		{
			foreach (GameObject gameObject in GameObject.all.ToArray())
			{
				if (activeOnly && !gameObject.activeInHierarchy)
				{
					continue;
				}
				foreach (Component component in gameObject.components.ToArray())
				{
					MethodInfo info = (component is MonoBehaviour) ? component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
					if (info != null)
					{
						info.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
					}
				}
			}
		}

		// An event goes to every handler on the object, and only while it is active in the hierarchy.
		private static void Send<T>(GameObject target, Action<T> handle)
		{
			if (!target.activeInHierarchy)
			{
				return;
			}
			foreach (Component component in target.components.ToArray())
			{
				if (component is T handler)
				{
					handle(handler);
				}
			}
		}
	}
}
