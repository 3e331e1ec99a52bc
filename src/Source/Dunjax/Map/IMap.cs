/*
 * Read side of the map: the player and the sight-change event.
 */
using System;
using Dunjax.Entities;

namespace Dunjax.Map
{
	public interface IMap
	{
		IMapEntity Player {get;}
		event EventHandler LineOfSightChangeOccurred;
	}
}
