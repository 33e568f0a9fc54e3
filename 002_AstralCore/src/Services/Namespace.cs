// The renderers import this namespace (using Astral.Core.Services;); no type of the tree is in it.
namespace Astral.Core.Services
{
}
