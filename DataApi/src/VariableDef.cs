/*
 * Holds a variable's name and value as strings and can clone itself.
 */
using System;
using System.Xml.Serialization;

namespace DataApi
{
	/// <summary>
	/// Capsulates the info about a variable: its name and value
	/// </summary>
	[XmlRoot("variableDef")]
	public class VariableDef : ICloneable
	{
		private string _name;
		private string _value;
		protected VariableDef(){}
		public VariableDef(string Name)
		{
			_name = Name;
		}
		public VariableDef(string Name, string Value):this(Name)
		{
			_value = Value;
		}

		public string Name
		{
			get { return _name;}
			set { _name = value;}
		}
		
		public string Value
		{
			get { return _value;}
			set { _value = value;}
		}
		
		/// <summary>
		/// string.Clone returns the same instance, so the copy shares the immutable strings. The
		/// null checks let unset values pass through as null.
		/// </summary>
		public object Clone()
		{
			return new VariableDef( this.Name == null ? null : (string) this.Name.Clone(), this.Value == null ? null : (string) this.Value.Clone() );
		}
	}
}
