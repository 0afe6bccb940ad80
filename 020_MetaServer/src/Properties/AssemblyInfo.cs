using System.Runtime.CompilerServices;

// The server's managers and queues are internal; the tests drive them as the server does.
[assembly: InternalsVisibleTo("Tests")]
