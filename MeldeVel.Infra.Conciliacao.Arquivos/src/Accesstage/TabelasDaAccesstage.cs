/*
 * Supplies the fixed reference tables for the Accesstage card reconciliation layout by overriding
 * the TabelasOperadoraCartao lookup methods. Each method builds and returns a fresh list or
 * dictionary on every call, so a caller can change what it receives without affecting later calls,
 * and nothing is cached or shared between calls. Every row in the lists carries the same Operadora
 * value "003". Some adjustment and credit status codes come from the TipoDeAjusteoAccesstage and
 * TipoStatusTransacaoAccesstage constants, so changing those constants changes the codes these
 * tables expose.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Accesstage
{
    /// <summary>
    /// All tables are literal data: no method takes arguments or reads files, settings or other
    /// state, so the results depend only on this source. Codes are strings rather than numbers, so
    /// zero padding is part of the key: "1" and "001" are different codes.
    /// </summary>
    public class TabelasDaAccesstage : TabelasOperadoraCartao
    {
        /// <summary>
        /// Returns 45 card brand rows: codes "001" through "044" in sequence, plus "999" described
        /// as "Desconhecido". The codes and descriptions match ObterProdutos row for row, so
        /// editing one table without the other makes the same code resolve to different text in the
        /// two.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            // List accepts duplicates, so nothing here rejects a second row with a code already
            // present; keeping each Codigo unique depends on this literal alone.
            return new List<BandeiraCartao>
            {
                new BandeiraCartao { Codigo = "001", Operadora = "003", Descricao = "Ajuste" },
                new BandeiraCartao { Codigo = "002", Operadora = "003", Descricao = "Aluguel" },
                new BandeiraCartao { Codigo = "003", Operadora = "003", Descricao = "Amex" },
                new BandeiraCartao { Codigo = "004", Operadora = "003", Descricao = "Aura" },
                new BandeiraCartao { Codigo = "005", Operadora = "003", Descricao = "Banricompras" },
                new BandeiraCartao { Codigo = "006", Operadora = "003", Descricao = "Cabal" },
                new BandeiraCartao { Codigo = "007", Operadora = "003", Descricao = "Diners" },
                new BandeiraCartao { Codigo = "008", Operadora = "003", Descricao = "Elo Alimentção" },
                new BandeiraCartao { Codigo = "009", Operadora = "003", Descricao = "Elo Crédito" },
                new BandeiraCartao { Codigo = "010", Operadora = "003", Descricao = "Elo Débito" },
                new BandeiraCartao { Codigo = "011", Operadora = "003", Descricao = "Elo Refeição" },
                new BandeiraCartao { Codigo = "012", Operadora = "003", Descricao = "Goodcard" },
                new BandeiraCartao { Codigo = "013", Operadora = "003", Descricao = "Greencard" },
                new BandeiraCartao { Codigo = "014", Operadora = "003", Descricao = "Greencard Débito" },
                new BandeiraCartao { Codigo = "015", Operadora = "003", Descricao = "Greencard Voucher" },
                new BandeiraCartao { Codigo = "016", Operadora = "003", Descricao = "Hipercard" },
                new BandeiraCartao { Codigo = "017", Operadora = "003", Descricao = "Maestro" },
                new BandeiraCartao { Codigo = "018", Operadora = "003", Descricao = "MasterCard" },
                new BandeiraCartao { Codigo = "019", Operadora = "003", Descricao = "Serasa" },
                new BandeiraCartao { Codigo = "020", Operadora = "003", Descricao = "Sodexo" },
                new BandeiraCartao { Codigo = "021", Operadora = "003", Descricao = "Ticket" },
                new BandeiraCartao { Codigo = "022", Operadora = "003", Descricao = "Visa" },
                new BandeiraCartao { Codigo = "023", Operadora = "003", Descricao = "Visa Agro Negócio" },
                new BandeiraCartao { Codigo = "024", Operadora = "003", Descricao = "Visa Electron" },
                new BandeiraCartao { Codigo = "025", Operadora = "003", Descricao = "Visa Flex Card" },
                new BandeiraCartao { Codigo = "026", Operadora = "003", Descricao = "Visa Troco Fácil" },
                new BandeiraCartao { Codigo = "027", Operadora = "003", Descricao = "Visa Alimentação" },
                new BandeiraCartao { Codigo = "028", Operadora = "003", Descricao = "Visa Vale Refeição" },
                new BandeiraCartao { Codigo = "029", Operadora = "003", Descricao = "VR" },
                new BandeiraCartao { Codigo = "030", Operadora = "003", Descricao = "Visa Crédiario" },
                new BandeiraCartao { Codigo = "031", Operadora = "003", Descricao = "Elo Agronegócio" },
                new BandeiraCartao { Codigo = "032", Operadora = "003", Descricao = "Elo Crédiario" },
                new BandeiraCartao { Codigo = "033", Operadora = "003", Descricao = "Sorocred Crédito" },
                new BandeiraCartao { Codigo = "034", Operadora = "003", Descricao = "Credz Crédito" },
                new BandeiraCartao { Codigo = "035", Operadora = "003", Descricao = "Esplanada Crédito" },
                new BandeiraCartao { Codigo = "036", Operadora = "003", Descricao = "Credisystem Crédito" },
                new BandeiraCartao { Codigo = "037", Operadora = "003", Descricao = "Banescard Crédito" },
                new BandeiraCartao { Codigo = "038", Operadora = "003", Descricao = "Banescard Débito" },
                new BandeiraCartao { Codigo = "039", Operadora = "003", Descricao = "Agiplan Crédito" },
                new BandeiraCartao { Codigo = "040", Operadora = "003", Descricao = "Sicred Crédito" },
                new BandeiraCartao { Codigo = "041", Operadora = "003", Descricao = "Sicred Débito" },
                new BandeiraCartao { Codigo = "042", Operadora = "003", Descricao = "Credisystem (Mais)" },
                new BandeiraCartao { Codigo = "043", Operadora = "003", Descricao = "Cabal Crédito" },
                new BandeiraCartao { Codigo = "044", Operadora = "003", Descricao = "CUP" },
                new BandeiraCartao { Codigo = "999", Operadora = "003", Descricao = "Desconhecido" },
            };
        }
        /// <summary>
        /// Returns the product table, which repeats ObterBandeiras entry for entry: the same 45
        /// codes, "001" to "044" and then "999", with the same descriptions, typed as
        /// ProdutoDoCartao instead of BandeiraCartao.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            // A code missing from this list, such as "045", has no row at all; "999" is the only
            // row described as unknown.
            return new List<ProdutoDoCartao>
            {
                new ProdutoDoCartao { Codigo = "001", Operadora = "003", Descricao = "Ajuste" },
                new ProdutoDoCartao { Codigo = "002", Operadora = "003", Descricao = "Aluguel" },
                new ProdutoDoCartao { Codigo = "003", Operadora = "003", Descricao = "Amex" },
                new ProdutoDoCartao { Codigo = "004", Operadora = "003", Descricao = "Aura" },
                new ProdutoDoCartao { Codigo = "005", Operadora = "003", Descricao = "Banricompras" },
                new ProdutoDoCartao { Codigo = "006", Operadora = "003", Descricao = "Cabal" },
                new ProdutoDoCartao { Codigo = "007", Operadora = "003", Descricao = "Diners" },
                new ProdutoDoCartao { Codigo = "008", Operadora = "003", Descricao = "Elo Alimentção" },
                new ProdutoDoCartao { Codigo = "009", Operadora = "003", Descricao = "Elo Crédito" },
                new ProdutoDoCartao { Codigo = "010", Operadora = "003", Descricao = "Elo Débito" },
                new ProdutoDoCartao { Codigo = "011", Operadora = "003", Descricao = "Elo Refeição" },
                new ProdutoDoCartao { Codigo = "012", Operadora = "003", Descricao = "Goodcard" },
                new ProdutoDoCartao { Codigo = "013", Operadora = "003", Descricao = "Greencard" },
                new ProdutoDoCartao { Codigo = "014", Operadora = "003", Descricao = "Greencard Débito" },
                new ProdutoDoCartao { Codigo = "015", Operadora = "003", Descricao = "Greencard Voucher" },
                new ProdutoDoCartao { Codigo = "016", Operadora = "003", Descricao = "Hipercard" },
                new ProdutoDoCartao { Codigo = "017", Operadora = "003", Descricao = "Maestro" },
                new ProdutoDoCartao { Codigo = "018", Operadora = "003", Descricao = "MasterCard" },
                new ProdutoDoCartao { Codigo = "019", Operadora = "003", Descricao = "Serasa" },
                new ProdutoDoCartao { Codigo = "020", Operadora = "003", Descricao = "Sodexo" },
                new ProdutoDoCartao { Codigo = "021", Operadora = "003", Descricao = "Ticket" },
                new ProdutoDoCartao { Codigo = "022", Operadora = "003", Descricao = "Visa" },
                new ProdutoDoCartao { Codigo = "023", Operadora = "003", Descricao = "Visa Agro Negócio" },
                new ProdutoDoCartao { Codigo = "024", Operadora = "003", Descricao = "Visa Electron" },
                new ProdutoDoCartao { Codigo = "025", Operadora = "003", Descricao = "Visa Flex Card" },
                new ProdutoDoCartao { Codigo = "026", Operadora = "003", Descricao = "Visa Troco Fácil" },
                new ProdutoDoCartao { Codigo = "027", Operadora = "003", Descricao = "Visa Alimentação" },
                new ProdutoDoCartao { Codigo = "028", Operadora = "003", Descricao = "Visa Vale Refeição" },
                new ProdutoDoCartao { Codigo = "029", Operadora = "003", Descricao = "VR" },
                new ProdutoDoCartao { Codigo = "030", Operadora = "003", Descricao = "Visa Crédiario" },
                new ProdutoDoCartao { Codigo = "031", Operadora = "003", Descricao = "Elo Agronegócio" },
                new ProdutoDoCartao { Codigo = "032", Operadora = "003", Descricao = "Elo Crédiario" },
                new ProdutoDoCartao { Codigo = "033", Operadora = "003", Descricao = "Sorocred Crédito" },
                new ProdutoDoCartao { Codigo = "034", Operadora = "003", Descricao = "Credz Crédito" },
                new ProdutoDoCartao { Codigo = "035", Operadora = "003", Descricao = "Esplanada Crédito" },
                new ProdutoDoCartao { Codigo = "036", Operadora = "003", Descricao = "Credisystem Crédito" },
                new ProdutoDoCartao { Codigo = "037", Operadora = "003", Descricao = "Banescard Crédito" },
                new ProdutoDoCartao { Codigo = "038", Operadora = "003", Descricao = "Banescard Débito" },
                new ProdutoDoCartao { Codigo = "039", Operadora = "003", Descricao = "Agiplan Crédito" },
                new ProdutoDoCartao { Codigo = "040", Operadora = "003", Descricao = "Sicred Crédito" },
                new ProdutoDoCartao { Codigo = "041", Operadora = "003", Descricao = "Sicred Débito" },
                new ProdutoDoCartao { Codigo = "042", Operadora = "003", Descricao = "Credisystem (Mais)" },
                new ProdutoDoCartao { Codigo = "043", Operadora = "003", Descricao = "Cabal Crédito" },
                new ProdutoDoCartao { Codigo = "044", Operadora = "003", Descricao = "CUP" },
                new ProdutoDoCartao { Codigo = "999", Operadora = "003", Descricao = "Desconhecido" },
            };
        }
        /// <summary>
        /// Returns a single capture type row, code "00" described as covering all captures, so this
        /// layout does not tell capture types apart.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            // Two-digit code, unlike the three-digit brand and product codes.
            return new List<TipoCapturaCartao>
            {
                new TipoCapturaCartao { Codigo = "00", Operadora = "003", Descricao = "Todos as Captura" },
            };
        }
        /// <summary>
        /// Returns five adjustment reason rows keyed "01" to "05". The first two codes come from
        /// TipoDeAjusteoAccesstage.Cancelado and TipoDeAjusteoAccesstage.Desagendado; the remaining
        /// three are written as literals.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            // Example: a reason code of "02" matches the Desagendado row here, while a code
            // outside "01" to "05" matches no row.
            return new List<MotivoAjusteCartao>
            {
                new MotivoAjusteCartao { Codigo = TipoDeAjusteoAccesstage.Cancelado, Operadora = "003", Descricao = "Cancelado" },
                new MotivoAjusteCartao { Codigo = TipoDeAjusteoAccesstage.Desagendado, Operadora = "003", Descricao = "Desagendado" },
                new MotivoAjusteCartao { Codigo = "03", Operadora = "003", Descricao = "Aluguel" },
                new MotivoAjusteCartao { Codigo = "04", Operadora = "003", Descricao = "Ajuste a débito" },
                new MotivoAjusteCartao { Codigo = "05", Operadora = "003", Descricao = "Ajuste a crédito" }
            };
        }
        /// <summary>
        /// Returns the adjustment type table with the same five codes and descriptions as
        /// ObterMotivosDeAjuste, typed as TipoAjusteCartao.
        /// </summary>
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return new List<TipoAjusteCartao>
            {
                new TipoAjusteCartao { Codigo = TipoDeAjusteoAccesstage.Cancelado, Operadora = "003", Descricao = "Cancelado" },
                new TipoAjusteCartao { Codigo = TipoDeAjusteoAccesstage.Desagendado, Operadora = "003", Descricao = "Desagendado" },
                new TipoAjusteCartao { Codigo = "03", Operadora = "003", Descricao = "Aluguel" },
                new TipoAjusteCartao { Codigo = "04", Operadora = "003", Descricao = "Ajuste a débito" },
                new TipoAjusteCartao { Codigo = "05", Operadora = "003", Descricao = "Ajuste a crédito" }
            };
        }
        /// <summary>
        /// Links each adjustment reason to an adjustment type. Every pairing maps a code to itself,
        /// so reason "03" relates to type "03", and so on through "05". Both sides use the same
        /// constants for "01" and "02", which keeps this table in line with ObterMotivosDeAjuste
        /// and ObterTipoDeAjuste if those constants change.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            // A code added to the reason or type tables has no pairing until a matching row is
            // added here; the list holds exactly one row per code from "01" to "05".
            return new List<TipoMotivoAjusteCartao>
            {
                new TipoMotivoAjusteCartao { MotivoAjuste = TipoDeAjusteoAccesstage.Cancelado, Operadora = "003", TipoAjuste = TipoDeAjusteoAccesstage.Cancelado },
                new TipoMotivoAjusteCartao { MotivoAjuste = TipoDeAjusteoAccesstage.Desagendado, Operadora = "003", TipoAjuste = TipoDeAjusteoAccesstage.Desagendado },
                new TipoMotivoAjusteCartao { MotivoAjuste = "03", Operadora = "003", TipoAjuste = "03" },
                new TipoMotivoAjusteCartao { MotivoAjuste = "04", Operadora = "003", TipoAjuste = "04" },
                new TipoMotivoAjusteCartao { MotivoAjuste = "05", Operadora = "003", TipoAjuste = "05" }
            };
        }
        /// <summary>
        /// Transaction type codes "01" to "05". The values are the same as the TipoDeTransacaoRalnodex
        /// constants, so codes read from either source land on the same rows.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            // Code "01" is the sale row; "02" and "03" are credit and debit adjustments in that
            // order, the reverse of the debit-then-credit order used for "04" and "05" in the
            // adjustment tables.
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao { Codigo = "01", Operadora = "003", Descricao = "Venda" },
                new TipoTransacaoCartao { Codigo = "02", Operadora = "003", Descricao = "Ajuste a Crédito" },
                new TipoTransacaoCartao { Codigo = "03", Operadora = "003", Descricao = "Ajuste a Débito" },
                new TipoTransacaoCartao { Codigo = "04", Operadora = "003", Descricao = "Plano Ralnodex" },
                new TipoTransacaoCartao { Codigo = "05", Operadora = "003", Descricao = "Reagendamento" },
            };
        }
        /// <summary>
        /// Returns four credit status rows keyed by the TipoStatusTransacaoAccesstage constants
        /// "00" to "03": Previsto, Liquidado, LiquidadoAcelerado and LiquidadoAntecipado.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            // Because the codes come from the constants, a status code read as "02" resolves to
            // the row described as "Liquidacao aceleração".
            return new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao { Codigo = TipoStatusTransacaoAccesstage.Previsto, Operadora = "003", Descricao = "Previsto" },
                new StatusDoCreditoCartao { Codigo = TipoStatusTransacaoAccesstage.Liquidado, Operadora = "003", Descricao = "Liquidado" },
                new StatusDoCreditoCartao { Codigo = TipoStatusTransacaoAccesstage.LiquidadoAcelerado, Operadora = "003", Descricao = "Liquidacao aceleração" },
                new StatusDoCreditoCartao { Codigo = TipoStatusTransacaoAccesstage.LiquidadoAntecipado, Operadora = "003", Descricao = "Antecipado" },
            };
        }
        /// <summary>
        /// Returns operator names keyed by three-digit code, eleven entries in all: "001" to "010"
        /// and "999" for an unknown operator. Unlike the other methods this returns a Dictionary,
        /// so a caller using the indexer with an absent key such as "011" gets a
        /// KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            // The collection initializer calls Add for each pair, so a repeated key here would
            // throw ArgumentException each time this method runs rather than failing at compile
            // time.
            return new Dictionary<string, string>()
            {
                { "001", "Redecard" },
                { "002", "Ralnodex" },
                { "003", "Hipercard" },
                { "004", "Amex" },
                { "005", "Banrisul" },
                { "006", "Ticket" },
                { "007", "Sodexo" },
                { "008", "Goodcard" },
                { "009", "Greencard" },
                { "010", "GetNet" },
                { "999", "Desconhecido" },
            };
        }
    }
}
