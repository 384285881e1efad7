/*
 * Supplies the fixed PagSeguro code tables for layout V200C: card brand, product, capture type,
 * adjustment reasons and types, the link from reason to type, transaction types, credit statuses
 * and the operator entry. Every entry carries operator code "010", which is the one key
 * ObterOperadoras maps to "PagSeguro", so rows from any list can be joined to the operator by that
 * code. Each method builds a new list or dictionary on every call, so a caller that changes a
 * result does not affect later calls.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V200C
{
    public class TabelasDaPagSeguroV200C : TabelasOperadoraCartao
    {
        /// <summary>
        /// Holds a single brand, code "0", described as not applicable, so every brand lookup for
        /// this operator resolves to that one row.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            return new List<BandeiraCartao>
            {
                new BandeiraCartao{Codigo = "0", Operadora = "010", Descricao = "Não se aplica"},
            };
        }

        /// <summary>
        /// Codes are two-digit strings and not contiguous: "05" and "06" have no entry, so a lookup
        /// for them finds nothing. Descriptions are right-padded with spaces to the width of the
        /// longest one, so comparing them to unpadded text fails unless they are trimmed.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            return new List<ProdutoDoCartao>
            {
                new ProdutoDoCartao{Codigo = "01", Operadora = "010", Descricao = "Débito Online             "},
                new ProdutoDoCartao{Codigo = "02", Operadora = "010", Descricao = "Boleto                    "},
                new ProdutoDoCartao{Codigo = "03", Operadora = "010", Descricao = "Cartão de Crédito         "},
                new ProdutoDoCartao{Codigo = "04", Operadora = "010", Descricao = "Saldo                     "},
                new ProdutoDoCartao{Codigo = "07", Operadora = "010", Descricao = "Depósito em Conta         "},
                new ProdutoDoCartao{Codigo = "08", Operadora = "010", Descricao = "Cartão de Débito          "},
                new ProdutoDoCartao{Codigo = "09", Operadora = "010", Descricao = "Débito Automático em Conta"},
            };
        }

        /// <summary>
        /// Four capture types keyed "01" to "04"; descriptions are padded to the width of "Não
        /// presencial", so trim them before comparing or displaying.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return new List<TipoCapturaCartao>
            {
                new TipoCapturaCartao{Codigo = "01", Operadora = "010", Descricao = "Chip          "},
                new TipoCapturaCartao{Codigo = "02", Operadora = "010", Descricao = "Tarja         "},
                new TipoCapturaCartao{Codigo = "03", Operadora = "010", Descricao = "Não presencial"},
                new TipoCapturaCartao{Codigo = "04", Operadora = "010", Descricao = "TEF           "},
            };
        }

        /// <summary>
        /// Reasons "01" to "08", including the opening and closing balance entries "07" and "08".
        /// Each code also appears in ObterRelacaoDeMotivoDeAjusteETipoDeAjuste, which gives its
        /// credit or debit direction.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            return new List<MotivoAjusteCartao>
            {
                new MotivoAjusteCartao{Codigo = "01", Operadora = "010", Descricao = "Venda ou Pagamento "},
                new MotivoAjusteCartao{Codigo = "02", Operadora = "010", Descricao = "Ajuste a Crédito   "},
                new MotivoAjusteCartao{Codigo = "03", Operadora = "010", Descricao = "Ajuste a Débito    "},
                new MotivoAjusteCartao{Codigo = "04", Operadora = "010", Descricao = "Saque              "},
                new MotivoAjusteCartao{Codigo = "05", Operadora = "010", Descricao = "Chargeback         "},
                new MotivoAjusteCartao{Codigo = "06", Operadora = "010", Descricao = "Cancelamento       "},
                new MotivoAjusteCartao{Codigo = "07", Operadora = "010", Descricao = "Saldo Inicial      "},
                new MotivoAjusteCartao{Codigo = "08", Operadora = "010", Descricao = "Saldo Final        "}
            };
        }

        /// <summary>
        /// Single-character codes, "1" for credit and "2" for debit, which are the TipoAjuste
        /// values used by the reason-to-type relation.
        /// </summary>
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return new List<TipoAjusteCartao>
            {
                new TipoAjusteCartao{Codigo = "1", Operadora = "010", Descricao = "Crédito"},
                new TipoAjusteCartao{Codigo = "2", Operadora = "010", Descricao = "Débito"}
            };
        }

        /// <summary>
        /// Links each reason code to a type code from ObterTipoDeAjuste. For example, reason "05"
        /// (Chargeback) maps to "2", a debit, while reason "07" (opening balance) maps to "1", a
        /// credit. Adding a reason to ObterMotivosDeAjuste needs a matching row here.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return new List<TipoMotivoAjusteCartao>
            {
                new TipoMotivoAjusteCartao{MotivoAjuste = "01", Operadora = "010", TipoAjuste = "1"},
                new TipoMotivoAjusteCartao{MotivoAjuste = "02", Operadora = "010", TipoAjuste = "1"},
                new TipoMotivoAjusteCartao{MotivoAjuste = "03", Operadora = "010", TipoAjuste = "2"},
                new TipoMotivoAjusteCartao{MotivoAjuste = "04", Operadora = "010", TipoAjuste = "2"},
                new TipoMotivoAjusteCartao{MotivoAjuste = "05", Operadora = "010", TipoAjuste = "2"},
                new TipoMotivoAjusteCartao{MotivoAjuste = "06", Operadora = "010", TipoAjuste = "2"},
                new TipoMotivoAjusteCartao{MotivoAjuste = "07", Operadora = "010", TipoAjuste = "1"},
                new TipoMotivoAjusteCartao{MotivoAjuste = "08", Operadora = "010", TipoAjuste = "1"}
            };
        }

        /// <summary>
        /// Codes jump from "07" to "10", so "08" and "09" have no description; all descriptions are
        /// space-padded to one width.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao{Codigo = "01", Operadora = "010", Descricao = "Pagamento             "},
                new TipoTransacaoCartao{Codigo = "02", Operadora = "010", Descricao = "Transferência         "},
                new TipoTransacaoCartao{Codigo = "03", Operadora = "010", Descricao = "Adição de Fundos      "},
                new TipoTransacaoCartao{Codigo = "04", Operadora = "010", Descricao = "Saque                 "},
                new TipoTransacaoCartao{Codigo = "05", Operadora = "010", Descricao = "Cobrança              "},
                new TipoTransacaoCartao{Codigo = "06", Operadora = "010", Descricao = "Doação                "},
                new TipoTransacaoCartao{Codigo = "07", Operadora = "010", Descricao = "Bônus                 "},
                new TipoTransacaoCartao{Codigo = "10", Operadora = "010", Descricao = "Doação Política       "},
                new TipoTransacaoCartao{Codigo = "11", Operadora = "010", Descricao = "Assinatura            "},
                new TipoTransacaoCartao{Codigo = "12", Operadora = "010", Descricao = "Campanhas Bonificadas "},
                new TipoTransacaoCartao{Codigo = "13", Operadora = "010", Descricao = "Pagamento secundário  "}
            };
        }

        /// <summary>
        /// Four credit statuses, from scheduled through available by anticipation, each padded to
        /// the same width.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao{Codigo = "01", Operadora = "010", Descricao = "Agendado                   "},
                new StatusDoCreditoCartao{Codigo = "02", Operadora = "010", Descricao = "Pago                       "},
                new StatusDoCreditoCartao{Codigo = "03", Operadora = "010", Descricao = "Disponível                 "},
                new StatusDoCreditoCartao{Codigo = "04", Operadora = "010", Descricao = "Disponível por Antecipação "},
            };
        }

        /// <summary>
        /// Maps code "010" to the operator name; it is the only key, and it matches the Operadora
        /// field on every row above.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            return new Dictionary<string, string>
            {
                { "010", "PagSeguro" }
            };
        }
    }
}
