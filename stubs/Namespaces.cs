// Stand-in for the CnControls and I2 Localization plug-ins: the game only names their namespaces in using lines.
namespace CnControls
{
	// A namespace exists in C# only through a type in it.
	internal class Placeholder
	{
	}
}

namespace I2.Loc
{
	// A namespace exists in C# only through a type in it.
	internal class Placeholder
	{
	}
}
