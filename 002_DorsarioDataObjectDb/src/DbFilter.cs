using System.Runtime.Serialization.Formatters.Binary;

namespace Dorsario.Data.ObjectDb
{
	/// <summary>
	/// This class specifies a abstract filter rule for a SELECTION query in a ObjectDB database.
	/// </summary>
	public abstract class DbFilter
	{
		/// <summary>
		/// Specified if the thre filter is connected with "Not" or not - to specify not equalenty filtering of NOT EQUAL etc.
		/// </summary>
		public bool Not;
		/// <summary>
		/// Basic constructor for the class.
		/// </summary>
		protected DbFilter()
		{

		}

	}
}
