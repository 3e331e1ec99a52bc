/*
 * Tag attribute with no members, allowed only on constructors.
 */
using System;

namespace Dunjax.Attributes
{
	[AttributeUsage (AttributeTargets.Constructor)]
	public class Constructor : Attribute
	{
	}
}
