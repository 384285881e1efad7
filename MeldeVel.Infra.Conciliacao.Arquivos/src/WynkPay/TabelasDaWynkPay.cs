/*
 * Supplies the fixed lookup tables of card brands, products and capture types for operator code
 * "017" by overriding the three table methods of TabelasOperadoraCartao. Each method builds and
 * returns a fresh list on every call, so changes a caller makes to one result do not affect later
 * calls. Every entry carries the same Operadora value, "017".
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay
{
    public partial class TabelasDaWynkPay : Conciliacao.ConciliacaoDeCartao.TabelasOperadoraCartao
    {
        /// <summary>
        /// Brand codes are short alphabetic strings such as "MCRD" and "PIX". The first five
        /// descriptions are space-padded to eleven characters, for example "Visa" plus seven
        /// spaces, and the padding is part of the stored value. The last two are not padded.
        /// </summary>
        public override List<Conciliacao.ConciliacaoDeCartao.BandeiraCartao> ObterBandeiras()
        {
            // A new list is allocated here on each call, and the entries keep the order written
            // below.
            return new List<Conciliacao.ConciliacaoDeCartao.BandeiraCartao>
            {
                new Conciliacao.ConciliacaoDeCartao.BandeiraCartao {Codigo = "MCRD", Operadora = "017", Descricao = "Mastercard "},
                new Conciliacao.ConciliacaoDeCartao.BandeiraCartao {Codigo = "VISA", Operadora = "017", Descricao = "Visa       "},
                new Conciliacao.ConciliacaoDeCartao.BandeiraCartao {Codigo = "ELO", Operadora = "017", Descricao = "Elo        "},
                new Conciliacao.ConciliacaoDeCartao.BandeiraCartao {Codigo = "AMEX", Operadora = "017", Descricao = "Amex       "},
                new Conciliacao.ConciliacaoDeCartao.BandeiraCartao {Codigo = "HIPR", Operadora = "017", Descricao = "Hipercard  "},
                new Conciliacao.ConciliacaoDeCartao.BandeiraCartao {Codigo = "WLLT", Operadora = "017", Descricao = "Safrapay Digital"},
                new Conciliacao.ConciliacaoDeCartao.BandeiraCartao {Codigo = "PIX", Operadora = "017", Descricao = "PIX"},
            };
        }

        /// <summary>
        /// Product codes are two-digit strings. A lookup using "1" would not match "01", because
        /// the codes are compared as text, not as numbers.
        /// </summary>
        public override List<Conciliacao.ConciliacaoDeCartao.ProdutoDoCartao> ObterProdutos()
        {
            // "00" is the undefined product, and it is listed last, so the list is not in code
            // order.
            return new List<Conciliacao.ConciliacaoDeCartao.ProdutoDoCartao>
            {
                new Conciliacao.ConciliacaoDeCartao.ProdutoDoCartao {Codigo = "01", Operadora = "017", Descricao = "CRAV"},
                new Conciliacao.ConciliacaoDeCartao.ProdutoDoCartao {Codigo = "02", Operadora = "017", Descricao = "CSJ1"},
                new Conciliacao.ConciliacaoDeCartao.ProdutoDoCartao {Codigo = "03", Operadora = "017", Descricao = "CSJ2"},
                new Conciliacao.ConciliacaoDeCartao.ProdutoDoCartao {Codigo = "04", Operadora = "017", Descricao = "CPCJ"},
                new Conciliacao.ConciliacaoDeCartao.ProdutoDoCartao {Codigo = "05", Operadora = "017", Descricao = "DBAV"},
                new Conciliacao.ConciliacaoDeCartao.ProdutoDoCartao {Codigo = "06", Operadora = "017", Descricao = "DBPF"},
                new Conciliacao.ConciliacaoDeCartao.ProdutoDoCartao {Codigo = "00", Operadora = "017", Descricao = "Indef"},
            };
        }

        /// <summary>
        /// Capture codes are the single-digit strings "1" through "9". "8" marks an undefined
        /// capture and "9" marks other captures, so they are separate entries.
        /// </summary>
        public override List<Conciliacao.ConciliacaoDeCartao.TipoCapturaCartao> ObterTipoDeCaptura ()
        {
            // A new list is allocated on each call. The blank lines at the end add no entries.
            return new List<Conciliacao.ConciliacaoDeCartao.TipoCapturaCartao
            >
            {
                new Conciliacao.ConciliacaoDeCartao.TipoCapturaCartao() {Codigo = "1", Operadora = "017", Descricao = "Manual"},
                new Conciliacao.ConciliacaoDeCartao.TipoCapturaCartao() {Codigo = "2", Operadora = "017", Descricao = "Pos"},
                new Conciliacao.ConciliacaoDeCartao.TipoCapturaCartao() {Codigo = "3", Operadora = "017", Descricao = "TEF"},
                new Conciliacao.ConciliacaoDeCartao.TipoCapturaCartao() {Codigo = "4", Operadora = "017", Descricao = "Trn Off"},
                new Conciliacao.ConciliacaoDeCartao.TipoCapturaCartao() {Codigo = "5", Operadora = "017", Descricao = "E-Commerce"},
                new Conciliacao.ConciliacaoDeCartao.TipoCapturaCartao() {Codigo = "6", Operadora = "017", Descricao = "URA"},
                new Conciliacao.ConciliacaoDeCartao.TipoCapturaCartao() {Codigo = "7", Operadora = "017", Descricao = "Móbile"},
                new Conciliacao.ConciliacaoDeCartao.TipoCapturaCartao() {Codigo = "8", Operadora = "017", Descricao = "Indefinido"},
                new Conciliacao.ConciliacaoDeCartao.TipoCapturaCartao() {Codigo = "9", Operadora = "017", Descricao = "Outros"},


            };
        }
    }
}
