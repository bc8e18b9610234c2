// Stand-ins for Unity's Coroutine and WaitForSeconds, advanced by the player loop (Engine).
using System.Collections;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		object waiting;
		float since;
		int frame;

		internal bool done { get; private set; }

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal bool Ready()
		{
			var wait = waiting as WaitForSeconds;
			if (wait != null) {
				return Time.time >= since + wait.seconds - 0.0001f;
			}
			var inner = waiting as Coroutine;
			if (inner != null) {
				return inner.done;
			}
			return Engine.frame > frame;
		}

		internal void Advance()
		{
			// Only a destroyed owner ends the routine here; Unity also stops it when the owner's
			// GameObject is deactivated.
			if (owner.destroyed || !routine.MoveNext()) {
				done = true;
				return;
			}
			waiting = routine.Current;
			since = Time.time;
			frame = Engine.frame;
		}
	}
}
