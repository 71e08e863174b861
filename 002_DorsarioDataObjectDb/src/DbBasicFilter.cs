using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace Dorsario.Data.ObjectDb
{
	/// <summary>
	/// This class specifies a basic filter to use on a query to the database.
	/// </summary>
	public class DbBasicFilter : DbFilter
	{
		/// <summary>
		/// The name of the field in the document to use to compare with.
		/// </summary>
		public string FieldName;
		/// <summary>
		/// The value to compare with as the right hand side of the comparison.
		/// </summary>
		public object Value;
		/// <summary>
		/// The kind of filter operation this rule should follow.
		/// </summary>
		public ECompareKind CompareKind;

		/// <summary>
		/// Constructor for the class.
		/// </summary>
		public DbBasicFilter() : this("","",ECompareKind.Equal)
		{
		}

		/// <summary>
		/// Creates a basic filter with specified field name and comparision value, with equal as comparing method.
		/// </summary>
		/// <param name="fieldName">Name of the field to compare to.</param>
		/// <param name="value">Value to use/compare with</param>
		public DbBasicFilter(string fieldName, object value): this(fieldName,value,ECompareKind.Equal)
		{
		}

		/// <summary>
		/// Creates a basic filter with specified field name, comparision value and comparison method.
		/// </summary>
		/// <param name="fieldName">Name of the field to compare to.</param>
		/// <param name="value">Value to use/compare with</param>
		/// <param name="comparer">Type of comparison to perform.</param>
		public DbBasicFilter(string fieldName, object value, ECompareKind comparer)
		{
			// Stored as given with no checks. The parameterless form gives an empty field name and
			// an empty-string value compared with Equal. Not stays false unless set.
			this.FieldName = fieldName;
			this.Value = value;
			this.CompareKind = comparer;
		}
	}
}
