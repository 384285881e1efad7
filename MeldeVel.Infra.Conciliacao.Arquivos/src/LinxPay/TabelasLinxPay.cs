/*
 * Supplies the fixed lookup tables for operator code "013", which ObterOperadoras names as Linx
 * Pay: card brands, products, capture types, adjustment reasons and types, their pairing,
 * transaction types and credit statuses. Each override builds and returns a new list on every
 * call, so a caller that edits one result does not change what later calls return. Every entry
 * carries Operadora "013", the only key in ObterOperadoras.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay
{
    public class TabelasLinxPay : TabelasOperadoraCartao
    {
        /// <summary>
        /// Brand codes are a separate code space from product codes: "001" is Master here but Visa
        /// Crédito in ObterProdutos. Descriptions are right-padded with spaces to eleven
        /// characters, so a comparison against Descricao sees the trailing blanks unless it trims.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            return new()
            {
                new() { Codigo = "001", Operadora = "013", Descricao = "Master     " },
                new() { Codigo = "002", Operadora = "013", Descricao = "Visa       " },
                new() { Codigo = "022", Operadora = "013", Descricao = "Elo        " },
                new() { Codigo = "024", Operadora = "013", Descricao = "Amex       " },
                new() { Codigo = "033", Operadora = "013", Descricao = "Hipercard  " },
                new() { Codigo = "801", Operadora = "013", Descricao = "MercadoPago" },
                new() { Codigo = "811", Operadora = "013", Descricao = "AmeDigital " },
                new() { Codigo = "821", Operadora = "013", Descricao = "ContaLinx  " },
                new() { Codigo = "831", Operadora = "013", Descricao = "PicPay     " },
                new() { Codigo = "841", Operadora = "013", Descricao = "BanQI      " },
                new() { Codigo = "851", Operadora = "013", Descricao = "Ifood      " },
                new() { Codigo = "861", Operadora = "013", Descricao = "Ipiranga   " },
                new() { Codigo = "871", Operadora = "013", Descricao = "Magalu     " },
                new() { Codigo = "881", Operadora = "013", Descricao = "Merci      " },
                new() { Codigo = "891", Operadora = "013", Descricao = "PagBank    " },
                new() { Codigo = "901", Operadora = "013", Descricao = "Rappi      " },
                new() { Codigo = "911", Operadora = "013", Descricao = "SafraPay   " }
            };
        }

        /// <summary>
        /// Product descriptions are padded to eighteen characters, except the "099" QRCode entry,
        /// which has no padding.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            return new()
            {
                new() { Codigo = "001", Operadora = "013", Descricao = "Visa Crédito      " },
                new() { Codigo = "002", Operadora = "013", Descricao = "Visa Debito       " },
                new() { Codigo = "003", Operadora = "013", Descricao = "Master Credito    " },
                new() { Codigo = "004", Operadora = "013", Descricao = "Master Débito     " },
                new() { Codigo = "022", Operadora = "013", Descricao = "Elo Crédito       " },
                new() { Codigo = "023", Operadora = "013", Descricao = "Elo Débito        " },
                new() { Codigo = "024", Operadora = "013", Descricao = "Amex Crédito      " },
                new() { Codigo = "028", Operadora = "013", Descricao = "Hipercard Crédito " },
                new() { Codigo = "099", Operadora = "013", Descricao = "QRCode" }
            };
        }

        /// <summary>
        /// Capture codes are single characters and skip "7", so a value of "7" finds no entry in
        /// this table.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return new()
            {
                new() { Codigo = "1", Operadora = "013", Descricao = "Manual" },
                new() { Codigo = "2", Operadora = "013", Descricao = "POS" },
                new() { Codigo = "3", Operadora = "013", Descricao = "Pdv" },
                new() { Codigo = "4", Operadora = "013", Descricao = "Trn Off" },
                new() { Codigo = "5", Operadora = "013", Descricao = "Internet" },
                new() { Codigo = "6", Operadora = "013", Descricao = "URA" },
                new() { Codigo = "8", Operadora = "013", Descricao = "Indefinido" },
                new() { Codigo = "9", Operadora = "013", Descricao = "Outros" }
            };
        }

        /// <summary>
        /// Reasons and adjustment types use the same codes and descriptions, and the relation table
        /// pairs each reason with the type of the same code.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            return new()
            {
                new() { Codigo = "1", Operadora = "013", Descricao = "Crédito"},
                new() { Codigo = "2", Operadora = "013", Descricao = "Débito"}
            };
        }

        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return new()
            {
                new() { Codigo = "1", Operadora = "013", Descricao = "Crédito"},
                new() { Codigo = "2", Operadora = "013", Descricao = "Débito"}
            };
        }

        /// <summary>
        /// Pairs reason "1" with type "1" and reason "2" with type "2"; a reason added to
        /// ObterMotivosDeAjuste has no pairing unless a row is added here too.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return new()
            {
                new() { MotivoAjuste = "1", Operadora = "013", TipoAjuste = "1"},
                new() { MotivoAjuste = "2", Operadora = "013", TipoAjuste = "2"}
            };
        }

        /// <summary>
        /// Codes are two digits with a leading zero, so "4" and "04" are different keys.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new()
            {
                new() { Codigo = "00", Operadora = "013", Descricao = "Normal" },
                new() { Codigo = "01", Operadora = "013", Descricao = "DCC (Conversor de Moedas)" },
                new() { Codigo = "02", Operadora = "013", Descricao = "Plus Price" },
                new() { Codigo = "03", Operadora = "013", Descricao = "Taxa+tarifa" },
                new() { Codigo = "04", Operadora = "013", Descricao = "Ecommerce" },
            };
        }

        /// <summary>
        /// Credit status codes are single digits from "0" to "2".
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new()
            {
                new() { Codigo = "0", Operadora = "013", Descricao = "Previsão" },
                new() { Codigo = "1", Operadora = "013", Descricao = "Liquidação" },
                new() { Codigo = "2", Operadora = "013", Descricao = "Liquidação antecipada" },
            };
        }

        /// <summary>
        /// Single-entry map from operator code to display name; its key matches the Operadora value
        /// on every row above.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            return new()
            {
                ["013"] = "Linx Pay"
            };
        }
    }
}
