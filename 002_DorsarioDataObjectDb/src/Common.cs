using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Collections;

namespace Dorsario.Data.ObjectDb
{
	/// <summary>
	/// This class contains common functionality for getting properties of an object in a object database.
	/// </summary>
	internal class Common
	{
		/// <summary>
		/// Private constructor for this class to make sure no instances are created.
		/// </summary>
		private Common()
		{

		}

		/// <summary>
		/// Gets the name of the table that will be DB representation of the given type
		/// </summary>
		/// <param name="t">The type to get the name of the table for.</param>
		/// <returns>The name of the table for the given type - the full type name with dots replaced by underscores</returns>
		internal static string GetTableName(Type t)
		{
			// Keeps the full type name and swaps dots for underscores, so a type Shop.Order maps
			// to table Shop_Order.
			return t.ToString().Replace('.', '_');
		}

		/// <summary>
		/// A list of all all datafields that a given object will have when it's serialized. (Will return more than one if a base type also is serialized)
		/// </summary>
		private static readonly Dictionary<string, List<FieldInfo>> _DbObjectDataFieldInfoCache = new Dictionary<string, List<FieldInfo>>();
		private static readonly Dictionary<string, string> _DbObjectPrimaryKeyNameCache = new Dictionary<string, String>();
		private static readonly Hashtable _DbObjectDataFieldIndices = new Hashtable();

		/// <summary>
		/// Gets a list of datafields (fields that should be serialized in the database) of the supplied type object.
		/// </summary>
		/// <param name="t">The type to extract datafields from.</param>
		/// <returns>A list of fields to serialize</returns>
		internal static List<FieldInfo> GetDataFields(Type t)
		{
			// A fresh list is built on every call, but it is only stored when this table has no
			// cache entry yet.
			List<FieldInfo> dataFields = new List<FieldInfo>();
			Type baseType = t.BaseType;
			if (baseType != null && baseType != typeof(object))
			{
				// Base fields are added first, so inherited data fields always take the lowest
				// indices, ahead of the type's own fields.
				dataFields.AddRange(GetDataFields(baseType));
			}

			string tableName = GetTableName(t);
			if (!_DbObjectDataFieldInfoCache.ContainsKey(tableName))
			{
				FieldInfo[] declaredFields = t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				int i = 0;
				foreach(FieldInfo baseField in dataFields)
				{
					// The key is the table name joined to the field name with no separator, e.g.
					// Shop_Order + _Id gives Shop_Order_Id. Hashtable.Add throws on a repeated
					// key, so a data field name may occur only once in a type's hierarchy.
					_DbObjectDataFieldIndices.Add(tableName + baseField.Name, i++);
				}

				foreach(FieldInfo field in declaredFields)
				{
					if (field.GetCustomAttributes(typeof(DataFieldAttribute),true).Length > 0 )
					{
						dataFields.Add(field);
						// The index continues after the inherited fields and matches this field's
						// position in the cached list.
						_DbObjectDataFieldIndices.Add(tableName + field.Name, i++);
					}
				}
				_DbObjectDataFieldInfoCache.Add(tableName, dataFields);
			}

			return _DbObjectDataFieldInfoCache[tableName];
		}

		/// <summary>
		/// Gets the name of the primary key for the type - this is the name of the field marked as primary key.
		/// </summary>
		/// <param name="t">The type to extract the primary key name for.</param>
		/// <returns>The name of the primary key field of the type.</returns>
		internal static String GetPrimaryKeyName(Type t)
		{
			string tableName = GetTableName(t);
			if (_DbObjectPrimaryKeyNameCache.ContainsKey(tableName))
			{
				return _DbObjectPrimaryKeyNameCache[tableName];
			}
			else
			{
				// Base fields come first, so a key declared on a base class wins over any in a
				// derived class.
				List<FieldInfo> fis = GetDataFields(t);
				foreach(FieldInfo f in fis)
				{
					object[] atrs = f.GetCustomAttributes(typeof(PrimaryKeyAttribute), true);
					// A field needs the DataField attribute as well as PrimaryKey to be found
					// here. A failed search caches nothing, so it throws again on every call.
					if (atrs.Length == 1)
					{
						_DbObjectPrimaryKeyNameCache.Add(tableName, f.Name);
						return f.Name;
					}
				}
				throw new Exception("Type " + t + " has no primary key defined!");
			}
		}
		/// <summary>
		/// Gets a value of the specified field in an object.
		/// </summary>
		/// <param name="o">The object to extract the datafield value from.</param>
		/// <param name="fieldName">THe name of the field to retrieve.</param>
		/// <returns>THe value of the supplied field.</returns>
		internal static object GetDataFieldValue(object o, string fieldName)
		{
			FieldInfo dataFieldInfo = null;
			string tableName = GetTableName(o.GetType());

