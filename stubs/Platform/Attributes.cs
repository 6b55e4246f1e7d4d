// Stand-in for the attributes the platform reads off scripts' properties and classes.
using System;

namespace NinjaTrader.NinjaScript
{
	/// <summary>Marks a setting that the platform's generated factory methods take as a parameter.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class NinjaScriptPropertyAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class SkipOnCopyToAttribute : Attribute
	{
		public SkipOnCopyToAttribute(bool value) { Value = value; }
		public bool Value { get; }
	}
}

namespace NinjaTrader.Gui
{
	[AttributeUsage(AttributeTargets.Property)]
	public class PropertyEditorAttribute : Attribute
	{
		public PropertyEditorAttribute(string editorType) { EditorType = editorType; }
		public string EditorType { get; }
	}
}

namespace NinjaTrader.Custom
{
	/// <summary>The platform's resource table for display names; scripts name it as ResourceType.</summary>
	public class Resource
	{
	}
}
