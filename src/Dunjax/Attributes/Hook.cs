/*
 * Declares an empty marker attribute that can be applied only to methods.
 */
using System;

namespace Dunjax.Attributes
{
	[AttributeUsage (AttributeTargets.Method)]
	public class Hook : Attribute
	{
	}
}
