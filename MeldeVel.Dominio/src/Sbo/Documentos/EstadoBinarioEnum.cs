using MeldeVel.Dominio.CobrancaBancaria.Servicos;

namespace MeldeVel.Dominio.Sbo.Documentos
{
    /// <summary>
    /// A yes/no flag of the add-on's document fields (U_BoeSavedByService, U_DanfePrintedByServ,
    /// U_BoletoGeradoServ), stored as 0 or 1.
    /// </summary>
    public enum EstadoBinarioEnum
    {
        Nao = 0,
        Sim = 1
    }

    /// <summary>The values the add-on's document fields store for a flag and a service status.</summary>
    public static class ExtensoesDosCamposDoDocumento
    {
        public static int ObterEstadoBinario(this EstadoBinarioEnum estado) => (int)estado;

        public static int ObterDocumentoCobrancaBancariaStatusEnum(this StatusDoServicoEnum status) => (int)status;
    }
}
