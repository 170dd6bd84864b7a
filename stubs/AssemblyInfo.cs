// Stand-in for the Unity engine (not the engine itself): lets the tests seed its random numbers.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
