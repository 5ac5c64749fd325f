using Xunit;

// The tests share loopback ports, the current directory and user settings: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
