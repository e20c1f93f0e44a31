using System;
using System.Reflection;

namespace Galmeza
{
	/// <summary>
	/// A string label on an enum member, read back with GetLabel.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class LabelAttribute : Attribute
	{
		public readonly string label;

		public LabelAttribute(string label)
		{
			this.label = label;
		}

		/// <summary>
		/// The label of the enum member, or null when the member has none.
		/// </summary>
		public static string GetLabel(Enum value)
		{
			FieldInfo field = value.GetType().GetField(value.ToString());
			LabelAttribute attribute = field == null ? null : field.GetCustomAttribute<LabelAttribute>();
			return attribute == null ? null : attribute.label;
		}
	}
}
