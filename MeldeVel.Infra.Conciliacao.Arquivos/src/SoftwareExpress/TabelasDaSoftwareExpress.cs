/*
 * Supplies fixed lookup tables that turn the coded fields of one card operator's settlement data
 * into readable text, by overriding the table methods of TabelasOperadoraCartao. Each method
 * builds and returns a new collection on every call, so a caller that sorts, filters or adds to a
 * result changes only its own copy and nothing shared between calls. All the list tables use the
 * same six zero-padded Operadora strings, "001" to "006", which are also the keys of the
 * dictionary at the end, so that string is what ties a row in one table to a brand in another. The
 * adjustment tables form a chain: a reason code is resolved through the relation table to a type
 * code, which is then looked up in the type table for the same Operadora.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress
{
    /// <summary>
    /// Reference tables for the six brands this operator settles. Every table repeats the same rows
    /// once per brand, keyed by the three-digit Operadora value, so lookups must match on both
    /// Codigo and Operadora; Codigo alone is never unique across brands.
    /// </summary>
    public class TabelasDaSoftwareExpress : TabelasOperadoraCartao
    {
        /// <summary>
        /// Each brand's Operadora value here must equal the key used for it in ObterOperadoras and
        /// in every other table. Adding a brand means adding rows for it to all the tables below,
        /// or lookups for that brand come back empty.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            // The six rows are in Operadora order "001" to "006", and each Descricao is the same
            // text that ObterOperadoras gives for that key, so a brand name can be read from
            // either place. Operadora is a three-character string, so a file value of "1" or "01"
            // does not equal "001" under plain string equality and must be zero-padded before a
            // lookup. Each of the six two-letter brand codes is distinct.
            return new List<BandeiraCartao>()
            {
                new BandeiraCartao() { Codigo = "VC", Operadora = "001", Descricao = "ValeCard" },
                new BandeiraCartao() { Codigo = "VS", Operadora = "002", Descricao = "ValeShop" },
                new BandeiraCartao() { Codigo = "CS", Operadora = "003", Descricao = "Cred-System" },
                new BandeiraCartao() { Codigo = "FC", Operadora = "004", Descricao = "Fit Card" },
                new BandeiraCartao() { Codigo = "GL", Operadora = "005", Descricao = "Gold Card" },
                new BandeiraCartao() { Codigo = "ST", Operadora = "006", Descricao = "SiTef" },
            };
        }

        /// <summary>
        /// Three products per brand, eighteen rows in all. The descriptions are padded with
        /// trailing spaces to a common width of eight characters ("Debito" plus two spaces), so any
        /// comparison on Descricao must trim first.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            // Rows are grouped by brand in C, D, V order, so each (Codigo, Operadora) pair occurs
            // exactly once. Example: Codigo "D" with Operadora "003" matches one row whose
            // Descricao is "Debito  " and trims to "Debito", while Codigo "D" alone matches six
            // rows, one for each brand. Codes are single upper-case letters, so a lower-case "d"
            // does not match under ordinal comparison.
            return new List<ProdutoDoCartao>()
            {
                new ProdutoDoCartao() { Codigo = "C", Operadora = "001", Descricao = "Credito " },
                new ProdutoDoCartao() { Codigo = "D", Operadora = "001", Descricao = "Debito  " },
                new ProdutoDoCartao() { Codigo = "V", Operadora = "001", Descricao = "Voucher " },
                new ProdutoDoCartao() { Codigo = "C", Operadora = "002", Descricao = "Credito " },
                new ProdutoDoCartao() { Codigo = "D", Operadora = "002", Descricao = "Debito  " },
                new ProdutoDoCartao() { Codigo = "V", Operadora = "002", Descricao = "Voucher " },
                new ProdutoDoCartao() { Codigo = "C", Operadora = "003", Descricao = "Credito " },
                new ProdutoDoCartao() { Codigo = "D", Operadora = "003", Descricao = "Debito  " },
                new ProdutoDoCartao() { Codigo = "V", Operadora = "003", Descricao = "Voucher " },
                new ProdutoDoCartao() { Codigo = "C", Operadora = "004", Descricao = "Credito " },
                new ProdutoDoCartao() { Codigo = "D", Operadora = "004", Descricao = "Debito  " },
                new ProdutoDoCartao() { Codigo = "V", Operadora = "004", Descricao = "Voucher " },
                new ProdutoDoCartao() { Codigo = "C", Operadora = "005", Descricao = "Credito " },
                new ProdutoDoCartao() { Codigo = "D", Operadora = "005", Descricao = "Debito  " },
                new ProdutoDoCartao() { Codigo = "V", Operadora = "005", Descricao = "Voucher " },
                new ProdutoDoCartao() { Codigo = "C", Operadora = "006", Descricao = "Credito " },
                new ProdutoDoCartao() { Codigo = "D", Operadora = "006", Descricao = "Debito  " },
                new ProdutoDoCartao() { Codigo = "V", Operadora = "006", Descricao = "Voucher " },
            };
        }

        /// <summary>
        /// Seven capture codes per brand, 42 rows in all. The codes are not contiguous: 7 and 8
        /// have no row, so a file carrying either finds no match for any brand.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            // Each brand repeats the same seven rows, so a capture code maps to the same
            // description whatever the Operadora: Codigo "5" with Operadora "002" gives
            // "Internet". The codes are single digits stored as strings, so a zero-padded field
            // such as "05" matches nothing unless it is reduced to one digit first. Unlike the
            // product and status tables, these descriptions carry no padding, and "Trn Off" holds
            // an inner space that trimming leaves in place.
            return new List<TipoCapturaCartao>()
            {
                new TipoCapturaCartao() { Codigo = "1", Operadora = "001", Descricao = "Manual" },
                new TipoCapturaCartao() { Codigo = "2", Operadora = "001", Descricao = "Pos" },
                new TipoCapturaCartao() { Codigo = "3", Operadora = "001", Descricao = "Pdv" },
                new TipoCapturaCartao() { Codigo = "4", Operadora = "001", Descricao = "Trn Off" },
                new TipoCapturaCartao() { Codigo = "5", Operadora = "001", Descricao = "Internet" },
                new TipoCapturaCartao() { Codigo = "6", Operadora = "001", Descricao = "URA" },
                new TipoCapturaCartao() { Codigo = "9", Operadora = "001", Descricao = "Outros" },
                new TipoCapturaCartao() { Codigo = "1", Operadora = "002", Descricao = "Manual" },
                new TipoCapturaCartao() { Codigo = "2", Operadora = "002", Descricao = "Pos" },
                new TipoCapturaCartao() { Codigo = "3", Operadora = "002", Descricao = "Pdv" },
                new TipoCapturaCartao() { Codigo = "4", Operadora = "002", Descricao = "Trn Off" },
                new TipoCapturaCartao() { Codigo = "5", Operadora = "002", Descricao = "Internet" },
                new TipoCapturaCartao() { Codigo = "6", Operadora = "002", Descricao = "URA" },
                new TipoCapturaCartao() { Codigo = "9", Operadora = "002", Descricao = "Outros" },
                new TipoCapturaCartao() { Codigo = "1", Operadora = "003", Descricao = "Manual" },
                new TipoCapturaCartao() { Codigo = "2", Operadora = "003", Descricao = "Pos" },
                new TipoCapturaCartao() { Codigo = "3", Operadora = "003", Descricao = "Pdv" },
                new TipoCapturaCartao() { Codigo = "4", Operadora = "003", Descricao = "Trn Off" },
                new TipoCapturaCartao() { Codigo = "5", Operadora = "003", Descricao = "Internet" },
                new TipoCapturaCartao() { Codigo = "6", Operadora = "003", Descricao = "URA" },
                new TipoCapturaCartao() { Codigo = "9", Operadora = "003", Descricao = "Outros" },
                new TipoCapturaCartao() { Codigo = "1", Operadora = "004", Descricao = "Manual" },
                new TipoCapturaCartao() { Codigo = "2", Operadora = "004", Descricao = "Pos" },
                new TipoCapturaCartao() { Codigo = "3", Operadora = "004", Descricao = "Pdv" },
                new TipoCapturaCartao() { Codigo = "4", Operadora = "004", Descricao = "Trn Off" },
                new TipoCapturaCartao() { Codigo = "5", Operadora = "004", Descricao = "Internet" },
                new TipoCapturaCartao() { Codigo = "6", Operadora = "004", Descricao = "URA" },
                new TipoCapturaCartao() { Codigo = "9", Operadora = "004", Descricao = "Outros" },
                new TipoCapturaCartao() { Codigo = "1", Operadora = "005", Descricao = "Manual" },
                new TipoCapturaCartao() { Codigo = "2", Operadora = "005", Descricao = "Pos" },
                new TipoCapturaCartao() { Codigo = "3", Operadora = "005", Descricao = "Pdv" },
                new TipoCapturaCartao() { Codigo = "4", Operadora = "005", Descricao = "Trn Off" },
                new TipoCapturaCartao() { Codigo = "5", Operadora = "005", Descricao = "Internet" },
                new TipoCapturaCartao() { Codigo = "6", Operadora = "005", Descricao = "URA" },
                new TipoCapturaCartao() { Codigo = "9", Operadora = "005", Descricao = "Outros" },
                new TipoCapturaCartao() { Codigo = "1", Operadora = "006", Descricao = "Manual" },
                new TipoCapturaCartao() { Codigo = "2", Operadora = "006", Descricao = "Pos" },
                new TipoCapturaCartao() { Codigo = "3", Operadora = "006", Descricao = "Pdv" },
                new TipoCapturaCartao() { Codigo = "4", Operadora = "006", Descricao = "Trn Off" },
                new TipoCapturaCartao() { Codigo = "5", Operadora = "006", Descricao = "Internet" },
                new TipoCapturaCartao() { Codigo = "6", Operadora = "006", Descricao = "URA" },
                new TipoCapturaCartao() { Codigo = "9", Operadora = "006", Descricao = "Outros" },
            };
        }

        /// <summary>
        /// Reasons "00" and "99" are listed for each brand, matching the reasons that the relation
        /// table below pairs with adjustment types "1" and "2".
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            // Rows are grouped by reason code rather than by brand, with all six "00" rows before
            // all six "99" rows. Reading this list by position therefore walks the brands in a
            // different order than the product or capture tables, so rows must be matched on both
            // Codigo and Operadora. Each (Codigo, Operadora) pair still appears once. The
            // descriptions contain the accented "é", so comparing them with unaccented text such
            // as "Outros Credito" fails under ordinal comparison.
            return new List<MotivoAjusteCartao>()
            {
                new MotivoAjusteCartao() { Codigo = "00", Operadora = "001", Descricao = "Outros Crédito" },
                new MotivoAjusteCartao() { Codigo = "00", Operadora = "002", Descricao = "Outros Crédito" },
                new MotivoAjusteCartao() { Codigo = "00", Operadora = "003", Descricao = "Outros Crédito" },
                new MotivoAjusteCartao() { Codigo = "00", Operadora = "004", Descricao = "Outros Crédito" },
                new MotivoAjusteCartao() { Codigo = "00", Operadora = "005", Descricao = "Outros Crédito" },
                new MotivoAjusteCartao() { Codigo = "00", Operadora = "006", Descricao = "Outros Crédito" },
                new MotivoAjusteCartao() { Codigo = "99", Operadora = "001", Descricao = "Outros Débito" },
                new MotivoAjusteCartao() { Codigo = "99", Operadora = "002", Descricao = "Outros Débito" },
                new MotivoAjusteCartao() { Codigo = "99", Operadora = "003", Descricao = "Outros Débito" },
                new MotivoAjusteCartao() { Codigo = "99", Operadora = "004", Descricao = "Outros Débito" },
                new MotivoAjusteCartao() { Codigo = "99", Operadora = "005", Descricao = "Outros Débito" },
                new MotivoAjusteCartao() { Codigo = "99", Operadora = "006", Descricao = "Outros Débito" },
            };
        }

        /// <summary>
        /// Type "1" is a credit and "2" a debit for every brand; the relation table maps reasons
        /// onto these codes.
        /// </summary>
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            // There are two rows per brand, twelve in all, alternating "1" and "2" within each
            // Operadora. These codes are the targets of the relation table's TipoAjuste values.
            // Changing a code here without changing the relation rows for the same Operadora
            // leaves those reasons pointing at a type that has no row. Like the reason
            // descriptions, "Crédito" and "Débito" carry accents and differ from the unaccented
            // "Credito " and "Debito  " in ObterProdutos.
            return new List<TipoAjusteCartao>()
            {
                new TipoAjusteCartao() { Codigo = "1", Operadora = "001", Descricao = "Crédito" },
                new TipoAjusteCartao() { Codigo = "2", Operadora = "001", Descricao = "Débito" },
                new TipoAjusteCartao() { Codigo = "1", Operadora = "002", Descricao = "Crédito" },
                new TipoAjusteCartao() { Codigo = "2", Operadora = "002", Descricao = "Débito" },
                new TipoAjusteCartao() { Codigo = "1", Operadora = "003", Descricao = "Crédito" },
                new TipoAjusteCartao() { Codigo = "2", Operadora = "003", Descricao = "Débito" },
                new TipoAjusteCartao() { Codigo = "1", Operadora = "004", Descricao = "Crédito" },
                new TipoAjusteCartao() { Codigo = "2", Operadora = "004", Descricao = "Débito" },
                new TipoAjusteCartao() { Codigo = "1", Operadora = "005", Descricao = "Crédito" },
                new TipoAjusteCartao() { Codigo = "2", Operadora = "005", Descricao = "Débito" },
                new TipoAjusteCartao() { Codigo = "1", Operadora = "006", Descricao = "Crédito" },
                new TipoAjusteCartao() { Codigo = "2", Operadora = "006", Descricao = "Débito" },
            };
        }

        /// <summary>
        /// Links each adjustment reason to its adjustment type per brand: "00" to type "1" (credit)
        /// and "99" to type "2" (debit). Both codes must exist in ObterTipoDeAjuste for the same
        /// Operadora for the pairing to resolve.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            // There are twelve rows, one per (MotivoAjuste, Operadora) pair, so resolving a reason
            // for a brand yields a single type. Worked trace: reason "99" for Operadora "005"
            // matches the row with TipoAjuste "2", and looking up Codigo "2" with Operadora "005"
            // in ObterTipoDeAjuste gives "Débito". A reason with no row here resolves to no type
            // for any brand, even if a row for it exists in ObterMotivosDeAjuste.
            return new List<TipoMotivoAjusteCartao>()
            {
                new TipoMotivoAjusteCartao() { MotivoAjuste = "00", Operadora = "001", TipoAjuste = "1" },
                new TipoMotivoAjusteCartao() { MotivoAjuste = "99", Operadora = "001", TipoAjuste = "2" },
                new TipoMotivoAjusteCartao() { MotivoAjuste = "00", Operadora = "002", TipoAjuste = "1" },
                new TipoMotivoAjusteCartao() { MotivoAjuste = "99", Operadora = "002", TipoAjuste = "2" },
                new TipoMotivoAjusteCartao() { MotivoAjuste = "00", Operadora = "003", TipoAjuste = "1" },
                new TipoMotivoAjusteCartao() { MotivoAjuste = "99", Operadora = "003", TipoAjuste = "2" },
                new TipoMotivoAjusteCartao() { MotivoAjuste = "00", Operadora = "004", TipoAjuste = "1" },
                new TipoMotivoAjusteCartao() { MotivoAjuste = "99", Operadora = "004", TipoAjuste = "2" },
                new TipoMotivoAjusteCartao() { MotivoAjuste = "00", Operadora = "005", TipoAjuste = "1" },
                new TipoMotivoAjusteCartao() { MotivoAjuste = "99", Operadora = "005", TipoAjuste = "2" },
                new TipoMotivoAjusteCartao() { MotivoAjuste = "00", Operadora = "006", TipoAjuste = "1" },
                new TipoMotivoAjusteCartao() { MotivoAjuste = "99", Operadora = "006", TipoAjuste = "2" },
            };
        }

        /// <summary>
        /// A single catch-all code "00" per brand, so every transaction is classed under the same
        /// type.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            // With one row per brand, a lookup on Codigo "00" with any of the six Operadora values
            // finds exactly one row, described "Todas". Any other transaction code, including "0"
            // or "000", finds none. The code has the same two-character width as the reason codes,
            // but the two tables are looked up separately.
            return new List<TipoTransacaoCartao>()
            {
                new TipoTransacaoCartao() { Codigo = "00", Operadora = "001", Descricao = "Todas" },
                new TipoTransacaoCartao() { Codigo = "00", Operadora = "002", Descricao = "Todas" },
                new TipoTransacaoCartao() { Codigo = "00", Operadora = "003", Descricao = "Todas" },
                new TipoTransacaoCartao() { Codigo = "00", Operadora = "004", Descricao = "Todas" },
                new TipoTransacaoCartao() { Codigo = "00", Operadora = "005", Descricao = "Todas" },
                new TipoTransacaoCartao() { Codigo = "00", Operadora = "006", Descricao = "Todas" },
            };
        }

        /// <summary>
        /// Status codes "0" to "2" per brand. Descriptions are space-padded to nineteen characters,
        /// so trim before comparing or displaying.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            // There are three codes per brand, eighteen rows in all, grouped by brand in "0", "1",
            // "2" order. Example: Codigo "1" with Operadora "004" yields "Liquidação Normal  ",
            // which trims to "Liquidação Normal". The descriptions contain "ç" and "ã", and
            // "Liquid.Antecipada" is abbreviated with no space after the dot, so text matching on
            // them needs that exact form.
            return new List<StatusDoCreditoCartao>()
            {
                new StatusDoCreditoCartao() { Codigo = "0", Operadora = "001", Descricao = "Previsão           " },
                new StatusDoCreditoCartao() { Codigo = "1", Operadora = "001", Descricao = "Liquidação Normal  " },
                new StatusDoCreditoCartao() { Codigo = "2", Operadora = "001", Descricao = "Liquid.Antecipada  " },
                new StatusDoCreditoCartao() { Codigo = "0", Operadora = "002", Descricao = "Previsão           " },
                new StatusDoCreditoCartao() { Codigo = "1", Operadora = "002", Descricao = "Liquidação Normal  " },
                new StatusDoCreditoCartao() { Codigo = "2", Operadora = "002", Descricao = "Liquid.Antecipada  " },
                new StatusDoCreditoCartao() { Codigo = "0", Operadora = "003", Descricao = "Previsão           " },
                new StatusDoCreditoCartao() { Codigo = "1", Operadora = "003", Descricao = "Liquidação Normal  " },
                new StatusDoCreditoCartao() { Codigo = "2", Operadora = "003", Descricao = "Liquid.Antecipada  " },
                new StatusDoCreditoCartao() { Codigo = "0", Operadora = "004", Descricao = "Previsão           " },
                new StatusDoCreditoCartao() { Codigo = "1", Operadora = "004", Descricao = "Liquidação Normal  " },
                new StatusDoCreditoCartao() { Codigo = "2", Operadora = "004", Descricao = "Liquid.Antecipada  " },
                new StatusDoCreditoCartao() { Codigo = "0", Operadora = "005", Descricao = "Previsão           " },
                new StatusDoCreditoCartao() { Codigo = "1", Operadora = "005", Descricao = "Liquidação Normal  " },
                new StatusDoCreditoCartao() { Codigo = "2", Operadora = "005", Descricao = "Liquid.Antecipada  " },
                new StatusDoCreditoCartao() { Codigo = "0", Operadora = "006", Descricao = "Previsão           " },
                new StatusDoCreditoCartao() { Codigo = "1", Operadora = "006", Descricao = "Liquidação Normal  " },
                new StatusDoCreditoCartao() { Codigo = "2", Operadora = "006", Descricao = "Liquid.Antecipada  " },
            };
        }

        /// <summary>
        /// Maps each Operadora value to the brand name. A Dictionary rejects duplicate keys, so
        /// adding an existing code throws when the object is built.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            // The keys are the same three-character strings used in the Operadora field of every
            // list above. The default string comparer is ordinal and case-sensitive, so a lookup
            // with "1" or " 001" misses. Reading a missing key through the indexer then throws
            // KeyNotFoundException, while TryGetValue returns false and leaves the name null.
            // Example: the key "006" returns "SiTef", the same text as the Descricao of the "ST"
            // row in ObterBandeiras.
            return new Dictionary<string, string>
            {
                { "001", "ValeCard" },
                { "002", "ValeShop" },
                { "003", "Cred-System" },
                { "004", "Fit Card" },
                { "005", "Gold Card" },
                { "006", "SiTef" },
            };
        }

    }
}
