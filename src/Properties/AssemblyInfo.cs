using System.Runtime.CompilerServices;

// Resources is internal: the example and the tests read it.
[assembly: InternalsVisibleTo("example")]
[assembly: InternalsVisibleTo("medi10.Tests")]
