/*
 * Chooses which dates a settlement from a bank return uses: the occurrence date (0, the default),
 * the credit date, or one of two mixed schemes that split posting, document and due dates.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public enum TipoDataBaixaRetornoEnum
    {
        [Description("Data da Ocorrência")] DataDaOcorrencia = 0,

        [Description("Data do Crédito")] DataDoCredito = 1,

        [Description("Data de Lançamento = data da ocorrência e data do documento = data do crédito")]
        DataOcorrenciaEDataCredito = 2,

        [Description("Data de Lançamento e Documento = data do crédito e Data de Vencimento = vencimento do boleto")]
        DataCreditoEDataVencimento = 3
    }
}
