/*
 * Supplies the GetNet lookup tables that card reconciliation uses to turn the short codes in
 * GetNet files into descriptions. The tables cover card brands, products, capture types,
 * adjustment reasons and types, the link between reasons and types, transaction types and credit
 * statuses. Every entry carries operator code "007", which ObterOperadoras maps to the name
 * GetNet, so these lists stay distinguishable when mixed with other operators' tables. Each method
 * builds a new list or dictionary on every call and keeps no state, so the methods can be called
 * in any order.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet
{
    /// <summary>
    /// Overrides the table methods of TabelasOperadoraCartao; the base class decides how the tables
    /// are consumed, and this class only fills them with GetNet's fixed values.
    /// </summary>
    public class TabelasDaGetNet : TabelasOperadoraCartao
    {
        /// <summary>
        /// Returns two brands, "CMP" and "CVC", each tagged "007"; the three-letter code is the key
        /// a caller looks up, and Descricao holds the brand name.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            return new List<BandeiraCartao>
            {
                new BandeiraCartao{Codigo="CMP", Operadora="007", Descricao="Mastercard"},
                new BandeiraCartao{Codigo="CVC", Operadora="007", Descricao="VISA"}
            };
        }

        /// <summary>
        /// Product codes differ in length: "1", "2" and "3" have one character and the rest have
        /// two, all within the two-character Produto field of the V8 operation-summary record.
        /// Descriptions keep their trailing padding, spaces for most and tab characters for code
        /// "1", so anything that compares or displays Descricao gets that padding too. Codes "00"
        /// and "CE" share the description "Cupom Eletrônico", so looking up a code by its
        /// description does not give a unique answer.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            return new List<ProdutoDoCartao>
            {
                new ProdutoDoCartao{Codigo="1", Operadora="007", Descricao="Título  \t\t\t\t\t\t\t\t\t"},
                new ProdutoDoCartao{Codigo="2", Operadora="007", Descricao="Convênio                                   "},
                new ProdutoDoCartao{Codigo="3", Operadora="007", Descricao="Crédito Digital                            "},
                new ProdutoDoCartao{Codigo="00", Operadora="007", Descricao="Cupom Eletrônico                          "},
                new ProdutoDoCartao{Codigo="CE", Operadora="007", Descricao="Cupom Eletrônico                          "},
                new ProdutoDoCartao{Codigo="CP", Operadora="007", Descricao="Cupom Papel                               "},
                new ProdutoDoCartao{Codigo="SM", Operadora="007", Descricao="Cartão Crédito MASTERCARD                 "},
                new ProdutoDoCartao{Codigo="SV", Operadora="007", Descricao="Cartão Crédito VISA                       "},
                new ProdutoDoCartao{Codigo="SR", Operadora="007", Descricao="Cartão Débito MAETRO                      "},
                new ProdutoDoCartao{Codigo="SE", Operadora="007", Descricao="Cartão Débito VISA ELECTRON               "},
                new ProdutoDoCartao{Codigo="PV", Operadora="007", Descricao="Pagamento Carnê – Débito VISA ELECTRON    "},
                new ProdutoDoCartao{Codigo="PM", Operadora="007", Descricao="Pagamento Carnê – Débito MAESTRO          "},
                new ProdutoDoCartao{Codigo="PR", Operadora="007", Descricao="Pagamento Recorrente                      "},
                new ProdutoDoCartao{Codigo="BM", Operadora="007", Descricao="BNDES – Crédito Master                    "},
                new ProdutoDoCartao{Codigo="BV", Operadora="007", Descricao="BNDES – Crédito Visa                      "},
                new ProdutoDoCartao{Codigo="ED", Operadora="007", Descricao="Cartão Débito ELO                         "},
                new ProdutoDoCartao{Codigo="EC", Operadora="007", Descricao="Cartão Crédito ELO                        "},
                new ProdutoDoCartao{Codigo="AC", Operadora="007", Descricao="Cartão Crédito AMEX                       "},
                new ProdutoDoCartao{Codigo="HC", Operadora="007", Descricao="Cartão Crédito HIPER / HIPERCARD          "}
            };
        }

        /// <summary>
        /// The three-letter capture codes fit the three-character FormaDeCaptura field of the V8
        /// operation-summary record, and every description is padded to ten characters, for example
        /// "TEF" plus seven spaces.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return new List<TipoCapturaCartao>
            {
                new TipoCapturaCartao{Codigo="TEF", Operadora="007", Descricao="TEF       "},
                new TipoCapturaCartao{Codigo="POS", Operadora="007", Descricao="POS       "},
                new TipoCapturaCartao{Codigo="MAN", Operadora="007", Descricao="Manual    "},
                new TipoCapturaCartao{Codigo="INT", Operadora="007", Descricao="Internet  "},
                new TipoCapturaCartao{Codigo="IAT", Operadora="007", Descricao="IATA)     "}
            };
        }

        /// <summary>
        /// Returns thirteen reasons, "01" to "13", whose codes match the constants declared in
        /// TipoDeAjusteGetNet. The descriptions are padded with trailing spaces to a common width.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            return new List<MotivoAjusteCartao>
            {
                new MotivoAjusteCartao{Codigo="01", Operadora="007", Descricao="Ajuste à crédito ou à débito       "},
                new MotivoAjusteCartao{Codigo="02", Operadora="007", Descricao="Aluguel de POS                     "},
                new MotivoAjusteCartao{Codigo="03", Operadora="007", Descricao="Cancelamento                       "},
                new MotivoAjusteCartao{Codigo="04", Operadora="007", Descricao="Chargeback                         "},
                new MotivoAjusteCartao{Codigo="05", Operadora="007", Descricao="Recarga Telecom                    "},
                new MotivoAjusteCartao{Codigo="06", Operadora="007", Descricao="Bilhetagem                         "},
                new MotivoAjusteCartao{Codigo="07", Operadora="007", Descricao="Consulta Serasa                    "},
                new MotivoAjusteCartao{Codigo="08", Operadora="007", Descricao="Aluguel de Verticais               "},
                new MotivoAjusteCartao{Codigo="09", Operadora="007", Descricao="Carga e Recarga Cartão Pré Pago    "},
                new MotivoAjusteCartao{Codigo="10", Operadora="007", Descricao="Manutenção de Cartão               "},
                new MotivoAjusteCartao{Codigo="11", Operadora="007", Descricao="Venda de Cartão                    "},
                new MotivoAjusteCartao{Codigo="12", Operadora="007", Descricao="Cancelamento com motivo de Estorno "},
                new MotivoAjusteCartao{Codigo="13", Operadora="007", Descricao="Recarga com cartão                 "}
            };
        }

        /// <summary>
        /// Holds exactly the same thirteen codes and descriptions as ObterMotivosDeAjuste, so for
        /// GetNet an adjustment type and an adjustment reason share a code. Editing one list
        /// without the other makes the two tables disagree, and the relation built by the next
        /// method assumes they line up.
        /// </summary>
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return new List<TipoAjusteCartao>
            {
                new TipoAjusteCartao{Codigo="01", Operadora="007", Descricao="Ajuste à crédito ou à débito       "},
                new TipoAjusteCartao{Codigo="02", Operadora="007", Descricao="Aluguel de POS                     "},
                new TipoAjusteCartao{Codigo="03", Operadora="007", Descricao="Cancelamento                       "},
                new TipoAjusteCartao{Codigo="04", Operadora="007", Descricao="Chargeback                         "},
                new TipoAjusteCartao{Codigo="05", Operadora="007", Descricao="Recarga Telecom                    "},
                new TipoAjusteCartao{Codigo="06", Operadora="007", Descricao="Bilhetagem                         "},
                new TipoAjusteCartao{Codigo="07", Operadora="007", Descricao="Consulta Serasa                    "},
                new TipoAjusteCartao{Codigo="08", Operadora="007", Descricao="Aluguel de Verticais               "},
                new TipoAjusteCartao{Codigo="09", Operadora="007", Descricao="Carga e Recarga Cartão Pré Pago    "},
                new TipoAjusteCartao{Codigo="10", Operadora="007", Descricao="Manutenção de Cartão               "},
                new TipoAjusteCartao{Codigo="11", Operadora="007", Descricao="Venda de Cartão                    "},
                new TipoAjusteCartao{Codigo="12", Operadora="007", Descricao="Cancelamento com motivo de Estorno "},
                new TipoAjusteCartao{Codigo="13", Operadora="007", Descricao="Recarga com cartão                 "}
            };
        }

        /// <summary>
        /// Pairs each reason with the type that has the identical code, one pair per code from 01
        /// to 13. A reason read as "04" (Chargeback) therefore resolves to type "04", which is also
        /// Chargeback. A code added to the reason and type lists also needs a pair here before it
        /// is linked.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return new List<TipoMotivoAjusteCartao>
            {
                new TipoMotivoAjusteCartao{ MotivoAjuste="01", Operadora="007", TipoAjuste="01"},
                new TipoMotivoAjusteCartao{ MotivoAjuste="02", Operadora="007", TipoAjuste="02"},
                new TipoMotivoAjusteCartao{ MotivoAjuste="03", Operadora="007", TipoAjuste="03"},
                new TipoMotivoAjusteCartao{ MotivoAjuste="04", Operadora="007", TipoAjuste="04"},
                new TipoMotivoAjusteCartao{ MotivoAjuste="05", Operadora="007", TipoAjuste="05"},
                new TipoMotivoAjusteCartao{ MotivoAjuste="06", Operadora="007", TipoAjuste="06"},
                new TipoMotivoAjusteCartao{ MotivoAjuste="07", Operadora="007", TipoAjuste="07"},
                new TipoMotivoAjusteCartao{ MotivoAjuste="08", Operadora="007", TipoAjuste="08"},
                new TipoMotivoAjusteCartao{ MotivoAjuste="09", Operadora="007", TipoAjuste="09"},
                new TipoMotivoAjusteCartao{ MotivoAjuste="10", Operadora="007", TipoAjuste="10"},
                new TipoMotivoAjusteCartao{ MotivoAjuste="11", Operadora="007", TipoAjuste="11"},
                new TipoMotivoAjusteCartao{ MotivoAjuste="12", Operadora="007", TipoAjuste="12"},
                new TipoMotivoAjusteCartao{ MotivoAjuste="13", Operadora="007", TipoAjuste="13"}
            };
        }

        /// <summary>
        /// Defines a single transaction type, code "00" described as "Outros"; any other code
        /// looked up in this list finds no entry.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao{ Codigo="00", Operadora="007", Descricao="Outros"},
            };
        }

        /// <summary>
        /// Returns eight two-letter credit statuses whose codes equal the constants in
        /// TipoDeTransacaoGetNet and fit the two-character StatusPagamento field of the V8
        /// operation-summary record. "AC" and "PR" also appear as product codes, so a code only has
        /// meaning together with the list it is looked up in.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao{ Codigo="PF", Operadora="007", Descricao="Agendado"},
                new StatusDoCreditoCartao{ Codigo="LQ", Operadora="007", Descricao="BaixaPorLiquidacao"},
                new StatusDoCreditoCartao{ Codigo="PG", Operadora="007", Descricao="Liquidado"},
                new StatusDoCreditoCartao{ Codigo="AC", Operadora="007", Descricao="Antecipado"},
                new StatusDoCreditoCartao{ Codigo="RA", Operadora="007", Descricao="Rejeição Antecipação"},
                new StatusDoCreditoCartao{ Codigo="PR", Operadora="007", Descricao="Pagamento Antecipação Rejeitada"},
                new StatusDoCreditoCartao{ Codigo="PD", Operadora="007", Descricao="Pagamento Pendente"},
                new StatusDoCreditoCartao{ Codigo="CI", Operadora="007", Descricao="Cobrança Interna"}
            };
        }

        /// <summary>
        /// Holds a single pair, "007" to "GetNet"; "007" is the Operadora value on every entry in
        /// the lists above, so this dictionary names the operator those entries belong to.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            return new Dictionary<string, string> {
                { "007","GetNet" }
            };
        }
        
    }
}
