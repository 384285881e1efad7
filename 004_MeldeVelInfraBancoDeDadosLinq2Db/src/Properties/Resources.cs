namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Properties
{
    /// <summary>
    /// The assembly's resources that the code reads. The archive of default slip images that the
    /// add-on shipped is not among the sources: an empty zip archive stands in as a placeholder, so
    /// extracting the defaults copies nothing.
    /// </summary>
    internal static class Resources
    {
        // End-of-central-directory record of a zip archive with no entries.
        internal static byte[] ImagensBoleto => new byte[] { 0x50, 0x4B, 0x05, 0x06, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
    }
}
