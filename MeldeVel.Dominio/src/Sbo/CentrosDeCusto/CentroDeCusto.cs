/*
 * Plain data shapes for cost centers and their dimensions; each reports itself active only when
 * its Ativo text is exactly "Y", so null, "N" or a lowercase "y" all read as inactive.
 */
namespace MeldeVel.Dominio.Sbo.CentrosDeCusto
{
    public class SboCentroDeCusto
    {
        public string Codigo { get; set; }
        public string Nome { get; set; }
        public int DimensaoId { get; set; }
        public string Ativo { get; set; }
        public bool EhAtivo => Ativo == "Y";
    }

    public class SboDimensao
    {
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public string Ativo { get; set; }
        public string Descricao { get; set; }

        public bool EhAtivo => Ativo == "Y";
    }
}
