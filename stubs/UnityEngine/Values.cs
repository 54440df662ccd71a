// Stand-in for the Unity engine's plain values (namespace UnityEngine): vectors, colours, Rect,
// Bounds, and Sprite, which here has only a name and a size in world units.
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x,float y){
			this.x = x;
			this.y = y;
		}

		public override string ToString(){
			return string.Format(CultureInfo.InvariantCulture,"({0:F1}, {1:F1})",x,y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x,float y,float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude {
			get { return (float)System.Math.Sqrt(x*x+y*y+z*z); }
		}

		public static Vector3 operator +(Vector3 a,Vector3 b){
			return new Vector3(a.x+b.x,a.y+b.y,a.z+b.z);
		}

		public static Vector3 operator -(Vector3 a,Vector3 b){
			return new Vector3(a.x-b.x,a.y-b.y,a.z-b.z);
		}

		public static Vector3 operator *(Vector3 a,float d){
			return new Vector3(a.x*d,a.y*d,a.z*d);
		}

		public override string ToString(){
			return string.Format(CultureInfo.InvariantCulture,"({0:F1}, {1:F1}, {2:F1})",x,y,z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r,float g,float b,float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString(){
			return string.Format(CultureInfo.InvariantCulture,"RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})",r,g,b,a);
		}
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte r,byte g,byte b,byte a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 c){
			return new Color(c.r/255f,c.g/255f,c.b/255f,c.a/255f);
		}
	}

	public struct Rect
	{
		public float width, height;
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	public class Sprite : Object
	{
		public Bounds bounds;

		/// <summary>
		/// Unity's Sprite has no public constructor and is made with Sprite.Create, and its bounds
		/// is a read-only property; this stub builds one from a name and a world-unit size, and
		/// bounds holds only that size.
		/// </summary>
		public Sprite(string name,Vector2 size){
			this.name = name;
			bounds.size = new Vector3(size.x,size.y,0);
		}
	}
}
