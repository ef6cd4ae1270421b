// Stand-in for the host runtime (a whole game engine, not rebuilt here): a frame object, its
// object type's movement definitions, and its extension movement. The movement modules are the
// runtime's too: CMoveExtension only records the calls it gets and answers with values the
// runtime's side sets; it moves nothing.
using System.Collections.Generic;
using RuntimeXNA.OI;
using RuntimeXNA.Movements;

namespace RuntimeXNA.Objects
{
	public class CObject
	{
		/// <summary>
		/// OEFLAG_MOVEMENTS (0x0010) marks an object that has movements.
		/// </summary>
		public int hoOEFlags;
		public int hoX;
		public int hoY;
		public CObjectCommon hoCommon=new CObjectCommon();
		public CObjectRoc roc=new CObjectRoc();
		public CObjectRom rom=new CObjectRom();

		/// <summary>
		/// The value getObjectFromFixed finds the object by.
		/// </summary>
		public int fixedValue;

		/// <summary>
		/// The object's extension movement; null for any other movement.
		/// </summary>
		public CMoveExtension movement;
	}

	public class CObjectRoc
	{
		/// <summary>
		/// 14 is an extension movement.
		/// </summary>
		public int rcMovementType;
	}

	public class CObjectRom
	{
		/// <summary>
		/// The index of the current movement in hoCommon.ocMovements.moveList.
		/// </summary>
		public int rmMvtNum;
	}
}

namespace RuntimeXNA.OI
{
	/// <summary>
	/// What all objects of one type share.
	/// </summary>
	public class CObjectCommon
	{
		public CMoveDefList ocMovements=new CMoveDefList();
	}
}

namespace RuntimeXNA.Movements
{
	public class CMoveDefList
	{
		public CMoveDef[] moveList=new CMoveDef[0];
	}

	/// <summary>
	/// A movement definition of a built-in movement.
	/// </summary>
	public class CMoveDef
	{
	}

	/// <summary>
	/// The definition of an extension movement, named by its module.
	/// </summary>
	public class CMoveDefExtension : CMoveDef
	{
		public string moduleName;
	}

	public class CMoveExtension
	{
		/// <summary>
		/// Every call received, in order.
		/// </summary>
		public List<(int action, int param)> calls=new List<(int action, int param)>();

		/// <summary>
		/// The value the movement answers for each action code; 0 for a code with none.
		/// </summary>
		public Dictionary<int, double> answers=new Dictionary<int, double>();

		public double callMovement(int action, int param)
		{
			calls.Add((action, param));
			double value;
			answers.TryGetValue(action, out value);
			return value;
		}
	}
}
