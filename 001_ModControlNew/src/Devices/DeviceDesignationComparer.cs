/*
 * Orders two devices by their Designation values, with the result sign taken from Designation's
 * CompareTo.
 */
using System;
using System.Collections.Generic;

namespace ModControlNew.Devices
{
	class DeviceDesignationComparer : IComparer<Device>
	{

		#region IComparer<Device> Members

		public int Compare(Device x, Device y)
		{
			return x.Designation.CompareTo(y.Designation);
		}

		#endregion
	}
}
