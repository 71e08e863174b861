using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace Dorsario.Data.ObjectDb
{
	/// <summary>
	/// This class specifies a nested query of arbitrary depth using the SELECT ... IN statement.
	/// </summary>
	public class DbNestedQueryFilter : DbFilter
	{
		/// <summary>
		/// The field of the outer table to compare with the inner table
		/// </summary>
		public string OuterField;
		/// <summary>
		/// The column in the inner table to pick values from.
		/// </summary>
		public string InnerField;
		/// <summary>
		/// The type of the inner table to nest to get values from.
		/// </summary>
		public Type InnerType;
		/// <summary>
		/// An inner filter to filter which records to use for the inner table
		/// </summary>
		public DbFilter InnerFilter;

		/// <summary>
		/// Creates a nested query object with no filtering specified.
		/// </summary>
		public DbNestedQueryFilter(): this("","",null,null)
		{
		}

		/// <summary>
		/// Creates a nested filter object with no inner filter.
		/// </summary>
		/// <param name="outerField">The column in the outer table to compare with the result from the inner table.</param>
		/// <param name="innerField">The column in the inne table to get values from.</param>
		/// <param name="innerType">The type to use for the inner table to use for nesting.</param>
		public DbNestedQueryFilter(string outerField, string innerField, Type innerType): this(outerField, innerField, innerType,null)
		{
		}

		/// <summary>
		/// Creates a nested filter object with specified inner filter.
		/// </summary>
		/// <param name="outerField">The column in the outer table to compare with the result from the inner table.</param>
		/// <param name="innerField">The column in the inne table to get values from.</param>
		/// <param name="innerType">The type to use for the inner table to use for nesting.</param>
		/// <param name="innerFilter">The filter to use on the inner table to determine which records to use.</param>
		public DbNestedQueryFilter(string outerField, string innerField, Type innerType, DbFilter innerFilter)
		{
			// Stored without checks. The parameterless form leaves empty field names and a null
			// InnerType, which a query cannot map to a table until set.
			this.OuterField = outerField;
			this.InnerField = innerField;
			this.InnerType = innerType;
			// The inner filter may itself be a DbNestedQueryFilter, which is how nesting goes to
			// any depth. Null means no inner filtering.
			this.InnerFilter = innerFilter;
		}
	}
}
