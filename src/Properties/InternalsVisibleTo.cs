// Lets the tests (tests/Game.Tests) reach the game's internal types, such as Api.Events.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Game.Tests")]
