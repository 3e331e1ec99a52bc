/*
 * Declares an empty, public marker attribute that can be applied only to methods.
 */
using System;

namespace Dunjax.Attributes
{
	[AttributeUsage (AttributeTargets.Method)]
	public class Shorthand : Attribute
	{
	}
}
