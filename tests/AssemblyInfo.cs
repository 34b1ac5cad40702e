using Xunit;

// The tests share process-wide state (the services address, the device), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
