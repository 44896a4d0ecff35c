// Each test starts from a new, empty engine world; the world is one, so tests run one at a time.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World
{
	protected World()
	{
		Host.Reset();
	}
}
