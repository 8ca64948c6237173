using System.Collections;
using System.Collections.Generic;

namespace Sellevia.Common.List.Template.Interfaces
{
	public interface IEnumerator<out T> : System.Collections.IEnumerator
	{
		T Current { get; }
	}
}
