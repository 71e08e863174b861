namespace Dorsario.Data.ObjectDb
{
	/// <summary>
	/// This class describes a conditional or unconditional ordering rule for SELECT queries to execute.
	/// </summary>
	public class DbOrderRule
	{
		/// <summary>
		/// Creates a simple order rule with no subrules.
		/// </summary>
		/// <param name="sortDirection">The direction (ascending or descending) to sort</param>
		/// <param name="fieldName">The name of the field to sort on in given direction</param>
		public DbOrderRule(ESortDirection sortDirection, string fieldName) : this(sortDirection, fieldName,null)
		{ }

		/// <summary>
		/// Creates an order rule with subobject order.
		/// </summary>
		/// <param name="sortDirection">The direction (ascending or descending) to sort</param>
		/// <param name="fieldName">The name of the field to sort on in given direction</param>
		/// <param name="subRule">The order rule to use further sorting if the current rule says the two objects are equal.</param>
		public DbOrderRule(ESortDirection sortDirection, string fieldName, DbOrderRule subRule)
		{
			// A null subRule ends the chain. E.g. a rule on _LastName with a sub-rule on
			// _FirstName breaks ties in last name by first name.
			this._Direction = sortDirection;
			this._FieldName = fieldName;
			this._SubOrderRule = subRule;
		}

		private ESortDirection _Direction;
		private string _FieldName;
		private DbOrderRule _SubOrderRule;

		/// <summary>
		/// Gets or sets the direction to sort in fi the ruled apply.
		/// </summary>
		public ESortDirection Direction 
		{
			get 
			{
				return this._Direction;
			}
			set
			{
				this._Direction = value;
			}
		}

		/// <summary>
		/// Gets or sets the fieldname to use/compare in the ruled
		/// </summary>

		public string FieldName
		{
			get
			{
				return _FieldName;
			}
			set
			{
				this._FieldName = value;
			}
		}

		/// <summary>
		/// Gets or sets the rule to use if the documents are equal according to the current rule.
		/// </summary>
		public DbOrderRule SubOrderRule
		{
			get
			{
				return _SubOrderRule;
			}
			// Replacing the sub-rule swaps out the whole rest of the chain below this rule.
			set
			{
				_SubOrderRule = value;
			}
		}


	}
}
