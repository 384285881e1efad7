namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Properties
{
    /// <summary>
    /// The assembly's resources that the code reads. The archive of default slip images that the
    /// add-on shipped is not among the sources: ImagensBoleto.zip (made by ImagensBoleto.py beside
    /// it) holds a blank placeholder logo under each bank code the collection code knows.
    /// </summary>
    internal static class Resources
    {
        internal static byte[] ImagensBoleto
        {
            get
            {
                using var recurso = typeof(Resources).Assembly.GetManifestResourceStream("ImagensBoleto.zip");
                using var bytes = new System.IO.MemoryStream();
                recurso.CopyTo(bytes);
                return bytes.ToArray();
            }
        }
    }
}
