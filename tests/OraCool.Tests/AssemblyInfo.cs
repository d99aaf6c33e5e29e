using Xunit;

// The forms share one Mono window system and the stand-in database: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
