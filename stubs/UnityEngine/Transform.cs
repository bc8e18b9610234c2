// Stand-in for Unity's Transform. There is no hierarchy: position and localPosition are one point.
namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 localPosition { get; set; }

		public Vector3 position { get { return localPosition; } set { localPosition = value; } }

		public Vector3 localEulerAngles { get; set; }

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
	}
}
