// Stand-in for the host runtime (a whole game engine, not rebuilt here): the base class of an
// extension and the run header, with only the members the extension calls.
using RuntimeXNA.Actions;
using RuntimeXNA.Expressions;

namespace RuntimeXNA.Extensions
{
	/// <summary>
	/// The run header. The extension only hands it back to the parameter getters.
	/// </summary>
	public class CRun
	{
	}

	/// <summary>
	/// The runtime creates the extension, sets ho and rh, then calls action and expression.
	/// </summary>
	public abstract class CRunExtension
	{
		public CExtension ho;
		public CRun rh;

		public virtual int getNumberOfConditions()
		{
			return 0;
		}

		public virtual void action(int num, CActExtension act)
		{
		}

		public virtual CValue expression(int num)
		{
			return new CValue();
		}
	}
}
