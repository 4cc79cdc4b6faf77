// Stand-in for the rest of Unity's script API that the project calls (not Unity itself): vectors,
// time, logging, the static state the host sets (platform, paths, input, volume), and the plain
// components (GUIText, Renderer, Collider, AudioSource, Camera). No renderer, physics or sound.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static float Distance(Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
		public override string ToString() {
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public static class Mathf {
		public static float Round(float f) { return (float)Math.Round(f); }
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Debug {
		public static void Log(object message) { SceneHost.Output(message == null ? "Null" : message.ToString()); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute {
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public sealed class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

	/// <summary>Set by the host.</summary>
	public static class Application {
		public static RuntimePlatform platform;
		public static string dataPath = "";
		public static string persistentDataPath = "";
	}

	public static class Input {
		internal static readonly HashSet<string> buttonsDown = new HashSet<string>();
		public static Vector3 mousePosition;
		public static bool GetButtonDown(string buttonName) { return buttonsDown.Contains(buttonName); }
		/// <summary>Host side: the button reads as pressed during the next frame.</summary>
		public static void PressButton(string buttonName) { buttonsDown.Add(buttonName); }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Texture : Object {
		public Texture(string name) { this.name = name; }
	}

	public class TextAsset : Object {
		public TextAsset(string text) { this.text = text; }
		public string text { get; private set; }
	}

	public class Material {
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		public Texture GetTexture(string propertyName) {
			Texture texture;
			return textures.TryGetValue(propertyName, out texture) ? texture : null;
		}
		internal Material Copy() {
			Material copy = new Material();
			foreach (KeyValuePair<string, Texture> entry in textures) copy.textures[entry.Key] = entry.Value;
			return copy;
		}
	}

	public class Renderer : Component {
		public bool enabled { get; set; } = true;
		public Material material { get; set; } = new Material();
		internal override Component CopyFor(GameObject owner) {
			Renderer copy = (Renderer)base.CopyFor(owner);
			copy.material = material.Copy();
			return copy;
		}
	}

	public class MeshRenderer : Renderer {
	}

	public class GUIText : Behaviour {
		public string text { get; set; } = "";
	}

	public class Collider : Component {
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	/// <summary>No projection: ScreenToWorldPoint hands the point back as it is.</summary>
	public class Camera : Behaviour {
		static Camera main;
		public static Camera mainCamera { get { return main ?? (main = new Camera()); } }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	/// <summary>Reads a local file. "jar:file://APK!/assets/NAME", where Unity packs StreamingAssets on
	/// Android, reads APK/StreamingAssets/NAME. As in Unity, the load takes time: bytes is empty
	/// until a frame has run since the request was made.</summary>
	public class WWW {
		readonly byte[] data;
		readonly int frame = SceneHost.frameCount;
		public byte[] bytes { get { return SceneHost.frameCount > frame ? data : new byte[0]; } }
		public WWW(string url) {
			string path = url;
			if (path.StartsWith("jar:file://")) {
				string[] parts = path.Substring("jar:file://".Length).Split(new[] { "!/assets/" }, StringSplitOptions.None);
				path = Path.Combine(parts[0], "StreamingAssets", parts[1]);
			}
			data = File.ReadAllBytes(path);
		}
	}
}
