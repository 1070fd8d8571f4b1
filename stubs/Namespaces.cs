// Stand-ins for libraries that the game's files name only in a `using` (GameSparks, SimpleJSON, ZFramework): each namespace holds a marker and nothing else.
namespace SimpleJSON
{
    internal static class Marker
    {
    }
}

namespace GameSparks.Api.Messages
{
    internal static class Marker
    {
    }
}

namespace GameSparks.Core
{
    internal static class Marker
    {
    }
}

namespace ZFramework
{
    internal static class Marker
    {
    }
}
