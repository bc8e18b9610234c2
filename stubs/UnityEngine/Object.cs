// Stand-in for Unity's UnityEngine.Object: a named thing that a scene load destroys unless it is kept.
// As in Unity, a destroyed object compares equal to null.
namespace UnityEngine
{
	public class Object
	{
		string object_name;

		public virtual string name { get { return object_name; } set { object_name = value; } }

		internal virtual bool destroyed { get { return false; } }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject obj = target as GameObject ?? ((Component)target).gameObject;
			obj.kept = true;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool a_null = a is null || a.destroyed;
			bool b_null = b is null || b.destroyed;
			if (a_null || b_null) {
				return a_null && b_null;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object && this == (Object)other;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
