namespace MeldeVel.Dominio.CobrancaBancaria.Empresa
{
    /// <summary>
    /// The local company's settings, as bound in the programs' kernels.
    /// </summary>
    public interface IEmpresaLocal : IEmpresa
    {
        string NomeDaEmpresa { get; set; }
        int DiaBuscaDocumento { get; set; }
        bool GerarBoletoAposAutorizacaoNf { get; set; }
        bool UsaTaxNfe { get; set; }
        bool UsaTaxNfse { get; set; }
        bool UsarNfeTerceiro { get; set; }
    }
}
