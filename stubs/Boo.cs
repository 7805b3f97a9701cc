// Stand-in for Boo's runtime (Boo.Lang.Runtime), not Boo's own code: the helpers that the
// compiled UnityScript calls. See README.md.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>UnityScript's + on a string: the other side as text.</summary>
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;

		/// <summary>Sets a property found by name at run time.</summary>
		public static void SetProperty(object target, string name, object value) => target.GetType().GetProperty(name).SetValue(target, value);
	}
}