			List<FieldInfo> fi;
			try
			{
				fi = _DbObjectDataFieldInfoCache[tableName];
			}
			catch (KeyNotFoundException)
			{
				fi = null;
			}
			if (fi != null)
			{
				try
				{
					// A Hashtable returns null for a missing key, and unboxing null to int throws
					// NullReferenceException. That catch turns an unknown field name into "not
					// found".
					dataFieldInfo = fi[(int)(_DbObjectDataFieldIndices[tableName + fieldName])];
				}
				catch (KeyNotFoundException)
				{
					dataFieldInfo = null;
				}
				catch (NullReferenceException)
				{
					dataFieldInfo = null;
				}
			}
			else
			{
				// On a cache miss this fills both caches and searches the list linearly by name.
				fi = GetDataFields(o.GetType());
				dataFieldInfo = fi.Find(f => f.Name == fieldName);
			}
			if (dataFieldInfo == null)
			{
				// Only "_id" gets this one retry as "_Id". If "_Id" is also missing, the retry
				// throws.
				if(fieldName =="_id")
				{
					return GetDataFieldValue(o, "_Id");
				}
				throw new System.Exception("Field not found!");
			}

			object val = dataFieldInfo.GetValue(o);
			// Enums are returned as their underlying integral value, e.g. a byte-backed enum
			// yields a byte.
			if (dataFieldInfo.FieldType.IsEnum)
			{
				Type fieldBackingType = Enum.GetUnderlyingType(dataFieldInfo.FieldType);
				val = Convert.ChangeType(val, fieldBackingType);
			}

			// Object and struct values leave as BinaryFormatter byte arrays. A null value stays
			// null and is not serialized.
			if(FieldRequiresSerialization(dataFieldInfo.FieldType) && val != null)
			{
				MemoryStream sr = new MemoryStream();
				BinaryFormatter f = new BinaryFormatter();
				f.Serialize(sr,val);
				byte[] b = new byte[sr.Length];
				sr.Seek(0,SeekOrigin.Begin);
				sr.Read(b,0,b.Length);
				val = b;
			}

			return val;
		}

		/// <summary>
		/// Specifies if a field requires serialization in a Object database - system types and primitive value types can be stored directly and don't require any
		/// serializing/deserializing
		/// </summary>
		/// <param name="fieldType">The type of the field to test</param>
		/// <returns>True if the field need serialization</returns>
		public static bool FieldRequiresSerialization(Type fieldType)
		{
			// Enums are stored by their underlying integral value, so they never need serializing.
			if (fieldType.IsEnum)
			{
				return false;
			}

			// Examples: int, decimal, string, DateTime and enums give false. Classes, Guid,
			// TimeSpan and Nullable<int>, a non-primitive value type, give true.
			bool isStructType = fieldType.IsValueType && !fieldType.IsPrimitive && fieldType != typeof(decimal);
			return !fieldType.IsValueType && fieldType != typeof(string) || (isStructType && fieldType != typeof(DateTime));
		}

