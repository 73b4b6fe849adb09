using System;
using System.Collections.Generic;

namespace UserAdministrator2
{
	/// <summary>
	/// Orders objects by their Name using the current culture's rules. Both items are cast to
	/// IUserAdministratorDataObject with as.
	/// </summary>
	internal class NameComparer<T> : IComparer<T>
	{
		public int Compare(T x, T y)
		{			
			IUserAdministratorDataObject objX = x as IUserAdministratorDataObject;
			IUserAdministratorDataObject objY = y as IUserAdministratorDataObject;
			return StringComparer.CurrentCulture.Compare ( objX.Name, objY.Name );

		}

	}
}
