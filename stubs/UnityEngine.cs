// Stand-in for the Unity engine (UnityEngine), which no package registry serves. It is not the engine:
// it holds only the members that the game's scripts and the start program call, and Engine runs the
// frames that Unity's player would run: messages by name, coroutines, input, time and level loads.
// Nothing is drawn; what a level shows stays readable in its components. The ground is flat at y = 0.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		/// <summary>
		/// Destroy takes effect at once in this stub, so the object leaves Find and the frame's
		/// message lists immediately; Unity delays the destruction until after the current Update
		/// loop.
		/// </summary>
		internal bool destroyed_;

		public static void Destroy (Object obj)
		{
			obj.destroyed_ = true;
			GameObject gameObject = obj as GameObject;
			if (gameObject == null) return;
			Engine.objects.Remove(gameObject);
			foreach (Component component in gameObject.components_)
			{
				component.destroyed_ = true;
			}
		}

		public static implicit operator bool (Object obj)
		{
			return obj != null && !obj.destroyed_;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components_ = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }

		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			component.name = name;
			components_.Add(component);
			Engine.Send(component, "Awake", null);
			return component;
		}

		public Component GetComponent (Type type)
		{
			return components_.FirstOrDefault(type.IsInstanceOfType);
		}

		public void SendMessage (string methodName, object value = null)
		{
			// A message that no component has is dropped silently here; Unity's SendMessage by
			// default logs an error when no receiver is found.
			foreach (Component component in components_.ToArray())
			{
				Engine.Send(component, methodName, value);
			}
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.Where(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }
		public GUIText guiText { get { return (GUIText)GetComponent(typeof(GUIText)); } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }

		public Component GetComponent (Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started_;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localEulerAngles;
		/// <summary>
		/// localPosition is position itself in this stub, which has no parents; in Unity it is
		/// relative to the parent transform.
		/// </summary>
		public Vector3 localPosition { get { return position; } set { position = value; } }

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localEulerAngles = new Vector3((localEulerAngles.x + xAngle) % 360, (localEulerAngles.y + yAngle) % 360, (localEulerAngles.z + zAngle) % 360);
		}

		public void LookAt (Transform target)
		{
			Vector3 d = target.position + position * -1;
			double degrees = 180 / Math.PI;
			localEulerAngles = new Vector3((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * degrees), (float)(Math.Atan2(d.x, d.z) * degrees), 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero = new Vector3(0, 0, 0);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public override string ToString ()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString ()
		{
			return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")";
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color blue = new Color(0, 0, 1, 1);
		public static Color red = new Color(1, 0, 0, 1);
		public static Color gray = new Color(.5f, .5f, .5f, 1);
		public static Color magenta = new Color(1, 0, 1, 1);
		public static Color green = new Color(0, 1, 0, 1);

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString ()
		{
			return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}

	// a blank placeholder for a picture: only its name
	public class Texture2D : Object
	{
		public Texture2D (string name)
		{
			this.name = name;
		}
	}

	public class GUITexture : Behaviour
	{
		public Texture2D texture;
		public Rect pixelInset;
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Color color;
		public int fontSize;
	}

	public class Material
	{
		public Color color;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Camera : Behaviour
	{
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		public string playing;
		Dictionary<string, AnimationState> states_ = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states_.ContainsKey(name)) states_[name] = new AnimationState();
				return states_[name];
			}
		}

		public void Play (string animation)
		{
			playing = animation;
		}
	}

	public class Collider : Component
	{
	}

	public class ControllerColliderHit
	{
		public Collider collider;
	}

	public class CharacterController : Collider
	{
		public bool isGrounded;
		List<Collider> hits_ = new List<Collider>();

		// the start program's collision with a park piece, reported in the next Move as Unity would
		public void Hit (Collider piece)
		{
			hits_.Add(piece);
		}

		public void Move (Vector3 motion)
		{
			// No collider is swept: the motion is applied whole and only the plane y = 0 stops it,
			// while Unity's Move slides the capsule along colliders and reports the contacts it
			// finds.
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0;
			if (isGrounded) p.y = 0;
			transform.position = p;
			foreach (Collider piece in hits_.ToArray())
			{
				hits_.Remove(piece);
				gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = piece });
			}
		}
	}

	public enum KeyCode
	{
		Escape, Home, Menu
	}

	public static class Input
	{
		static HashSet<string> held_ = new HashSet<string>();
		static HashSet<string> now_ = new HashSet<string>();
		static HashSet<string> last_ = new HashSet<string>();

		// the start program holds and lets go of a button ("Jump", "Act_Left", ...) or a key ("Escape", ...)
		public static void Hold (string name)
		{
			held_.Add(name);
		}

		public static void Release (string name)
		{
			held_.Remove(name);
		}

		internal static void NextFrame ()
		{
			last_ = now_;
			now_ = new HashSet<string>(held_);
		}

		public static bool GetButton (string buttonName)
		{
			return now_.Contains(buttonName);
		}

		public static bool GetButtonDown (string buttonName)
		{
			return now_.Contains(buttonName) && !last_.Contains(buttonName);
		}

		public static bool GetButtonUp (string buttonName)
		{
			return !now_.Contains(buttonName) && last_.Contains(buttonName);
		}

		public static bool GetKey (KeyCode key)
		{
			return now_.Contains(key.ToString());
		}
	}

	public static class GUI
	{
		internal static string next_;
		internal static string pressed_;

		// the start program presses the button with this label in the next frame
		public static void Press (string text)
		{
			next_ = text;
		}

		public static bool Button (Rect position, string text)
		{
			// The rectangle is ignored: every Button call with the pressed label returns true
			// during that frame, whereas Unity returns true only for a click inside that button's
			// rectangle.
			return text == pressed_;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		public static float realtimeSinceStartup;
		// the frame running, or between frames the one to come, which Unity's input events belong to
		public static int frameCount = 1;
		internal static double time_;
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static string loadedLevelName;
		public static bool quitting;
		internal static string levelToLoad_;

		public static void LoadLevel (string name)
		{
			levelToLoad_ = name;
		}

		public static void Quit ()
		{
			quitting = true;
		}
	}

	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> kept = new SortedDictionary<string, object>();

		public static string GetString (string key)
		{
			object value;
			return kept.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static int GetInt (string key)
		{
			object value;
			return kept.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetString (string key, string value)
		{
			kept[key] = value;
		}

		public static void SetInt (string key, int value)
		{
			kept[key] = value;
		}

		public static void DeleteKey (string key)
		{
			kept.Remove(key);
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	public static class Mathf
	{
		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}

		public static float Abs (float f)
		{
			return Math.Abs(f);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds_;

		public WaitForSeconds (float seconds)
		{
			seconds_ = seconds;
		}
	}

	// Unity's player, as far as the scripts need it: the start program registers each level's builder,
	// loads the first level and runs the frames.
	public static class Engine
	{
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		static List<Coroutine> coroutines_ = new List<Coroutine>();

		class Coroutine
		{
			public Component owner;
			public IEnumerator routine;
			public double resumeAt;
			public int frame;
		}

		public static void Load (string level)
		{
			foreach (GameObject obj in objects.ToArray())
			{
				Object.Destroy(obj);
			}
			coroutines_.Clear();
			Application.levelToLoad_ = null;
			Application.loadedLevelName = level;
			levels[level]();
		}

		// a frame: Start where due, Update, the coroutines, LateUpdate, OnGUI, then a level load asked for
		public static void Frame ()
		{
			// Each frame lasts a fixed 1/targetFrameRate seconds (1/60 when unset), so at
			// targetFrameRate 20 and timeScale 1 deltaTime is 0.05; Unity measures deltaTime from
			// real time.
			float frame = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
			Time.deltaTime = frame * Time.timeScale;
			Time.time_ += Time.deltaTime;
			Time.realtimeSinceStartup += frame;
			Input.NextFrame();
			GUI.pressed_ = GUI.next_;
			GUI.next_ = null;
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started_))
			{
				script.started_ = true;
				Send(script, "Start", null);
			}
			SendAll("Update");
			foreach (Coroutine co in coroutines_.ToArray())
			{
				if (co.owner.destroyed_) coroutines_.Remove(co);
				else if (co.frame < Time.frameCount && Time.time_ >= co.resumeAt - 1e-6) Step(co);
			}
			SendAll("LateUpdate");
			SendAll("OnGUI");
			if (Application.levelToLoad_ != null) Load(Application.levelToLoad_);
			Time.frameCount++;
		}

		static MonoBehaviour[] Scripts ()
		{
			return objects.SelectMany(o => o.components_).OfType<MonoBehaviour>().ToArray();
		}

		static void SendAll (string message)
		{
			// enabled is not checked, so a disabled script still gets Start, Update, LateUpdate
			// and OnGUI, which Unity does not send to a disabled behaviour.
			foreach (MonoBehaviour script in Scripts())
			{
				Send(script, message, null);
			}
		}

		// calls the method of that name, if the component has one; an IEnumerator it returns runs as a coroutine
		internal static void Send (Component component, string message, object value)
		{
			MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null || component.destroyed_) return;
			IEnumerator routine = method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value }) as IEnumerator;
			if (routine != null) Step(new Coroutine { owner = component, routine = routine });
		}

		// runs a coroutine to its next yield: WaitForSeconds waits game time, anything else a frame
		static void Step (Coroutine co)
		{
			coroutines_.Remove(co);
			if (!co.routine.MoveNext()) return;
			WaitForSeconds wait = co.routine.Current as WaitForSeconds;
			co.resumeAt = Time.time_ + (wait == null ? 0 : wait.seconds_);
			co.frame = Time.frameCount;
			coroutines_.Add(co);
		}
	}
}