		/// <summary>
		/// Sets a value of a specified field in an object.
		/// </summary>
		/// <param name="o">The object base to set a data field for.</param>
		/// <param name="fieldName">The name of the field in the object.</param>
		/// <param name="value">The value to set to the field.</param>
		internal static void SetDataFieldValue(object o, String fieldName, object value)
		{
			FieldInfo dataFieldInfo = null;
			string tableName = GetTableName(o.GetType());

			List<FieldInfo> fi;
			try
			{
				fi = _DbObjectDataFieldInfoCache[tableName];
			}
			catch (KeyNotFoundException)
			{
				fi = null;
			}
			if (fi != null)
			{
				try
				{
					// Catching Exception also covers the NullReferenceException from unboxing a
					// missing index.
					dataFieldInfo = fi[(int)(_DbObjectDataFieldIndices[tableName + fieldName])];
				}
				catch (NullReferenceException)
				{
					dataFieldInfo = null;
				}
				catch (Exception)
				{
					dataFieldInfo = null;
				}
			}
			else
			{
				fi = GetDataFields(o.GetType());
				dataFieldInfo = fi.Find(f => f.Name == fieldName);
			}
			if (dataFieldInfo == null)
			{
				if (fieldName == "_id")
				{
					SetDataFieldValue(o, "_Id", value);
					return;
				}
				throw new System.MissingFieldException("Corresponding field not found", fieldName);
			}

			Type t = dataFieldInfo.FieldType;
			bool isEnum = t.IsEnum;
			if (isEnum)
			{
				t = Enum.GetUnderlyingType(t);
			}

			try
			{
				// Both null and DBNull mean "no value".
				if (value == null || value.GetType() == typeof(System.DBNull))
				{
					value = null;
					// Plain value types and Nullable<> fields both receive null here.
					if (t.IsValueType && !(t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>)))
					{
						value = Activator.CreateInstance(t);
						dataFieldInfo.SetValue(o, null);
					}
					else
					{
						dataFieldInfo.SetValue(o, null);
					}
				}
				else if (FieldRequiresSerialization(t))
				{
					if (value.GetType() == typeof(DBNull))
					{
						return;
					}

					// The value must be the byte array made by GetDataFieldValue. Any other type
					// throws InvalidCastException, which is rewrapped below.
					MemoryStream st = new MemoryStream((byte[])value);
					BinaryFormatter bf = new BinaryFormatter();
					// The binder decides which types the stream may name; see DataFieldBinder.
					bf.Binder = new DataFieldBinder(dataFieldInfo.DeclaringType.Assembly);
					value = bf.Deserialize(st);
					dataFieldInfo.SetValue(o, value);
				}
				else if (t == typeof(DateTime))
				{
					if(value is DateTime)
					{
						dataFieldInfo.SetValue(o, value);
					}
					else
					{
						// A non-DateTime value is cast to string and parsed with the current
						// culture.
						dataFieldInfo.SetValue(o, DateTime.Parse((string)value));
					}
				}
				else
				{
					// E.g. a long 5 becomes an int field value. Overflow and format errors pass
					// through; only InvalidCastException is rewrapped.
					dataFieldInfo.SetValue(o, Convert.ChangeType(value, t));
				}
			}
			catch(InvalidCastException e)
			{
				throw new System.InvalidCastException("Unable to assign value (" + value + ") to datafield ("+fieldName+") type.", e);
			}
		}
	}

	/// <summary>
	/// Lets the BinaryFormatter build only the types a data field can hold: those of the assembly that declares the field,
	/// enums, primitive values, strings and the generic collections of mscorlib over such types.
	/// </summary>
	internal sealed class DataFieldBinder : SerializationBinder
	{
		private readonly Assembly _FieldAssembly;

		internal DataFieldBinder(Assembly fieldAssembly)
		{
			_FieldAssembly = fieldAssembly;
		}

		public override Type BindToType(string assemblyName, string typeName)
		{
			// Returns null rather than throwing when the type cannot be found, and that null is
			// rejected next.
			Type t = Type.GetType(typeName + ", " + assemblyName);
			if (t == null || !IsAllowed(t))
			{
				throw new SerializationException("Type " + typeName + " can not be read from a data field.");
			}
			return t;
		}

		private bool IsAllowed(Type t)
		{
			// Arrays are judged by their element type, so int[] passes because int does.
			if (t.HasElementType)
			{
				return IsAllowed(t.GetElementType());
			}
			// Every generic argument must pass before the definition is checked. List<Order>
			// passes only if Order does.
			if (t.IsGenericType)
			{
				foreach (Type arg in t.GetGenericArguments())
				{
					if (!IsAllowed(arg))
					{
						return false;
					}
				}
				t = t.GetGenericTypeDefinition();
			}
			// System.UnitySerializationHolder carries the Type values a field may hold.
			return t.Assembly == _FieldAssembly || t.IsEnum || t.IsPrimitive || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
				|| (t.Assembly == typeof(object).Assembly && (t.Namespace == "System.Collections.Generic" || t.FullName == "System.UnitySerializationHolder"));
		}
	}
}
