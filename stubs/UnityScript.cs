// Stand-in for UnityScript's evaluator (UnityScript.Scripting), which no package registry serves. It runs
// the statements the game evaluates: `Type.field = literal;` (a string in ' or ", or a number), each
// setting the static field of a type found through the provider's assemblies and imports.
using System;
using System.Globalization;
using System.Reflection;

namespace UnityScript.Scripting
{
	public interface IEvaluationDomainProvider
	{
		EvaluationDomain GetEvaluationDomain ();
		string[] GetImports ();
		Assembly[] GetAssemblyReferences ();
	}

	public class EvaluationDomain
	{
	}

	public class EvaluationContext
	{
		public IEvaluationDomainProvider provider;

		public EvaluationContext ()
		{
		}

		public EvaluationContext (IEvaluationDomainProvider provider)
		{
			this.provider = provider;
		}
	}

	public static class Evaluator
	{
		/// <summary>
		/// Only the assignment of a literal to a static field is run here, whereas UnityScript's
		/// evaluator compiles and runs whole UnityScript code.
		/// </summary>
		public static object Eval (EvaluationContext context, string code)
		{
			object value = null;
			foreach (string statement in code.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
			{
				string[] sides = statement.Split('=', 2, StringSplitOptions.TrimEntries);
				int dot = sides[0].LastIndexOf('.');
				Type type = FindType(context.provider, sides[0].Substring(0, dot));
				FieldInfo field = type == null ? null : type.GetField(sides[0].Substring(dot + 1), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
				if (field == null) throw new ArgumentException("no static field " + sides[0]);
				string literal = sides[1];
				if (literal[0] == '\'' || literal[0] == '"') value = literal.Substring(1, literal.Length - 2);
				else value = Convert.ChangeType(double.Parse(literal, CultureInfo.InvariantCulture), field.FieldType);
				field.SetValue(null, value);
			}
			return value;
		}

		static Type FindType (IEvaluationDomainProvider provider, string name)
		{
			foreach (Assembly assembly in provider.GetAssemblyReferences())
			{
				Type type = assembly.GetType(name);
				foreach (string import in provider.GetImports())
				{
					type = type ?? assembly.GetType(import + "." + name);
				}
				if (type != null) return type;
			}
			return null;
		}
	}
}

namespace UnityScript.Scripting.Pipeline
{
	public static class EvalAssemblyReferences
	{
		public static Assembly[] Value { get { return AppDomain.CurrentDomain.GetAssemblies(); } }
	}
}
