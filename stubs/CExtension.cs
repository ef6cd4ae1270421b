// Stand-in for the host runtime (a whole game engine, not rebuilt here): the extension's own
// object, through which it reaches the frame's objects, their movements and its expression
// parameters.
using System.Collections.Generic;
using RuntimeXNA.Objects;
using RuntimeXNA.Expressions;

namespace RuntimeXNA.Extensions
{
	public class CExtension
	{
		/// <summary>
		/// The frame's live objects, in list order.
		/// </summary>
		public List<CObject> objects=new List<CObject>();

		/// <summary>
		/// The parameters of the expression being evaluated, in the order they are read.
		/// </summary>
		public Queue<CValue> expParams=new Queue<CValue>();

		private int next;

		/// <summary>
		/// Starts a walk over the frame's objects; null when the frame is empty.
		/// </summary>
		public CObject getFirstObject()
		{
			next=0;
			return getNextObject();
		}

		/// <summary>
		/// The next object of the walk, or null at the end.
		/// </summary>
		public CObject getNextObject()
		{
			if(next<objects.Count)
				return objects[next++];
			return null;
		}

		/// <summary>
		/// The live object with that fixed value, or null when there is none.
		/// </summary>
		public CObject getObjectFromFixed(int fixedValue)
		{
			foreach(CObject pHo in objects)
			{
				if(pHo.fixedValue==fixedValue)
					return pHo;
			}
			return null;
		}

		/// <summary>
		/// Hands the call to the object's extension movement and returns its answer; 0 when the
		/// object has none.
		/// </summary>
		public double callMovement(CObject pHo, int action, int param)
		{
			if(pHo.movement==null)
				return 0;
			return pHo.movement.callMovement(action, param);
		}

		/// <summary>
		/// The next parameter of the expression being evaluated.
		/// </summary>
		public CValue getExpParam()
		{
			return expParams.Dequeue();
		}
	}
}
