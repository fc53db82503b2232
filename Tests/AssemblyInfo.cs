using Xunit;

// CDALOperator, Shared and DALNONOException keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
