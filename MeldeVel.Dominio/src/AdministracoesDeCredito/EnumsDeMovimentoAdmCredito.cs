using System.ComponentModel;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;

namespace MeldeVel.Dominio.AdministracoesDeCredito
{
    /// <summary>
    /// Kind of movement the open-slips screen of a remittance lists. The screen receives the
    /// remittance's TipoMovimentoId, so each value keeps the number EnumTipoDeMovimentoGenerico
    /// gives that movement: a remittance of overdue debts is the PEFIN listing, a protocol the
    /// reciprocity report of the period's paid and open slips.
    /// </summary>
    public enum EnumTipoDeMovimentoAdmCredito
    {
        [Description("Remessa")]
        Remessa = (int)EnumTipoDeMovimentoGenerico.CobrancaPefin,

        [Description("Protocolo")]
        Protocolo = (int)EnumTipoDeMovimentoGenerico.Reciprocidade
    }

    /// <summary>
    /// Document type of a remittance line (TipoDeDocumentoId, the slip's document type). A loose
    /// slip has no source document to open.
    /// </summary>
    public enum EnumTipoDeDocumentoAdmCredito
    {
        [Description("Outro")]
        Outro = (int)TipoDeDocumentoDeBoletoEnum.BoletoAvulso
    }
}
