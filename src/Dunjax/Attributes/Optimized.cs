/*
 * Declares an empty, internal marker attribute that can be applied only to methods.
 */
using System;

namespace Dunjax.Attributes
{
	[AttributeUsage (AttributeTargets.Method)]
	class Optimized : Attribute
	{
	}
}
