/*
 * Declares read access to a database connection and its transaction.
 */
using System.Data;

namespace Sellevia.Common.DbAccess
{
	public interface ITechnicalDBConnection
	{
		IDbConnection Connection { get; }
		IDbTransaction Transaction { get; }
	}
}
