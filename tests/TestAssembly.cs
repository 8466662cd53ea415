// One test at a time inside each test assembly (see tests/Directory.Build.props).
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
