using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Number Guesser.Tests")]
