// Each test starts from a new, empty engine world and from the game's statics as a new run has them; the world is
// one, so tests run one at a time.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World
{
	static readonly Dictionary<FieldInfo, object> statics = typeof(SleekInventory).Assembly.GetTypes()
		.Where(t => !t.ContainsGenericParameters)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

	protected World()
	{
		Host.Reset();
		foreach (KeyValuePair<FieldInfo, object> s in statics)
			s.Key.SetValue(null, s.Value);
	}
}
