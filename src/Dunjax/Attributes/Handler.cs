/*
 * Tag attribute with no members, allowed only on methods.
 */
using System;

namespace Dunjax.Attributes
{
	[AttributeUsage (AttributeTargets.Method)]
	public class Handler : Attribute
	{
	}
}
