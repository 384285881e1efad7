/*
 * Gives the source of interest and fine percentages, numbered like ModalidadeDeDescontoEnum: 0
 * undefined, 3 payment condition, 4 header field, 5 installment field, 6 decided at generation.
 * ParceiroDeNegocio (2) mixes sources, taking interest from the partner and the fine from the
 * contract.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public enum OrigemDeJurosEMultasEnum
    {
        [Description("Não definido")] NaoDefinido = 0,

        [Description("Do percentual da multa/mora definidos no contrato")]
        Contrato = 1,

        [Description("Do percentual do juros do parceiro e do percentual da multa do contrato")]
        ParceiroDeNegocio = 2,

        [Description("Do percentual da multa/mora atribuídos na condição de pagamento")]
        CondicaoDePagamento = 3,

        [Description("De um campo de multa/mora do tipo percentual no cabeçalho do documento")]
        CabecalhoDoDocumento = 4,

        [Description("De um campo de multa/mora do tipo percentual na parcela")]
        ParcelaDoDocumento = 5,

        [Description("Decidir o percentual do juros/multa na geração do boleto")]
        DecidirNaCriacaoDoBoleto = 6
    }
}
