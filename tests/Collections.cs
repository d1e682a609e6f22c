/*
 * Defines the "Welsabex" test collection, whose tests never run in parallel.
 */
using Xunit;

[CollectionDefinition("Welsabex", DisableParallelization = true)]
public class WelsabexCollection { }
