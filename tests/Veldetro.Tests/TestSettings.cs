using Xunit;

// The seeds of TuneLib and the client's app singleton are process-wide: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
