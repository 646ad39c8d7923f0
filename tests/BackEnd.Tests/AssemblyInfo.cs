using Xunit;

// The tests share the config root, the event log folder and Mono's registry: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
