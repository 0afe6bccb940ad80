using System.Runtime.CompilerServices;

// The tests reach SapConnector, the plug-in's work, directly while its Main waits for EvlaNia's MsEnvironment and Utilities.
[assembly: InternalsVisibleTo("Tests")]
