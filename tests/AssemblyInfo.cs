using Xunit;

// The library keeps state in shared and static fields (PropertyCalculator's formula text) and the
// add-in's panes run on one UI thread, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
