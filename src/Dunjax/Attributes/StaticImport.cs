/*
 * Declares an empty, internal marker attribute that can be applied only to fields.
 */
using System;

namespace Dunjax.Attributes
{
	[AttributeUsage (AttributeTargets.Field)]
	class StaticImport : Attribute
	{
	}
}
