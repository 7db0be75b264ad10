// The dialogs, the console and the shared settings files are process-wide: run tests one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
