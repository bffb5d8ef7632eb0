using Xunit;

// The screens share one tenant and one message loop: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
