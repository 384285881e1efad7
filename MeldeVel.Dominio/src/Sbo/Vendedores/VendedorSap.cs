/*
 * Holds a seller's code, name and active flag.
 */
namespace MeldeVel.Dominio.Sbo.Vendedores
{
    public class VendedorSap
    {
        public int Codigo { get; set; }

        public string Nome { get; set; }

        public string CodigoAtivo { get; set; }

        public bool Ativo
        {
            // Anything but exactly "Y", null included, reads as inactive. The setter writes "Y" or
            // "N".
            get => CodigoAtivo == "Y";

            set => CodigoAtivo = value ? "Y" : "N";
        }
    }
}
