/*
 * Describes the PagSeguro V2.01 file trailer for FileHelpers and supplies the fixed lookup tables
 * for that layout version. FileHelpers parses the trailer record by field order and width.
 * TabelasDaPagSeguroV201 overrides each TabelasOperadoraCartao table method with a literal list
 * whose entries carry operator code "010". LayoutPagSeguroV201Antecipacao creates one instance and
 * passes its own lookup calls to it. Every call builds a new list or dictionary, so a caller that
 * edits the result does not change what the next caller receives.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201
{
    /// <summary>
    /// FileHelpers maps fields in declaration order at the widths given, and the three widths add
    /// up to 530 characters. AllowVariableLength lets FileHelpers read lines that are shorter or
    /// longer than that.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class PagSeguro9TrailerV201
    {
        /// <summary>
        /// The value that matches PagSeguroTipoDeRegistro.TipoDeRegistroTrailerDoArquivo is "9".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// The count is kept as text. When the record is written, right alignment with '0' pads the
        /// value on the left, so a count of 42 becomes "00000000042".
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistros;

        /// <summary>
        /// Reserved area that brings the trailer to 530 characters; its content is kept as a string
        /// and never interpreted.
        /// </summary>
        [FieldFixedLength(518)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaPagSeguro;
    }
    /// <summary>
    /// Every entry in these tables carries Operadora "010", which is the key that ObterOperadoras
    /// maps to "PagSeguro".
    /// </summary>
    public class TabelasDaPagSeguroV201 : TabelasOperadoraCartao
    {
        /// <summary>
        /// Returns a single placeholder brand, code "0", described as not applicable.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            return new List<BandeiraCartao>()
            {
                new BandeiraCartao { Codigo = "0", Operadora = "010", Descricao = "Não se aplica" }
            };
        }
        /// <summary>
        /// Codes 05 and 06 are not present. Each description is padded with trailing spaces to 26
        /// characters, the length of "Débito Automático em Conta", so an exact comparison on
        /// Descricao sees those spaces.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            return new List<ProdutoDoCartao>()
            {
                new ProdutoDoCartao { Codigo = "01", Operadora = "010", Descricao = "Débito Online             " },
                new ProdutoDoCartao { Codigo = "02", Operadora = "010", Descricao = "Boleto                    " },
                new ProdutoDoCartao { Codigo = "03", Operadora = "010", Descricao = "Cartão de Crédito         " },
                new ProdutoDoCartao { Codigo = "04", Operadora = "010", Descricao = "Saldo                     " },
                new ProdutoDoCartao { Codigo = "07", Operadora = "010", Descricao = "Depósito em Conta         " },
                new ProdutoDoCartao { Codigo = "08", Operadora = "010", Descricao = "Cartão de Débito          " },
                new ProdutoDoCartao { Codigo = "09", Operadora = "010", Descricao = "Débito Automático em Conta" }
            };
        }

        /// <summary>
        /// Descriptions are padded with trailing spaces to 14 characters, the length of "Não
        /// presencial".
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return new List<TipoCapturaCartao>
            {
                new TipoCapturaCartao { Codigo="01", Operadora= "010", Descricao="Chip          " },
                new TipoCapturaCartao { Codigo="02", Operadora= "010", Descricao="Tarja         " },
                new TipoCapturaCartao { Codigo="03", Operadora= "010", Descricao="Não presencial" },
                new TipoCapturaCartao { Codigo="04", Operadora= "010", Descricao="TEF           " },
            };
        }

        /// <summary>
        /// Codes 01 to 08 match the first eight TipoDeEventoPagSeguro constants; event codes 09 and
        /// above have no motive here. Descriptions are padded to 19 characters.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            return new List<MotivoAjusteCartao>
            {
                new MotivoAjusteCartao { Codigo = "01", Operadora = "010", Descricao = "Venda ou Pagamento " },
                new MotivoAjusteCartao { Codigo = "02", Operadora = "010", Descricao = "Ajuste a Crédito   " },
                new MotivoAjusteCartao { Codigo = "03", Operadora = "010", Descricao = "Ajuste a Débito    " },
                new MotivoAjusteCartao { Codigo = "04", Operadora = "010", Descricao = "Saque              " },
                new MotivoAjusteCartao { Codigo = "05", Operadora = "010", Descricao = "Chargeback         " },
                new MotivoAjusteCartao { Codigo = "06", Operadora = "010", Descricao = "Cancelamento       " },
                new MotivoAjusteCartao { Codigo = "07", Operadora = "010", Descricao = "Saldo Inicial      " },
                new MotivoAjusteCartao { Codigo = "08", Operadora = "010", Descricao = "Saldo Final        " },
            };
        }

        /// <summary>
        /// Code "1" means credit and code "2" means debit;
        /// ObterRelacaoDeMotivoDeAjusteETipoDeAjuste links each motive to one of these codes.
        /// </summary>
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            var tiposdeajuste = new List<TipoAjusteCartao>
            {
                new TipoAjusteCartao { Codigo = "1", Operadora= "010", Descricao="Crédito" },
                new TipoAjusteCartao { Codigo = "2", Operadora= "010", Descricao="Débito" },
            };
            return tiposdeajuste;
        }

        /// <summary>
        /// Gives each motive from ObterMotivosDeAjuste one adjustment type. Motives 01, 02, 07 and
        /// 08 map to "1" (credit), and motives 03 to 06 map to "2" (debit). For example, a
        /// chargeback, motive "05", is classed as a debit.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            var lst = new List<TipoMotivoAjusteCartao>
            {
                new TipoMotivoAjusteCartao(){MotivoAjuste="01", TipoAjuste="1", Operadora = "010"},
                new TipoMotivoAjusteCartao(){MotivoAjuste="02", TipoAjuste="1", Operadora = "010"},
                new TipoMotivoAjusteCartao(){MotivoAjuste="03", TipoAjuste="2", Operadora = "010"},
                new TipoMotivoAjusteCartao(){MotivoAjuste="04", TipoAjuste="2", Operadora = "010"},
                new TipoMotivoAjusteCartao(){MotivoAjuste="05", TipoAjuste="2", Operadora = "010"},
                new TipoMotivoAjusteCartao(){MotivoAjuste="06", TipoAjuste="2", Operadora = "010"},
                new TipoMotivoAjusteCartao(){MotivoAjuste="07", TipoAjuste="1", Operadora = "010"},
                new TipoMotivoAjusteCartao(){MotivoAjuste="08", TipoAjuste="1", Operadora = "010"},
            };

            return lst;
        }

        /// <summary>
        /// Fifteen transaction types, codes 01 to 15, with descriptions padded to 22 characters.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao{ Codigo="01", Operadora= "010", Descricao="Pagamento             " },
                new TipoTransacaoCartao{ Codigo="02", Operadora= "010", Descricao="Transferência         " },
                new TipoTransacaoCartao{ Codigo="03", Operadora= "010", Descricao="Adição de Fundos      " },
                new TipoTransacaoCartao{ Codigo="04", Operadora= "010", Descricao="Saque                 " },
                new TipoTransacaoCartao{ Codigo="05", Operadora= "010", Descricao="Cobrança              " },
                new TipoTransacaoCartao{ Codigo="06", Operadora= "010", Descricao="Doação                " },
                new TipoTransacaoCartao{ Codigo="07", Operadora= "010", Descricao="Bônus                 " },
                new TipoTransacaoCartao{ Codigo="08", Operadora= "010", Descricao="Repasse de Bônus      " },
                new TipoTransacaoCartao{ Codigo="09", Operadora= "010", Descricao="Operacional           " },
                new TipoTransacaoCartao{ Codigo="10", Operadora= "010", Descricao="Doação Política       " },
                new TipoTransacaoCartao{ Codigo="11", Operadora= "010", Descricao="Assinatura            " },
                new TipoTransacaoCartao{ Codigo="12", Operadora= "010", Descricao="Campanhas Bonificadas " },
                new TipoTransacaoCartao{ Codigo="13", Operadora= "010", Descricao="Pagamento secundário  " },
                new TipoTransacaoCartao{ Codigo="14", Operadora= "010", Descricao="Validadora            " },
                new TipoTransacaoCartao{ Codigo="15", Operadora= "010", Descricao="Wallet                " },
            };

        }
        /// <summary>
        /// Four credit states, codes 01 to 04, with descriptions padded to 27 characters.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            var statusDoCredito = new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao{ Codigo="01", Operadora= "010", Descricao="Agendado                   " },
                new StatusDoCreditoCartao{ Codigo="02", Operadora= "010", Descricao="Pago                       " },
                new StatusDoCreditoCartao{ Codigo="03", Operadora= "010", Descricao="Disponível                 " },
                new StatusDoCreditoCartao{ Codigo="04", Operadora= "010", Descricao="Disponível por Antecipação " },
            };

            return statusDoCredito;
        }

        /// <summary>
        /// Maps operator code "010" to its display name; this is the only entry.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            return new Dictionary<string, string>
            {
                {"010", "PagSeguro" }
            };
        }
    }
}
