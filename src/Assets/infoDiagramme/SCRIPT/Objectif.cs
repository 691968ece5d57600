/*
 * Describes one game objective: a target value, a description, an optional hint and a comparison
 * mode parsed from a type string into flags. IsComplete then tests a supplied value against the
 * target using those flags.
 */
using UnityEngine;

public class Objectif
{
	public bool WinConditions=true;
	public object WantedValue;
	public object CurrentValue;
	public string Description;
	public string Astuce=string.Empty;
	public bool WantSupValue;
	public bool WantInfValue;
	public bool WantEqualValue;
 	public bool numberValue;
	public bool booleanValue;
	public enum TypeObjectifs
	{
		eco,
		soc,
		env,
		construction,
		population,
		action,
		chrono
	}
	public TypeObjectifs MyType;
	
	/// <summary>
	/// Accepted type strings are bool for an exact boolean match, and sup, inf, eq, sup_eq and
	/// inf_eq for numeric comparisons; any other string sets no flag.
	/// </summary>
	public Objectif(object f ,string s, string type, bool b, TypeObjectifs to)
	{
		WinConditions=b;
		WantedValue = f;
		Description = s;
		MyType=to;
		if(type=="bool")
		{
			booleanValue=true;
		}else if(type=="sup")
		{
			numberValue=true;
			WantSupValue=true;
		}else if(type=="inf")
		{
			numberValue=true;
			WantInfValue=true;
		}else if(type=="inf_eq")
		{
			numberValue=true;
			WantInfValue=true;
			WantEqualValue=true;

		}else if(type=="sup_eq")
		{
			numberValue=true;
			
			WantSupValue=true;
			WantEqualValue=true;
		}
		else if(type=="eq")
		{
			numberValue=true;
			WantEqualValue=true;
		}
	}

	public Objectif(object f ,string s,string a, string type, bool b, TypeObjectifs to)
	{
		WinConditions=b;
		WantedValue = f;
		Description = s;
		Astuce=a;
		MyType=to;
		if(type=="bool")
		{
			booleanValue=true;
		}else if(type=="sup")
		{
			numberValue=true;
			WantSupValue=true;
		}else if(type=="inf")
		{
			numberValue=true;
			WantInfValue=true;
		}else if(type=="inf_eq")
		{
			numberValue=true;
			WantInfValue=true;
			WantEqualValue=true;
			
		}else if(type=="sup_eq")
		{
			numberValue=true;
			
			WantSupValue=true;
			WantEqualValue=true;
		}
		else if(type=="eq")
		{
			numberValue=true;
			WantEqualValue=true;
		}

	}

	public bool IsComplete(object value)
	{
		bool result = false;
		if(numberValue)
		{
			

			// Both the target and the value must be boxed floats, because unboxing a boxed int as
			// float throws.
			float w=(float) WantedValue;
			float c= (float) value;

			if(WantSupValue)
			{

				// The flags are ORed, so sup_eq tests c >= w; for example, w 10 and c 10 passes
				// through the equality check.
				result = result || (c > w);
			}

			if(WantInfValue)
			{
				result = result || (c < w);
			}
			
			if(WantEqualValue)
			{

				result = result || (c ==w);
			}
			
			return result;
		}else if(booleanValue)
		{
			bool w =(bool) WantedValue;
			bool c= (bool) value;
			return  c== w ;

		}
		// With no flag set, object == compares references, so two separately boxed equal numbers
		// do not match.
		return value == WantedValue;
	}
}
