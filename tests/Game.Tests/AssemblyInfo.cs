using Xunit;

// The Unity stand-in keeps one scene and one frame loop per process: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
