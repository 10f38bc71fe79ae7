using Xunit;

// The tests share the program's static connection and the one bin/ folder, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
