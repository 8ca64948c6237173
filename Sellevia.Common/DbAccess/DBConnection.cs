/*
 * Holds a connection and its transaction together as one object; both are set once and are
 * read-only.
 */
using System.Data;

namespace Sellevia.Common.DbAccess
{
	public class DBConnection : ITechnicalDBConnection
	{
		public DBConnection(IDbConnection connection, IDbTransaction transaction)
		{
			Connection = connection;
			Transaction = transaction;
		}

		public IDbConnection Connection { get; }
		public IDbTransaction Transaction { get; }
	}
}
