using Xunit;

// The tests share process-wide state as the program does (the service locator, the store paths in
// environment variables, the saved settings file), so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
