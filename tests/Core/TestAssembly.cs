using Xunit;

// Mono's Windows Forms runs one driver for the whole process: test classes that open windows must
// not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
