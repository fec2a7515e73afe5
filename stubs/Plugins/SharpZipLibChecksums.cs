// Anchor for the namespace ICSharpCode.SharpZipLib.Checksums, which MianFaceUI.cs imports and the
// SharpZipLib package renamed to ICSharpCode.SharpZipLib.Checksum in version 1.0. Nothing is used from it.
namespace ICSharpCode.SharpZipLib.Checksums
{
    internal static class NamespaceAnchor { }
}
