// Stand-in for the Android host: the Java types that the app's classes derive from.
namespace Java.Lang
{
	/// <summary>Base of listeners, adapters and holders.</summary>
	public class Object
	{
		/// <summary>The boxed value, as a java.lang.Integer holds it.</summary>
		internal object Value;

		public static implicit operator Object(int value)
		{
			return new Object { Value = value };
		}
	}

	/// <summary>A text, plain or styled.</summary>
	public interface ICharSequence
	{
	}
}

namespace Java.Util
{
	internal class Placeholder
	{
	}
}

namespace Android.Runtime
{
	/// <summary>Names the app's Resource class, as Xamarin writes it in Resource.designer.cs.</summary>
	[System.AttributeUsage(System.AttributeTargets.Assembly)]
	public class ResourceDesignerAttribute : System.Attribute
	{
		public ResourceDesignerAttribute(string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; }

		public bool IsApplication { get; set; }
	}
}

namespace Android.Support.V4.View
{
	internal class Placeholder
	{
	}
}

namespace Android
{
	/// <summary>The framework's own resources.</summary>
	public partial class Resource
	{
		public class Color
		{
			public const int White = 17170443;
			public const int Transparent = 17170445;
		}
	}
}
