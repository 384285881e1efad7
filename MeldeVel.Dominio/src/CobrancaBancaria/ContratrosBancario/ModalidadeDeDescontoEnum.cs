/*
 * Gives the source of a boleto's discount percentage: a fixed rate for everyone, the partner, the
 * payment condition, a percent field on the document header or installment, or a choice at boleto
 * generation. Zero is undefined and is the enum default.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public enum ModalidadeDeDescontoEnum
    {
        [Description("Não Definido")] NaoDefinido = 0,

        [Description("Percentual fixo para todos")]
        PercentualFixo = 1,

        [Description("Do percentual do desconto atribuído no parceiro")]
        PercentualNoParceiro = 2,

        [Description("Do percentual do desconto atribuído na condição de pagamento")]
        PercentualNaCondicaoDePagamento = 3,

        [Description("De um campo do tipo percentual no cabeçalho do documento")]
        PercentualCabecalhoDoDocumento = 4,

        [Description("De um campo do tipo percentual na parcela")]
        PercentualNaParcelaDoDocumento = 5,

        [Description("Decidir o percentual do desconto na geração do boleto")]
        InformarPercentualNaGeracaoDoBoleto = 6
    }
}
