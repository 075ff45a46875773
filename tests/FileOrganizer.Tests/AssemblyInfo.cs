using Xunit;

// Windows Forms under Mono keeps one UI thread, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
