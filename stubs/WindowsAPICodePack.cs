// Stand-in for the Windows API Code Pack shell package, which no package registry here serves.
// MosaicCreater.cs names its two namespaces and calls none of their members, so they stay empty.
namespace Microsoft.WindowsAPICodePack.Shell
{
}

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
}
