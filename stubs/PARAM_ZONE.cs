// Stand-in for the host runtime (a whole game engine, not rebuilt here): a zone parameter, given
// by its two corners.
namespace RuntimeXNA.Params
{
	public class PARAM_ZONE
	{
		public int x1;
		public int y1;
		public int x2;
		public int y2;
	}
}
