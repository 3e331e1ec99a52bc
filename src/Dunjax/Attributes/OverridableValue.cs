/*
 * Declares an empty, internal marker attribute that can be applied to methods and properties.
 */
using System;

namespace Dunjax.Attributes
{
	[AttributeUsage (
		AttributeTargets.Method
	 | AttributeTargets.Property
	)]
	class OverridableValue : Attribute
	{
	}
}
