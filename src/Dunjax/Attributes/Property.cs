/*
 * Tag attribute with no members, allowed only on properties.
 */
using System;

namespace Dunjax.Attributes
{
	[AttributeUsage (AttributeTargets.Property)]
	public class Property : Attribute
	{
	}
}
