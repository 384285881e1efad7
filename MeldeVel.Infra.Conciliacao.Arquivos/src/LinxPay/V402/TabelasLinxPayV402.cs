/*
 * Supplies the fixed code tables for the LinxPay V402 layout by overriding each lookup of
 * TabelasOperadoraCartao with a list built inline. Every entry carries Operadora "013". Every call
 * builds a new collection, so a caller that changes the returned list or its items affects no
 * other caller. Codes are strings whose width depends on the table: three digits for brands and
 * products, one for capture, adjustment and credit status, and two for transaction type. Lookups
 * should match on Codigo, because Descricao values differ in trailing spaces and accents.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V402
{
	public class TabelasLinxPayV402 : TabelasOperadoraCartao
		{
        /// <summary>
        /// Brand codes are not in numeric order: "002" Visa and "001" Master come after "038".
        /// Descriptions before "080" are padded to twelve characters and later ones mostly to
        /// eleven, with MercadoPago unpadded, so trim them before comparing or displaying.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            return new List<BandeiraCartao>
            {
                new BandeiraCartao { Codigo = "022", Operadora = "013", Descricao = "Elo         " },
                new BandeiraCartao { Codigo = "024", Operadora = "013", Descricao = "Amex        " },
                new BandeiraCartao { Codigo = "033", Operadora = "013", Descricao = "Hipercard   " },
                new BandeiraCartao { Codigo = "034", Operadora = "013", Descricao = "Banescard   " },
                new BandeiraCartao { Codigo = "035", Operadora = "013", Descricao = "Cabal       " },
                new BandeiraCartao { Codigo = "036", Operadora = "013", Descricao = "Calcard     " },
                new BandeiraCartao { Codigo = "037", Operadora = "013", Descricao = "Tricard     " },
                new BandeiraCartao { Codigo = "038", Operadora = "013", Descricao = "Banese      " },
                new BandeiraCartao { Codigo = "002", Operadora = "013", Descricao = "Visa        " },
                new BandeiraCartao { Codigo = "001", Operadora = "013", Descricao = "Master      " },
                new BandeiraCartao { Codigo = "039", Operadora = "013", Descricao = "Cred-System " },
                new BandeiraCartao { Codigo = "040", Operadora = "013", Descricao = "Sorocred    " },
                new BandeiraCartao { Codigo = "041", Operadora = "013", Descricao = "JCB         " },
                new BandeiraCartao { Codigo = "042", Operadora = "013", Descricao = "Credz       " },
                new BandeiraCartao { Codigo = "043", Operadora = "013", Descricao = "Verdecard   " },
                new BandeiraCartao { Codigo = "044", Operadora = "013", Descricao = "Ourocard    " },
                new BandeiraCartao { Codigo = "045", Operadora = "013", Descricao = "Dinners     " },
                new BandeiraCartao { Codigo = "080", Operadora = "013", Descricao = "MercadoPago" },
                new BandeiraCartao { Codigo = "081", Operadora = "013", Descricao = "AmeDigital " },
                new BandeiraCartao { Codigo = "082", Operadora = "013", Descricao = "ContaLinx  " },
                new BandeiraCartao { Codigo = "083", Operadora = "013", Descricao = "PicPay     " },
                new BandeiraCartao { Codigo = "084", Operadora = "013", Descricao = "BanQI      " },
                new BandeiraCartao { Codigo = "085", Operadora = "013", Descricao = "Ifood      " },
                new BandeiraCartao { Codigo = "086", Operadora = "013", Descricao = "Ipiranga   " },
                new BandeiraCartao { Codigo = "087", Operadora = "013", Descricao = "Magalu     " },
                new BandeiraCartao { Codigo = "088", Operadora = "013", Descricao = "Merci      " },
                new BandeiraCartao { Codigo = "089", Operadora = "013", Descricao = "PagBank    " },
                new BandeiraCartao { Codigo = "090", Operadora = "013", Descricao = "Rappi      " },
                new BandeiraCartao { Codigo = "091", Operadora = "013", Descricao = "SafraPay   " },
                new BandeiraCartao { Codigo = "092", Operadora = "013", Descricao = "Boleto     " },
                new BandeiraCartao { Codigo = "093", Operadora = "013", Descricao = "PIX        " }
             };
        }
        /// <summary>
        /// Product codes "092" Boleto and "093" PIX reuse the numbers of the matching brand codes,
        /// while "099" QRCode has no brand entry. Codes "029" and "030" name only credit and debit,
        /// with no brand.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            return new List<ProdutoDoCartao>
            {
                new ProdutoDoCartao { Codigo = "001", Operadora = "013", Descricao = "Visa Crédito      " },
                new ProdutoDoCartao { Codigo = "002", Operadora = "013", Descricao = "Visa Debito       " },
                new ProdutoDoCartao { Codigo = "003", Operadora = "013", Descricao = "Master Credito    " },
                new ProdutoDoCartao { Codigo = "004", Operadora = "013", Descricao = "Master Débito     " },
                new ProdutoDoCartao { Codigo = "022", Operadora = "013", Descricao = "Elo Crédito       " },
                new ProdutoDoCartao { Codigo = "023", Operadora = "013", Descricao = "Elo Débito        " },
                new ProdutoDoCartao { Codigo = "024", Operadora = "013", Descricao = "Amex Crédito      " },
                new ProdutoDoCartao { Codigo = "028", Operadora = "013", Descricao = "Hipercard Crédito " },
                new ProdutoDoCartao { Codigo = "029", Operadora = "013", Descricao = "Crédito " },
                new ProdutoDoCartao { Codigo = "030", Operadora = "013", Descricao = "Débito "},
                new ProdutoDoCartao { Codigo = "092", Operadora = "013", Descricao = "Boleto"},
                new ProdutoDoCartao { Codigo = "093", Operadora = "013", Descricao = "PIX"},
                new ProdutoDoCartao { Codigo = "099", Operadora = "013", Descricao = "QRCode"}
            };
        }

        /// <summary>
        /// Capture codes are single digits from "1" to "9" with "7" absent, so a "7" read from a
        /// file finds no match here.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return new List<TipoCapturaCartao>
            {
                new TipoCapturaCartao { Codigo = "1", Operadora = "013", Descricao = "Manual" },
                new TipoCapturaCartao { Codigo = "2", Operadora = "013", Descricao = "POS" },
                new TipoCapturaCartao { Codigo = "3", Operadora = "013", Descricao = "Pdv" },
                new TipoCapturaCartao { Codigo = "4", Operadora = "013", Descricao = "Trn Off" },
                new TipoCapturaCartao { Codigo = "5", Operadora = "013", Descricao = "Internet" },
                new TipoCapturaCartao { Codigo = "6", Operadora = "013", Descricao = "URA" },
                new TipoCapturaCartao { Codigo = "8", Operadora = "013", Descricao = "Indefinido" },
                new TipoCapturaCartao { Codigo = "9", Operadora = "013", Descricao = "Outros" }
            };
        }

        /// <summary>
        /// Adjustment reasons use codes "1" for credit and "2" for debit, the same values as
        /// TipoDeAjusteLinxPayV402 and the adjustment types below.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            return new List<MotivoAjusteCartao>
            {
                new MotivoAjusteCartao { Codigo = "1", Operadora = "013", Descricao = "Crédito" },
                new MotivoAjusteCartao { Codigo = "2", Operadora = "013", Descricao = "Débito" }
            };
        }

        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return new List<TipoAjusteCartao>
            {
                new TipoAjusteCartao { Codigo = "1", Operadora = "013", Descricao = "Crédito" },
                new TipoAjusteCartao { Codigo = "2", Operadora = "013", Descricao = "Débito" }
            };
        }
        /// <summary>
        /// Pairs each reason with the type of the same code, so reason "1" maps to type "1"
        /// (credit) and reason "2" to type "2" (debit).
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return new List<TipoMotivoAjusteCartao>
            {
                new TipoMotivoAjusteCartao { MotivoAjuste = "1", Operadora = "013", TipoAjuste = "1" },
                new TipoMotivoAjusteCartao { MotivoAjuste = "2", Operadora = "013", TipoAjuste = "2" }
            };
        }
        /// <summary>
        /// Transaction types use two-character codes from "00" to "04", so a value read as "0" will
        /// not match "00".
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao { Codigo = "00", Operadora = "013", Descricao = "Normal" },
                new TipoTransacaoCartao { Codigo = "01", Operadora = "013", Descricao = "DCC (Conversor de Moedas)" },
                new TipoTransacaoCartao { Codigo = "02", Operadora = "013", Descricao = "Plus Price" },
                new TipoTransacaoCartao { Codigo = "03", Operadora = "013", Descricao = "Taxa+tarifa" },
                new TipoTransacaoCartao { Codigo = "04", Operadora = "013", Descricao = "Ecommerce" }
            };
        }
        /// <summary>
        /// Credit status codes "0", "1" and "2" are the same strings as the forecast, settlement
        /// and early-settlement constants in TipoDeLancamentoLinxPayV402.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao { Codigo = "0", Operadora = "013", Descricao = "Previsão" },
                new StatusDoCreditoCartao { Codigo = "1", Operadora = "013", Descricao = "Liquidação" },
                new StatusDoCreditoCartao { Codigo = "2", Operadora = "013", Descricao = "Liquidação antecipada" }
            };
        }
        /// <summary>
        /// Holds a single operator, keyed by the same "013" used as Operadora in every table above.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            return new Dictionary<string, string>
            {
                { "013", "Linx Pay" }
            };
        }
    }
}
