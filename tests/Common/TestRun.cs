using Xunit;

// Mono's drawing library is not safe for use from several threads at once (two collections
// measuring text together crash the process), so the test collections run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
