using System;

namespace Dorsario.Data.ObjectDb
{
	/// <summary>
	/// This class implements the baseclass for objects persisted to a object database. Each persisted object or class inherits from this object
	/// and only those fields marked with appropriate attributes will be persisted to the database. 
	/// 
	/// Each object also have a unique object identifier that is used behind the scenes to reference objects in a document. The Id of a 
	/// document is only changed very internally.
	/// 
	/// The Id of a document should not to be confused by the string Key of a document which works like the filename of the contents of a file would behave.
	/// 
	/// </summary>
	[Serializable]
	public class DbObject
	{
		protected DbObject()
		{
			_Id = 0;
		}

		/// <summary>
		/// These attributes make _Id a data field and the primary key. Because base fields are
		/// listed first, _Id is index 0 in every derived type and wins over any derived key.
		/// </summary>
		[AutoIncrement]
		[DataField]
		[PrimaryKey]
		protected ulong _Id;

		public ulong Id
		{
			get
			{
				return _Id;
			}
			set
			{
				_Id = value;
			}
		}
	}
}
