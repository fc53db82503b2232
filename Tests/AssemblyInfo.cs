using Xunit;

// CDALOperator, Shared and ExceptionStack keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
