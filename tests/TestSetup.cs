using Xunit;

// Windows Forms under Mono is not thread safe: the tests run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
