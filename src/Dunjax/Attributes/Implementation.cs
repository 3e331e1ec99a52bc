/*
 * Tag for methods and properties; here it marks interface member implementations.
 */
using System;

namespace Dunjax.Attributes
{
	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Property)]
	public class Implementation : Attribute
	{
	}
}
