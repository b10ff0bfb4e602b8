// The code under test keeps static state (LocalEnv, SpringHelper, the MQ connection, WinForms handles):
// the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
