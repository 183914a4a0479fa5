using Xunit;

// MacroLoader's lists, ObjectMapper's table and each native stand-in's tables are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
