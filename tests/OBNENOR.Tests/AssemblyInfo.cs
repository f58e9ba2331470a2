using Xunit;

// The windows share Settings.Default and Mono's Windows Forms, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
