/*
 * Supplies the fixed lookup tables that turn LinxPay V4.0 extract codes into descriptions: card
 * brands, products, capture types, adjustment reasons and types with their pairing, transaction
 * types and credit status. Each method builds and returns a new list or dictionary on every call,
 * so a caller can change what it gets without affecting later calls. Every entry carries operator
 * code "013", which is the single key returned by ObterOperadoras and ties all rows to that one
 * operator.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V40
{
    /// <summary>
    /// Overrides the operator-table methods of TabelasOperadoraCartao with hard-coded rows and no
    /// file or database read, so supporting a new code means adding a row here.
    /// </summary>
    public class TabelasLinxPayV40 : TabelasOperadoraCartao
    {
        /// <summary>
        /// Brand codes are three-digit, zero-padded strings such as "001" or "092". They have the
        /// same width as the three-character Bandeira field of the V4.02 adjustment record, so a
        /// lookup has to keep the leading zeros.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            // Descriptions keep trailing spaces after the name, so an exact comparison with
            // unpadded text such as "Visa" does not match the stored value.
            return new List<BandeiraCartao>
            {
                new BandeiraCartao {Codigo = "001", Operadora = "013", Descricao = "Master     "},
                new BandeiraCartao {Codigo = "002", Operadora = "013", Descricao = "Visa       "},
                new BandeiraCartao {Codigo = "022", Operadora = "013", Descricao = "Elo        "},
                new BandeiraCartao {Codigo = "024", Operadora = "013", Descricao = "Amex       "},
                new BandeiraCartao {Codigo = "033", Operadora = "013", Descricao = "Hipercard  "},
                new BandeiraCartao {Codigo = "080", Operadora = "013", Descricao = "MercadoPago"},
                new BandeiraCartao {Codigo = "081", Operadora = "013", Descricao = "AmeDigital "},
                new BandeiraCartao {Codigo = "082", Operadora = "013", Descricao = "ContaLinx  "},
                new BandeiraCartao {Codigo = "083", Operadora = "013", Descricao = "PicPay     "},
                new BandeiraCartao {Codigo = "084", Operadora = "013", Descricao = "BanQI      "},
                new BandeiraCartao {Codigo = "085", Operadora = "013", Descricao = "Ifood      "},
                new BandeiraCartao {Codigo = "086", Operadora = "013", Descricao = "Ipiranga   "},
                new BandeiraCartao {Codigo = "087", Operadora = "013", Descricao = "Magalu     "},
                new BandeiraCartao {Codigo = "088", Operadora = "013", Descricao = "Merci      "},
                new BandeiraCartao {Codigo = "089", Operadora = "013", Descricao = "PagBank    "},
                new BandeiraCartao {Codigo = "090", Operadora = "013", Descricao = "Rappi      "},
                new BandeiraCartao {Codigo = "091", Operadora = "013", Descricao = "SafraPay   "},
                new BandeiraCartao {Codigo = "092", Operadora = "013", Descricao = "Boleto     "}
            };
        }

        /// <summary>
        /// Product codes are a separate code space from brand codes: "001" here is Visa credit,
        /// while "001" among brands is Master. A code is therefore only meaningful together with
        /// the table it came from. The codes also jump, for example from 004 to 022, and a code
        /// that is not listed has no description.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            return new List<ProdutoDoCartao>
            {
                new ProdutoDoCartao {Codigo = "001", Operadora = "013", Descricao = "Visa Crédito      "},
                new ProdutoDoCartao {Codigo = "002", Operadora = "013", Descricao = "Visa Debito       "},
                new ProdutoDoCartao {Codigo = "003", Operadora = "013", Descricao = "Master Credito    "},
                new ProdutoDoCartao {Codigo = "004", Operadora = "013", Descricao = "Master Débito     "},
                new ProdutoDoCartao {Codigo = "022", Operadora = "013", Descricao = "Elo Crédito       "},
                new ProdutoDoCartao {Codigo = "023", Operadora = "013", Descricao = "Elo Débito        "},
                new ProdutoDoCartao {Codigo = "024", Operadora = "013", Descricao = "Amex Crédito      "},
                new ProdutoDoCartao {Codigo = "028", Operadora = "013", Descricao = "Hipercard Crédito "},
                new ProdutoDoCartao {Codigo = "092", Operadora = "013", Descricao = "Boleto"},
                new ProdutoDoCartao {Codigo = "099", Operadora = "013", Descricao = "QRCode"}
            };
        }

        /// <summary>
        /// Capture codes are single characters, matching the one-character MeioDeCaptura field of
        /// the adjustment and cancellation records. Code "7" is absent, so a record carrying it
        /// finds no entry.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return new List<TipoCapturaCartao>
            {
                new TipoCapturaCartao {Codigo = "1", Operadora = "013", Descricao = "Manual"},
                new TipoCapturaCartao {Codigo = "2", Operadora = "013", Descricao = "POS"},
                new TipoCapturaCartao {Codigo = "3", Operadora = "013", Descricao = "Pdv"},
                new TipoCapturaCartao {Codigo = "4", Operadora = "013", Descricao = "Trn Off" },
                new TipoCapturaCartao {Codigo = "5", Operadora = "013", Descricao = "Internet"},
                new TipoCapturaCartao {Codigo = "6", Operadora = "013", Descricao = "URA"},
                new TipoCapturaCartao {Codigo = "8", Operadora = "013", Descricao = "Indefinido"},
                new TipoCapturaCartao {Codigo = "9", Operadora = "013", Descricao = "Outros"}
            };
        }

        /// <summary>
        /// Reasons reuse the same "1"/"2" codes and descriptions as ObterTipoDeAjuste. The two
        /// tables are distinct types that are linked only through
        /// ObterRelacaoDeMotivoDeAjusteETipoDeAjuste.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            return new List<MotivoAjusteCartao>
            {
                new MotivoAjusteCartao {Codigo = "1", Operadora = "013", Descricao = "Crédito"},
                new MotivoAjusteCartao {Codigo = "2", Operadora = "013", Descricao = "Débito"}
            };
        }

        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return new List<TipoAjusteCartao>
            {
                new TipoAjusteCartao {Codigo = "1", Operadora = "013", Descricao = "Crédito"},
                new TipoAjusteCartao {Codigo = "2", Operadora = "013", Descricao = "Débito"}
            };
        }

        /// <summary>
        /// Pairs each adjustment reason with a type one to one: reason "1" goes with type "1"
        /// (credit) and reason "2" with type "2" (debit). A reason added to ObterMotivosDeAjuste
        /// has no pairing until a row is added here as well.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return new List<TipoMotivoAjusteCartao>
            {
                new TipoMotivoAjusteCartao {MotivoAjuste = "1", Operadora = "013", TipoAjuste = "1"},
                new TipoMotivoAjusteCartao {MotivoAjuste = "2", Operadora = "013", TipoAjuste = "2"}
            };
        }

        /// <summary>
        /// Transaction-type codes are two characters, "00" to "04", so a single-digit "0" does not
        /// match "00".
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao {Codigo = "00", Operadora = "013", Descricao = "Normal"},
                new TipoTransacaoCartao {Codigo = "01", Operadora = "013", Descricao = "DCC (Conversor de Moedas)"},
                new TipoTransacaoCartao {Codigo = "02", Operadora = "013", Descricao = "Plus Price"},
                new TipoTransacaoCartao {Codigo = "03", Operadora = "013", Descricao = "Taxa+tarifa"},
                new TipoTransacaoCartao {Codigo = "04", Operadora = "013", Descricao = "Ecommerce"}
            };
        }

        /// <summary>
        /// Status codes "0", "1" and "2" are the same values as the forecast, settlement and
        /// early-settlement constants in TipoDeLancamentoLinxPayV40.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao {Codigo = "0", Operadora = "013", Descricao = "Previsão"},
                new StatusDoCreditoCartao {Codigo = "1", Operadora = "013", Descricao = "Liquidação"},
                new StatusDoCreditoCartao {Codigo = "2", Operadora = "013", Descricao = "Liquidação antecipada"}
            };
        }

        /// <summary>
        /// Returns a one-entry map from operator code to name; "013" is the Operadora value used by
        /// every row in the tables above.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            return new Dictionary<string, string>
            {
                ["013"] = "Linx Pay"
            };
        }
    }
}
