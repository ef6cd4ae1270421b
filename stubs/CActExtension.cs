// Stand-in for the host runtime (a whole game engine, not rebuilt here): the parameters of one
// event action, as the runtime evaluated them.
using RuntimeXNA.Extensions;
using RuntimeXNA.Objects;
using RuntimeXNA.Params;

namespace RuntimeXNA.Actions
{
	public class CActExtension
	{
		/// <summary>
		/// The action's parameters by position: numbers, objects or zones.
		/// </summary>
		public object[] parameters;

		/// <summary>
		/// How many times the extension read a parameter.
		/// </summary>
		public int paramsRead;

		public CActExtension(params object[] parameters)
		{
			this.parameters=parameters;
		}

		private object getParam(int n)
		{
			paramsRead++;
			return parameters[n];
		}

		/// <summary>
		/// A number parameter as an int; a fractional value is truncated.
		/// </summary>
		public int getParamExpression(CRun rh, int n)
		{
			return (int)System.Convert.ToDouble(getParam(n));
		}

		public double getParamExpDouble(CRun rh, int n)
		{
			return System.Convert.ToDouble(getParam(n));
		}

		public CObject getParamObject(CRun rh, int n)
		{
			return (CObject)getParam(n);
		}

		public PARAM_ZONE getParamZone(CRun rh, int n)
		{
			return (PARAM_ZONE)getParam(n);
		}
	}
}
