// Stand-in for XNA's Gamer Services (Xbox LIVE sign-in), which MonoGame does not have.
// MyAppCore.cs only names this namespace in a using line, so it is declared here empty.
namespace Microsoft.Xna.Framework.GamerServices
{
}
