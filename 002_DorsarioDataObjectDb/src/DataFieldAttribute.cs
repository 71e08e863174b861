using System;

namespace Dorsario.Data.ObjectDb
{
	/// <summary>
	/// This attribute specifies that the field is a datafield and will be peristed where it is in the tree.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class DataFieldAttribute:Attribute
	{
		/// <summary>
		/// Only fields carrying this attribute are listed by Common.GetDataFields and persisted.
		/// </summary>
		public DataFieldAttribute()
		{
		}
	}

	/// <summary>
	/// This attribute specifies the primary key for this object. Only one primary key is allowed in each branch of the objetc tree.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class PrimaryKeyAttribute : Attribute
	{
		/// <summary>
		/// Common.GetPrimaryKeyName honours this only on a field that also has DataField. A key on
		/// a base class is found first.
		/// </summary>
		public PrimaryKeyAttribute()
		{
		}
	}

	/// <summary>
	/// This attribute specifies that the field value can occur only one time in the storage - so that for exampole in a special 
	/// column of table only one value of the specified kind can occur.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class UniqueAttribute : Attribute
	{
		public UniqueAttribute()
		{
		}
	}

	/// <summary>
	/// This tells the database engine that the given field value is an AutoIncrement value that will be incremented 
	/// each time a new record is created.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class AutoIncrementAttribute : Attribute
	{
		public AutoIncrementAttribute()
		{
		}
	}

}
