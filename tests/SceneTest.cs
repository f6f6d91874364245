using System;
using System.IO;
using Xunit;

// The engine, Config and StorePage's statics are shared: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test loads its scenes anew and reads what the stand-ins printed.</summary>
public abstract class SceneTest {
	protected readonly StringWriter log = new StringWriter();

	protected SceneTest() {
		Console.SetOut(log);
	}
}
