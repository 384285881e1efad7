/*
 * Supplies the fixed lookup tables for the Sipag card operator by overriding the three table
 * methods of TabelasOperadoraCartao: card brands, products and capture types. Each method builds
 * and returns a brand-new list of hard-coded entries on every call, so nothing is shared between
 * callers, and changing a returned list never touches a later one. Every entry carries Operadora
 * "026", which ties these rows to this operator. A code read from a Sipag file is matched against
 * Codigo, and the Descricao is what a user sees. The methods hold no state and can be called in
 * any order.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag
{
    /// <summary>
    /// Tabelas para Sipag
    /// </summary>
    public partial class TabelasSipag : TabelasOperadoraCartao
    {
        /// <summary>
        /// Lista de bandeiras possíveis
        /// </summary>
        /// <returns>Bandeiras</returns>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            // Holds a single placeholder brand, Codigo "0" with the description "Não se aplica",
            // so every Sipag record resolves to the same brand rather than one per card network.
            // If a caller looks up any other brand code in this list, it finds nothing. A second
            // brand for this operator would need a new entry here.
            return new List<BandeiraCartao>() {
                 new BandeiraCartao() { Codigo = "0", Operadora = "026", Descricao = "Não se aplica" }
            };
        }

        /// <summary>
        /// Lista de produtos possíveis
        /// </summary>
        /// <returns>Lista de produtos</returns>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            // Codigo values are two-character strings with a leading zero, so an exact string
            // match needs "01", and "1" finds nothing. The codes skip 05 and 06, so those values
            // have no entry. Each Descricao is padded with trailing spaces to 26 characters, the
            // length of the longest one, "Débito Automático em Conta". For example, "Débito
            // Online" has 13 letters and 13 spaces. Any code that compares or displays Descricao
            // sees that padding unless it trims the text.
            return new List<ProdutoDoCartao>() {
                new ProdutoDoCartao(){ Codigo="01", Operadora = "026", Descricao = "Débito Online             "},
                new ProdutoDoCartao(){ Codigo="02", Operadora = "026", Descricao = "Boleto                    "},
                new ProdutoDoCartao(){ Codigo="03", Operadora = "026", Descricao = "Cartão de Crédito         "},
                new ProdutoDoCartao(){ Codigo="04", Operadora = "026", Descricao = "Saldo                     "},
                new ProdutoDoCartao(){ Codigo="07", Operadora = "026", Descricao = "Depósito em Conta         "},
                new ProdutoDoCartao(){ Codigo="08", Operadora = "026", Descricao = "Cartão de Débito          "},
                new ProdutoDoCartao(){ Codigo="09", Operadora = "026", Descricao = "Débito Automático em Conta"}
            };
        }

        /// <summary>
        /// Lista de tipos de captura possíveis
        /// </summary>
        /// <returns>Lista de tipos de captura</returns>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            // Codigo values are three-digit strings in ascending order with no repeats. Most fall
            // in the 300 to 399 range, with gaps, and 598, 599 and 614 come after them. Each
            // description ends with a short channel tag, such as POS, PIN, TEF, COM, ECC, MPS or
            // LNK. The description "POS Move5000 POS" appears under both 381 and 392, so a lookup
            // from code to description is unique, but a lookup from description to code can match
            // two rows.
            return new List<TipoCapturaCartao>() {
                 new TipoCapturaCartao(){ Codigo="300", Operadora = "026", Descricao = "POS ISO POS" },
                 new TipoCapturaCartao(){ Codigo="301", Operadora = "026", Descricao = "POS GPRS Mobile POS" },
                 new TipoCapturaCartao(){ Codigo="303", Operadora = "026", Descricao = "POS Eth. + Desktop POS" },
                 new TipoCapturaCartao(){ Codigo="305", Operadora = "026", Descricao = "POS GPRS Dt+Dial+Eth POS" },
                 new TipoCapturaCartao(){ Codigo="306", Operadora = "026", Descricao = "PINPAD USB PIN" },
                 new TipoCapturaCartao(){ Codigo="307", Operadora = "026", Descricao = "TEF Dial Up TEF" },
                 new TipoCapturaCartao(){ Codigo="308", Operadora = "026", Descricao = "E-Comm Gateway 1 COM" },
                 new TipoCapturaCartao(){ Codigo="309", Operadora = "026", Descricao = "Batch File COM" },
                 new TipoCapturaCartao(){ Codigo="312", Operadora = "026", Descricao = "POS-TEF Browser POS" },
                 new TipoCapturaCartao(){ Codigo="330", Operadora = "026", Descricao = "TEF Dedicated TEF" },
                 new TipoCapturaCartao(){ Codigo="331", Operadora = "026", Descricao = "TEF IP TEF" },
                 new TipoCapturaCartao(){ Codigo="333", Operadora = "026", Descricao = "E Comm Gateway 2 COM" },
                 new TipoCapturaCartao(){ Codigo="334", Operadora = "026", Descricao = "Ecommerce TEF COM" },
                 new TipoCapturaCartao(){ Codigo="335", Operadora = "026", Descricao = "E Comm Gateway 4 COM" },
                 new TipoCapturaCartao(){ Codigo="336", Operadora = "026", Descricao = "E Comm Gateway 5 COM" },
                 new TipoCapturaCartao(){ Codigo="337", Operadora = "026", Descricao = "E Comm Sub-Acq COM" },
                 new TipoCapturaCartao(){ Codigo="338", Operadora = "026", Descricao = "E Comm Own Solution COM" },
                 new TipoCapturaCartao(){ Codigo="344", Operadora = "026", Descricao = "E Comm Payments Link ECC" },
                 new TipoCapturaCartao(){ Codigo="352", Operadora = "026", Descricao = "Mobile POS MPS" },
                 new TipoCapturaCartao(){ Codigo="353", Operadora = "026", Descricao = "Clover Mobile Wi-Fi POS" },
                 new TipoCapturaCartao(){ Codigo="354", Operadora = "026", Descricao = "Clover Mini Wi-Fi POS" },
                 new TipoCapturaCartao(){ Codigo="355", Operadora = "026", Descricao = "eCommerce SE Conecta COM" },
                 new TipoCapturaCartao(){ Codigo="356", Operadora = "026", Descricao = "E-Comm IPG COM" },
                 new TipoCapturaCartao(){ Codigo="357", Operadora = "026", Descricao = "POGO POS" },
                 new TipoCapturaCartao(){ Codigo="364", Operadora = "026", Descricao = "POS Virtual COM" },
                 new TipoCapturaCartao(){ Codigo="365", Operadora = "026", Descricao = "POS Wifi GPRS POS" },
                 new TipoCapturaCartao(){ Codigo="366", Operadora = "026", Descricao = "POS Wifi POS" },
                 new TipoCapturaCartao(){ Codigo="367", Operadora = "026", Descricao = "POS Auto Credenc POS" },
                 new TipoCapturaCartao(){ Codigo="369", Operadora = "026", Descricao = "POS Crefisinha POS" },
                 new TipoCapturaCartao(){ Codigo="377", Operadora = "026", Descricao = "POS Web POS" },
                 new TipoCapturaCartao(){ Codigo="378", Operadora = "026", Descricao = "POS TEF Terceiros POS" },
                 new TipoCapturaCartao(){ Codigo="379", Operadora = "026", Descricao = "WhiteLabel COM" },
                 new TipoCapturaCartao(){ Codigo="380", Operadora = "026", Descricao = "POS MP5 POS" },
                 new TipoCapturaCartao(){ Codigo="381", Operadora = "026", Descricao = "POS Move5000 POS" },
                 new TipoCapturaCartao(){ Codigo="382", Operadora = "026", Descricao = "POS Link2500 2G POS" },
                 new TipoCapturaCartao(){ Codigo="383", Operadora = "026", Descricao = "POS Link2500 3G POS" },
                 new TipoCapturaCartao(){ Codigo="384", Operadora = "026", Descricao = "Rental POS 2G POS" },
                 new TipoCapturaCartao(){ Codigo="385", Operadora = "026", Descricao = "Rental POS 3G POS" },
                 new TipoCapturaCartao(){ Codigo="386", Operadora = "026", Descricao = "Future POS POS" },
                 new TipoCapturaCartao(){ Codigo="389", Operadora = "026", Descricao = "Fair/Events_Move POS" },
                 new TipoCapturaCartao(){ Codigo="390", Operadora = "026", Descricao = "Fair/Events_Link POS" },
                 new TipoCapturaCartao(){ Codigo="391", Operadora = "026", Descricao = "POS no celular POS" },
                 new TipoCapturaCartao(){ Codigo="392", Operadora = "026", Descricao = "POS Move5000 POS" },
                 new TipoCapturaCartao(){ Codigo="394", Operadora = "026", Descricao = "POS MOBY6500 Rental POS" },
                 new TipoCapturaCartao(){ Codigo="395", Operadora = "026", Descricao = "POS MOBY6500 Sale POS" },
                 new TipoCapturaCartao(){ Codigo="396", Operadora = "026", Descricao = "POS Link2500 2G NCom POS" },
                 new TipoCapturaCartao(){ Codigo="397", Operadora = "026", Descricao = "Move 5000 Mega Pop POS" },
                 new TipoCapturaCartao(){ Codigo="398", Operadora = "026", Descricao = "Link 2500 2G Pop POS" },
                 new TipoCapturaCartao(){ Codigo="399", Operadora = "026", Descricao = "Link de Pagamentos LNK" },
                 new TipoCapturaCartao(){ Codigo="598", Operadora = "026", Descricao = "POS Link2500 2G_PENT POS" },
                 new TipoCapturaCartao(){ Codigo="599", Operadora = "026", Descricao = "POS Link2500 3G_PENT POS" },
                 new TipoCapturaCartao(){ Codigo="614", Operadora = "026", Descricao = "Moby6500 entrega BAU POS" }
            };
        }
    }
}
