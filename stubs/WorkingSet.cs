// Stand-in for the outside library Sage.AOF: the class that carries a client's working data.
namespace Sage.AOF
{
	public class WorkingSet
	{
	}
}
