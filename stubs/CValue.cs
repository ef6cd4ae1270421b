// Stand-in for the host runtime (a whole game engine, not rebuilt here): an expression's value,
// an int or a double.
namespace RuntimeXNA.Expressions
{
	public class CValue
	{
		public const int TYPE_INT=0;
		public const int TYPE_DOUBLE=1;

		public int type=TYPE_INT;
		private int intValue;
		private double doubleValue;

		public CValue()
		{
		}

		public CValue(int value)
		{
			forceInt(value);
		}

		public CValue(double value)
		{
			forceDouble(value);
		}

		public void forceInt(int value)
		{
			type=TYPE_INT;
			intValue=value;
		}

		public void forceDouble(double value)
		{
			type=TYPE_DOUBLE;
			doubleValue=value;
		}

		public int getInt()
		{
			if(type==TYPE_DOUBLE)
				return (int)doubleValue;
			return intValue;
		}

		public double getDouble()
		{
			if(type==TYPE_DOUBLE)
				return doubleValue;
			return intValue;
		}
	}
}
