/*
 * Supplies fixed lookup tables for one card operator's codes: card brands, products, capture
 * channels, adjustment reasons and categories, the link between reasons and categories,
 * transaction types, credit statuses and the operator itself. Every row carries the operator key
 * "002", the same key that ObterOperadoras maps to "Ralnodex". Each method builds and returns a
 * brand-new collection on every call and reads no shared state, so the methods can be called in
 * any order and any number of times. Reasons and categories are tied together only through
 * ObterRelacaoDeMotivoDeAjusteETipoDeAjuste, which refers to both tables by code.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex
{
    /// <summary>
    /// Provides the operator-specific tables by overriding the list methods declared in
    /// TabelasOperadoraCartao. The class has no fields and no constructor logic, so every instance
    /// gives identical results. To add a code or change a description, edit the literal in the
    /// matching method. Nothing here derives, validates or caches values, so uniqueness of codes
    /// and consistency between tables rest entirely on the literals themselves.
    /// </summary>
    public class TabelasDaRalnodex : TabelasOperadoraCartao
    {
        /// <summary>
        /// Returns the card brands: fourteen entries keyed by three-character, zero-padded codes.
        /// The codes are not contiguous (001, 002, 003, then 006, 007, 009 and so on up to 072), so
        /// callers cannot treat a code as an index into the list or assume every number in a range
        /// exists.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            // Codes are strings, not numbers, so a lookup by string equality must use the padded
            // form: "7" or "07" will not find the ELO entry stored as "007". Keep each Codigo
            // unique when adding rows, because nothing in this method checks for duplicates and a
            // first-match lookup would hide any later row with the same code.
            var bandeiras = new List<BandeiraCartao>
            {
                new BandeiraCartao{ Codigo = "001", Operadora = "002", Descricao = "VISA" },
                new BandeiraCartao{ Codigo = "002", Operadora = "002", Descricao = "Mastercard" },
                new BandeiraCartao{ Codigo = "003", Operadora = "002", Descricao = "Amex" },
                new BandeiraCartao{ Codigo = "006", Operadora = "002", Descricao = "Sorocred" },
                new BandeiraCartao{ Codigo = "007", Operadora = "002", Descricao = "ELO" },
                new BandeiraCartao{ Codigo = "009", Operadora = "002", Descricao = "Diners" },
                new BandeiraCartao{ Codigo = "011", Operadora = "002", Descricao = "Agiplan" },
                new BandeiraCartao{ Codigo = "015", Operadora = "002", Descricao = "Banescard" },
                new BandeiraCartao{ Codigo = "023", Operadora = "002", Descricao = "Cabal" },
                new BandeiraCartao{ Codigo = "029", Operadora = "002", Descricao = "Credsystem" },
                new BandeiraCartao{ Codigo = "035", Operadora = "002", Descricao = "Esplanada" },
                new BandeiraCartao{ Codigo = "040", Operadora = "002", Descricao = "Hipercard" },
                new BandeiraCartao{ Codigo = "064", Operadora = "002", Descricao = "Credz" },
                new BandeiraCartao{ Codigo = "072", Operadora = "002", Descricao = "Hiper" },
            };
            // The list is created on this call, so a caller that adds, removes or edits entries
            // changes only its own copy; the next call rebuilds all fourteen original rows.
            return bandeiras;
        }

        /// <summary>
        /// Returns the card products, keyed by three-character codes running from "001" to "380"
        /// with gaps. Product codes reuse values that also appear as brand codes with different
        /// meanings: "001" is VISA in ObterBandeiras but "Agiplan crédito à vista" here, and "007"
        /// is ELO there but "Esplanada parcelado loja" here. A code therefore only means something
        /// together with the table it is looked up in.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            // No field on these rows links a product to a BandeiraCartao entry; the brand appears
            // only inside the description text. Several numbers are skipped (for example "029",
            // "030" and "034" are absent), so a product code outside this list simply has no match
            // rather than falling into a neighbouring entry. Descriptions are stored exactly as
            // written, including their spacing.
            var produtos = new List<ProdutoDoCartao>
            {
                new ProdutoDoCartao{ Codigo = "001", Operadora = "002", Descricao = "Agiplan crédito à vista" },
                new ProdutoDoCartao{ Codigo = "002", Operadora = "002", Descricao = "Agiplan parcelado loja" },
                new ProdutoDoCartao{ Codigo = "003", Operadora = "002", Descricao = "Banescard crédito à vista" },
                new ProdutoDoCartao{ Codigo = "004", Operadora = "002", Descricao = "Banescard parcelado loja" },
                new ProdutoDoCartao{ Codigo = "005", Operadora = "002", Descricao = "Esplanada crédito à vista" },
                new ProdutoDoCartao{ Codigo = "006", Operadora = "002", Descricao = "Credz crédito à vista" },
                new ProdutoDoCartao{ Codigo = "007", Operadora = "002", Descricao = "Esplanada parcelado loja" },
                new ProdutoDoCartao{ Codigo = "008", Operadora = "002", Descricao = "Credz parcelado loja" },
                new ProdutoDoCartao{ Codigo = "009", Operadora = "002", Descricao = "Elo Crediário" },
                new ProdutoDoCartao{ Codigo = "010", Operadora = "002", Descricao = "Mastercard crédito à vista" },
                new ProdutoDoCartao{ Codigo = "011", Operadora = "002", Descricao = "Maestro" },
                new ProdutoDoCartao{ Codigo = "012", Operadora = "002", Descricao = "Mastercard parcelado loja" },
                new ProdutoDoCartao{ Codigo = "013", Operadora = "002", Descricao = "Elo Construcard" },
                new ProdutoDoCartao{ Codigo = "014", Operadora = "002", Descricao = "Elo Agro Débito" },
                new ProdutoDoCartao{ Codigo = "015", Operadora = "002", Descricao = "Elo Agro Custeio" },
                new ProdutoDoCartao{ Codigo = "016", Operadora = "002", Descricao = "Elo Agro Investimento" },
                new ProdutoDoCartao{ Codigo = "017", Operadora = "002", Descricao = "Elo Agro Custeio + Débito" },
                new ProdutoDoCartao{ Codigo = "018", Operadora = "002", Descricao = "Elo Agro Investimento + Débito" },
                new ProdutoDoCartao{ Codigo = "019", Operadora = "002", Descricao = "Discover crédito à vista" },
                new ProdutoDoCartao{ Codigo = "020", Operadora = "002", Descricao = "Diners crédito à vista" },
                new ProdutoDoCartao{ Codigo = "021", Operadora = "002", Descricao = "Diners parcelado loja" },
                new ProdutoDoCartao{ Codigo = "022", Operadora = "002", Descricao = "Agro Custeio + Electron" },
                new ProdutoDoCartao{ Codigo = "023", Operadora = "002", Descricao = "Agro Investimento + Electron" },
                new ProdutoDoCartao{ Codigo = "024", Operadora = "002", Descricao = "FCO Investimento" },
                new ProdutoDoCartao{ Codigo = "025", Operadora = "002", Descricao = "Agro Electron" },
                new ProdutoDoCartao{ Codigo = "026", Operadora = "002", Descricao = "Agro Custeio" },
                new ProdutoDoCartao{ Codigo = "027", Operadora = "002", Descricao = "Agro Investimento" },
                new ProdutoDoCartao{ Codigo = "028", Operadora = "002", Descricao = "FCO Giro" },
                new ProdutoDoCartao{ Codigo = "031", Operadora = "002", Descricao = "Pré-Pago VISA Débito" },
                new ProdutoDoCartao{ Codigo = "032", Operadora = "002", Descricao = "Pré-Pago VISA Crédito" },
                new ProdutoDoCartao{ Codigo = "033", Operadora = "002", Descricao = "JCB" },
                new ProdutoDoCartao{ Codigo = "035", Operadora = "002", Descricao = "Pré-Pago VISA Carnê" },
                new ProdutoDoCartao{ Codigo = "036", Operadora = "002", Descricao = "Saque com cartão de Débito VISA" },
                new ProdutoDoCartao{ Codigo = "037", Operadora = "002", Descricao = "Flex Car Visa Vale" },
                new ProdutoDoCartao{ Codigo = "038", Operadora = "002", Descricao = "Credsystem crédito à vista" },
                new ProdutoDoCartao{ Codigo = "039", Operadora = "002", Descricao = "Credsystem parcelado loja" },
                new ProdutoDoCartao{ Codigo = "040", Operadora = "002", Descricao = "Visa Crédito à vista" },
                new ProdutoDoCartao{ Codigo = "041", Operadora = "002", Descricao = "Visa Electron Débito à vista" },
                new ProdutoDoCartao{ Codigo = "042", Operadora = "002", Descricao = "Visa Pedágio" },
                new ProdutoDoCartao{ Codigo = "043", Operadora = "002", Descricao = "Visa Parcelado Loja" },
                new ProdutoDoCartao{ Codigo = "044", Operadora = "002", Descricao = "Visa Electron Pré-Datado" },
                new ProdutoDoCartao{ Codigo = "045", Operadora = "002", Descricao = "Alelo Refeição (Bandeira Visa/Elo)" },
                new ProdutoDoCartao{ Codigo = "046", Operadora = "002", Descricao = "Alelo Alimentação (Bandeira Visa/Elo)" },
                new ProdutoDoCartao{ Codigo = "058", Operadora = "002", Descricao = "Elo Cultura" },
                new ProdutoDoCartao{ Codigo = "059", Operadora = "002", Descricao = "Alelo Auto" },
                new ProdutoDoCartao{ Codigo = "061", Operadora = "002", Descricao = "Sorocred Crédito à vista" },
                new ProdutoDoCartao{ Codigo = "062", Operadora = "002", Descricao = "Sorocred Parcelado Loja" },
                new ProdutoDoCartao{ Codigo = "064", Operadora = "002", Descricao = "Visa Crediário" },
                new ProdutoDoCartao{ Codigo = "065", Operadora = "002", Descricao = "Alelo Refeição (Bandeira Elo)" },
                new ProdutoDoCartao{ Codigo = "066", Operadora = "002", Descricao = "Alelo Alimentação (Bandeira Elo)" },
                new ProdutoDoCartao{ Codigo = "067", Operadora = "002", Descricao = "Visa Capital de Giro" },
                new ProdutoDoCartao{ Codigo = "068", Operadora = "002", Descricao = "Visa Crédito Imobiliário" },
                new ProdutoDoCartao{ Codigo = "069", Operadora = "002", Descricao = "Cultura Visa Vale" },
                new ProdutoDoCartao{ Codigo = "070", Operadora = "002", Descricao = "Elo Crédito" },
                new ProdutoDoCartao{ Codigo = "071", Operadora = "002", Descricao = "Elo Débito à vista" },
                new ProdutoDoCartao{ Codigo = "072", Operadora = "002", Descricao = "Elo Parcelado loja" },
                new ProdutoDoCartao{ Codigo = "073", Operadora = "002", Descricao = "Pré-Pago VISA Cash" },
                new ProdutoDoCartao{ Codigo = "079", Operadora = "002", Descricao = "Pagamento Carnê Visa Electron" },
                new ProdutoDoCartao{ Codigo = "080", Operadora = "002", Descricao = "Visa Crédito Conversor de Moeda" },
                new ProdutoDoCartao{ Codigo = "081", Operadora = "002", Descricao = "Mastercard Crédito Especializado (*)" },
                new ProdutoDoCartao{ Codigo = "082", Operadora = "002", Descricao = "Amex crédito à vista " },
                new ProdutoDoCartao{ Codigo = "083", Operadora = "002", Descricao = "Amex parcelado loja " },
                new ProdutoDoCartao{ Codigo = "089", Operadora = "002", Descricao = "Elo Crédito Imobiliário" },
                new ProdutoDoCartao{ Codigo = "091", Operadora = "002", Descricao = "Elo Crédito Especializado (*)" },
                new ProdutoDoCartao{ Codigo = "094", Operadora = "002", Descricao = "Banescard Débito" },
                new ProdutoDoCartao{ Codigo = "096", Operadora = "002", Descricao = "Cabal Crédito à vista" },
                new ProdutoDoCartao{ Codigo = "097", Operadora = "002", Descricao = "Cabal Débito" },
                new ProdutoDoCartao{ Codigo = "098", Operadora = "002", Descricao = "Cabal Parcelado Loja" },
                new ProdutoDoCartao{ Codigo = "107", Operadora = "002", Descricao = "Pré-Pago MASTER Carnê" },
                new ProdutoDoCartao{ Codigo = "110", Operadora = "002", Descricao = "Pré-Pago MASTER Crédito" },
                new ProdutoDoCartao{ Codigo = "111", Operadora = "002", Descricao = "Pré-Pago MASTER Carnê" },
                new ProdutoDoCartao{ Codigo = "161", Operadora = "002", Descricao = "Hiper crédito à vista    " },
                new ProdutoDoCartao{ Codigo = "162", Operadora = "002", Descricao = "Hiper débito à vista     " },
                new ProdutoDoCartao{ Codigo = "163", Operadora = "002", Descricao = "Hiper parcelado loja     " },
                new ProdutoDoCartao{ Codigo = "164", Operadora = "002", Descricao = "Hipercard crédito à vista" },
                new ProdutoDoCartao{ Codigo = "165", Operadora = "002", Descricao = "Hipercard parcelado loja " },
                new ProdutoDoCartao{ Codigo = "269", Operadora = "002", Descricao = "Pré-Pago ELO Carnê" },
                new ProdutoDoCartao{ Codigo = "270", Operadora = "002", Descricao = "Pré-Pago ELO Crédito" },
                new ProdutoDoCartao{ Codigo = "271", Operadora = "002", Descricao = "Pré-Pago ELO Débito" },
                new ProdutoDoCartao{ Codigo = "342", Operadora = "002", Descricao = "Master Pedágio" },
                new ProdutoDoCartao{ Codigo = "377", Operadora = "002", Descricao = "Elo Carnê" },
                new ProdutoDoCartao{ Codigo = "378", Operadora = "002", Descricao = "Master Carnê" },
                new ProdutoDoCartao{ Codigo = "380", Operadora = "002", Descricao = "Mastercard Crédito Conversor de Moeda" }
            };

            // A fresh list on each call, so changes a caller makes to it never reach later
            // callers.
            return produtos;
        }

        /// <summary>
        /// Returns the capture channels: nine entries coded "01" to "09" without gaps. Unlike
        /// brands and products these codes are two characters wide, so a three-character value such
        /// as "001" will not match any of them, and "1" without its leading zero will not match
        /// "01" either.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            // These two-digit codes coincide with codes in other tables: "01" is also the first
            // adjustment reason, the first adjustment category and the first transaction type, and
            // means something different in each. Keep lookups scoped to this list when resolving a
            // capture channel.
            var tiposDeCaptura = new List<TipoCapturaCartao>
            {
                new TipoCapturaCartao{ Codigo = "01", Operadora = "002", Descricao = "POS (Point of Sale)" },
                new TipoCapturaCartao{ Codigo = "02", Operadora = "002", Descricao = "PDV (Ponto de Venda) ou TEF" },
                new TipoCapturaCartao{ Codigo = "03", Operadora = "002", Descricao = "e-Commerce (Comércio Eletrônico)" },
                new TipoCapturaCartao{ Codigo = "04", Operadora = "002", Descricao = "EDI (Troca Eletrônica de Dados)" },
                new TipoCapturaCartao{ Codigo = "05", Operadora = "002", Descricao = "ADP/BSP/Post-In (Manual)" },
                new TipoCapturaCartao{ Codigo = "06", Operadora = "002", Descricao = "Manual" },
                new TipoCapturaCartao{ Codigo = "07", Operadora = "002", Descricao = "URA/CVA" },
                new TipoCapturaCartao{ Codigo = "08", Operadora = "002", Descricao = "Mobile" },
                new TipoCapturaCartao{ Codigo = "09", Operadora = "002", Descricao = "Moedeiro Eletrônico em Rede" }
            };

            // Built anew on each call, like every other table here.
            return tiposDeCaptura;
        }

        /// <summary>
        /// Returns the adjustment reasons: eighty-one entries coded "01" to "81" without gaps. A
        /// reason has no category field of its own; its category comes from the row with the same
        /// code in ObterRelacaoDeMotivoDeAjusteETipoDeAjuste. Adding a reason here therefore also
        /// calls for a matching row there, or the new reason will resolve to no category.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            // Many reasons come in pairs where one entry records a charge or block and a later one
            // its reversal. For instance "16" is a block of value by court order and "32" reverses
            // it; "18" charges an operational fee and "34" reverses that charge. Each side of a
            // pair has its own row in the relation table, with "16" mapped to category "02" and
            // "32" mapped to "01", so a charge and its reversal do not necessarily share a
            // category.
            var motivosAjuste = new List<MotivoAjusteCartao>
            {
                new MotivoAjusteCartao{ Codigo = "01", Operadora = "002", Descricao = "Acerto de correção monetária" },
                new MotivoAjusteCartao{ Codigo = "02", Operadora = "002", Descricao = "Acerto de data de pagamento" },
                new MotivoAjusteCartao{ Codigo = "03", Operadora = "002", Descricao = "Acerto de taxa de comissão" },
                new MotivoAjusteCartao{ Codigo = "04", Operadora = "002", Descricao = "Acerto de valores não processados" },
                new MotivoAjusteCartao{ Codigo = "05", Operadora = "002", Descricao = "Acerto de valores não recebidos" },
                new MotivoAjusteCartao{ Codigo = "06", Operadora = "002", Descricao = "Acerto de valores não reconhecidos" },
                new MotivoAjusteCartao{ Codigo = "07", Operadora = "002", Descricao = "Acerto de valores negociados" },
                new MotivoAjusteCartao{ Codigo = "08", Operadora = "002", Descricao = "Acerto de valores processados indevidamente" },
                new MotivoAjusteCartao{ Codigo = "09", Operadora = "002", Descricao = "Acerto de lançamento não compensado em conta-corrente" },
                new MotivoAjusteCartao{ Codigo = "10", Operadora = "002", Descricao = "Acerto referente valores contestados" },
                new MotivoAjusteCartao{ Codigo = "11", Operadora = "002", Descricao = "Acerto temporário de valores contestados" },
                new MotivoAjusteCartao{ Codigo = "12", Operadora = "002", Descricao = "Acertos diversos" },
                new MotivoAjusteCartao{ Codigo = "13", Operadora = "002", Descricao = "Acordo de cobrança" },
                new MotivoAjusteCartao{ Codigo = "14", Operadora = "002", Descricao = "Acordo jurídico" },
                new MotivoAjusteCartao{ Codigo = "15", Operadora = "002", Descricao = "Aplicação de multa Programa Monitoria Chargeback" },
                new MotivoAjusteCartao{ Codigo = "16", Operadora = "002", Descricao = "Bloqueio de valor por ordem judicial" },
                new MotivoAjusteCartao{ Codigo = "17", Operadora = "002", Descricao = "Cancelamento da venda" },
                new MotivoAjusteCartao{ Codigo = "18", Operadora = "002", Descricao = "Cobrança de tarifa operacional" },
                new MotivoAjusteCartao{ Codigo = "19", Operadora = "002", Descricao = "Cobrança mensal Lynx Comércio" },
                new MotivoAjusteCartao{ Codigo = "20", Operadora = "002", Descricao = "Cobrança Plano Ralnodex" },
                new MotivoAjusteCartao{ Codigo = "21", Operadora = "002", Descricao = "Contrato de caução" },
                new MotivoAjusteCartao{ Codigo = "22", Operadora = "002", Descricao = "Crédito de devolução do cancelamento – banco emissor" },
                new MotivoAjusteCartao{ Codigo = "23", Operadora = "002", Descricao = "Crédito EC – referente contestação portador" },
                new MotivoAjusteCartao{ Codigo = "24", Operadora = "002", Descricao = "Crédito por cancelamento rejeitado – Ralnodex" },
                new MotivoAjusteCartao{ Codigo = "25", Operadora = "002", Descricao = "Processamento do débito duplicado – Visa Pedágio" },
                new MotivoAjusteCartao{ Codigo = "26", Operadora = "002", Descricao = "Débito por venda realizada sem a leitura do chip" },
                new MotivoAjusteCartao{ Codigo = "27", Operadora = "002", Descricao = "Débito por venda rejeitada no sistema – Ralnodex" },
                new MotivoAjusteCartao{ Codigo = "28", Operadora = "002", Descricao = "Débito referente à contestação do portador" },
                new MotivoAjusteCartao{ Codigo = "29", Operadora = "002", Descricao = "Estorno de acordo jurídico" },
                new MotivoAjusteCartao{ Codigo = "30", Operadora = "002", Descricao = "Estorno de contrato de caução" },
                new MotivoAjusteCartao{ Codigo = "31", Operadora = "002", Descricao = "Estorno de acordo de cobrança" },
                new MotivoAjusteCartao{ Codigo = "32", Operadora = "002", Descricao = "Estorno de bloqueio de valor por ordem judicial" },
                new MotivoAjusteCartao{ Codigo = "33", Operadora = "002", Descricao = "Estorno de cancelamento de venda" },
                new MotivoAjusteCartao{ Codigo = "34", Operadora = "002", Descricao = "Estorno de cobrança de tarifa operacional" },
                new MotivoAjusteCartao{ Codigo = "35", Operadora = "002", Descricao = "Estorno de cobrança mensal Lynx Comércio" },
                new MotivoAjusteCartao{ Codigo = "36", Operadora = "002", Descricao = "Estorno de cobrança Plano Ralnodex" },
                new MotivoAjusteCartao{ Codigo = "37", Operadora = "002", Descricao = "Estorno de débito venda sem a leitura do Chip" },
                new MotivoAjusteCartao{ Codigo = "38", Operadora = "002", Descricao = "Estorno de incentivo comercial" },
                new MotivoAjusteCartao{ Codigo = "39", Operadora = "002", Descricao = "Estorno de Multa Programa Monitoria Chargeback" },
                new MotivoAjusteCartao{ Codigo = "40", Operadora = "002", Descricao = "Estorno de rejeição ARV" },
                new MotivoAjusteCartao{ Codigo = "41", Operadora = "002", Descricao = "Estorno de reversão de duplicidade do pagamento - ARV" },
                new MotivoAjusteCartao{ Codigo = "42", Operadora = "002", Descricao = "Estorno de tarifa de cadastro" },
                new MotivoAjusteCartao{ Codigo = "43", Operadora = "002", Descricao = "Estorno de extrato papel" },
                new MotivoAjusteCartao{ Codigo = "44", Operadora = "002", Descricao = "Estorno de processamento duplicado de débito - Visa Pedágio" },
                new MotivoAjusteCartao{ Codigo = "45", Operadora = "002", Descricao = "Incentivo comercial" },
                new MotivoAjusteCartao{ Codigo = "46", Operadora = "002", Descricao = "Incentivo por venda de Recarga" },
                new MotivoAjusteCartao{ Codigo = "47", Operadora = "002", Descricao = "Regularização de rejeição ARV" },
                new MotivoAjusteCartao{ Codigo = "48", Operadora = "002", Descricao = "Reversão de duplicidade do pagamento - ARV" },
                new MotivoAjusteCartao{ Codigo = "49", Operadora = "002", Descricao = "Tarifa de cadastro" },
                new MotivoAjusteCartao{ Codigo = "50", Operadora = "002", Descricao = "Tarifa de extrato no papel" },
                new MotivoAjusteCartao{ Codigo = "51", Operadora = "002", Descricao = "Aceleração de débito de antecipação" },
                new MotivoAjusteCartao{ Codigo = "52", Operadora = "002", Descricao = "Débito por descumprimento de cláusula contratual" },
                new MotivoAjusteCartao{ Codigo = "53", Operadora = "002", Descricao = "Débito por cancelamento de venda" },
                new MotivoAjusteCartao{ Codigo = "54", Operadora = "002", Descricao = "Débito por não reconhecimento de compra" },
                new MotivoAjusteCartao{ Codigo = "55", Operadora = "002", Descricao = "Débito por venda com cartão com validade vencida" },
                new MotivoAjusteCartao{ Codigo = "56", Operadora = "002", Descricao = "Débito por não reconhecimento de compra" },
                new MotivoAjusteCartao{ Codigo = "57", Operadora = "002", Descricao = "Débito por cancelamento e/ou devolução dos serviços" },
                new MotivoAjusteCartao{ Codigo = "58", Operadora = "002", Descricao = "Débito por transação irregular" },
                new MotivoAjusteCartao{ Codigo = "59", Operadora = "002", Descricao = "Débito por não entrega da mercadoria" },
                new MotivoAjusteCartao{ Codigo = "60", Operadora = "002", Descricao = "Débito por serviços não prestados" },
                new MotivoAjusteCartao{ Codigo = "61", Operadora = "002", Descricao = "Débito efetuado venda sem código de autorização" },
                new MotivoAjusteCartao{ Codigo = "62", Operadora = "002", Descricao = "Débito efetuado venda com número cartão inválido" },
                new MotivoAjusteCartao{ Codigo = "63", Operadora = "002", Descricao = "Débito por cópia de CV e/ou documento não atendido" },
                new MotivoAjusteCartao{ Codigo = "64", Operadora = "002", Descricao = "Débito venda efetuada com autorização negada" },
                new MotivoAjusteCartao{ Codigo = "65", Operadora = "002", Descricao = "Débito envio de CV e/ou documento ilegível" },
                new MotivoAjusteCartao{ Codigo = "66", Operadora = "002", Descricao = "Débito por venda efetuada sem leitura de chip" },
                new MotivoAjusteCartao{ Codigo = "67", Operadora = "002", Descricao = "Débito por venda em outra moeda" },
                new MotivoAjusteCartao{ Codigo = "68", Operadora = "002", Descricao = "Débito venda processada incorretamente" },
                new MotivoAjusteCartao{ Codigo = "69", Operadora = "002", Descricao = "Débito por cancelamento de venda" },
                new MotivoAjusteCartao{ Codigo = "70", Operadora = "002", Descricao = "Débito por crédito em duplicidade" },
                new MotivoAjusteCartao{ Codigo = "71", Operadora = "002", Descricao = "Débito por documentos solicitados e não recebidos" },
                new MotivoAjusteCartao{ Codigo = "72", Operadora = "002", Descricao = "Débito envio de CV e/ou documento incorreto" },
                new MotivoAjusteCartao{ Codigo = "73", Operadora = "002", Descricao = "Débito por envio de CV e/ou documento fora do prazo" },
                new MotivoAjusteCartao{ Codigo = "74", Operadora = "002", Descricao = "Débito por não reconhecimento de despesa" },
                new MotivoAjusteCartao{ Codigo = "75", Operadora = "002", Descricao = "Débito documentação solicitada incompleta" },
                new MotivoAjusteCartao{ Codigo = "76", Operadora = "002", Descricao = "Débito estabelecimento não possui CV e/ou Doc." },
                new MotivoAjusteCartao{ Codigo = "77", Operadora = "002", Descricao = "Programa de monitoria de chargeback" },
                new MotivoAjusteCartao{ Codigo = "78", Operadora = "002", Descricao = "Serviços Score" },
                new MotivoAjusteCartao{ Codigo = "79", Operadora = "002", Descricao = "Reagendamento do débito de antecipação" },
                new MotivoAjusteCartao{ Codigo = "80", Operadora = "002", Descricao = "Ajuste do débito de cessão" },
                new MotivoAjusteCartao{ Codigo = "81", Operadora = "002", Descricao = "Ralnodex e-Commerce" }
            };

            // Returned as a new list; callers may filter or sort it without affecting other calls.
            return motivosAjuste;
        }

        /// <summary>
        /// Returns the six adjustment categories coded "01" to "06". Each one is referenced by at
        /// least one reason in the relation table: "02" only by reason "16", "03" only by reason
        /// "17" and "05" only by reason "80", while "01", "04" and "06" each group many reasons.
        /// </summary>
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            // Reasons point at these categories by code, so renumbering a category means updating
            // every TipoAjuste value in the relation list that uses the old code; otherwise those
            // reasons resolve to no category or to the wrong one.
            var tiposDeAjuste = new List<TipoAjusteCartao>
            {
                new TipoAjusteCartao{ Codigo = "01", Operadora = "002", Descricao = "Acerto" },
                new TipoAjusteCartao{ Codigo = "02", Operadora = "002", Descricao = "Bloqueio" },
                new TipoAjusteCartao{ Codigo = "03", Operadora = "002", Descricao = "Cancelamento" },
                new TipoAjusteCartao{ Codigo = "04", Operadora = "002", Descricao = "Cobrança" },
                new TipoAjusteCartao{ Codigo = "05", Operadora = "002", Descricao = "Certo/Cobrança" },
                new TipoAjusteCartao{ Codigo = "06", Operadora = "002", Descricao = "Chargeback" }
            };

            // A new list per call, holding the six categories in code order.
            return tiposDeAjuste;
        }

        /// <summary>
        /// Returns the link table between adjustment reasons and categories: one row per reason,
        /// covering "01" through "81", each naming exactly one TipoAjuste. To resolve a reason's
        /// category, find the row whose MotivoAjuste equals the reason code, then find the
        /// TipoAjusteCartao whose Codigo equals that row's TipoAjuste. Rows carry no Codigo or
        /// Descricao of their own; the pair of codes is the whole content.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            // Worked example: reason "17" (Cancelamento da venda) maps to "03" (Cancelamento),
            // reason "28" (Débito referente à contestação do portador) maps to "06" (Chargeback)
            // and reason "80" (Ajuste do débito de cessão) maps to "05". Overall, reasons 28, 52
            // to 77 and 81 resolve to "06"; 18 to 20, 49, 50 and 78 resolve to "04"; 16 resolves
            // to "02"; and all the rest resolve to "01". If a reason were listed twice, a
            // first-match lookup would ignore the second row, so keep exactly one row per reason.
            var relacao = new List<TipoMotivoAjusteCartao>
            {
                new TipoMotivoAjusteCartao{ MotivoAjuste = "01", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "02", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "03", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "04", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "05", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "06", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "07", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "08", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "09", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "10", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "11", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "12", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "13", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "14", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "15", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "16", Operadora = "002", TipoAjuste = "02" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "17", Operadora = "002", TipoAjuste = "03" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "18", Operadora = "002", TipoAjuste = "04" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "19", Operadora = "002", TipoAjuste = "04" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "20", Operadora = "002", TipoAjuste = "04" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "21", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "22", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "23", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "24", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "25", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "26", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "27", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "28", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "29", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "30", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "31", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "32", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "33", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "34", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "35", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "36", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "37", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "38", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "39", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "40", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "41", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "42", Operadora = "002", TipoAjuste = "01" },  
                new TipoMotivoAjusteCartao{ MotivoAjuste = "43", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "44", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "45", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "46", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "47", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "48", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "49", Operadora = "002", TipoAjuste = "04" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "50", Operadora = "002", TipoAjuste = "04" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "51", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "52", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "53", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "54", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "55", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "56", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "57", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "58", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "59", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "60", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "61", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "62", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "63", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "64", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "65", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "66", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "67", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "68", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "69", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "70", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "71", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "72", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "73", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "74", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "75", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "76", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "77", Operadora = "002", TipoAjuste = "06" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "78", Operadora = "002", TipoAjuste = "04" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "79", Operadora = "002", TipoAjuste = "01" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "80", Operadora = "002", TipoAjuste = "05" },
                new TipoMotivoAjusteCartao{ MotivoAjuste = "81", Operadora = "002", TipoAjuste = "06" }
            };

            // A fresh list each call, so the mapping cannot be altered by a previous caller.
            return relacao;
        }

        /// <summary>
        /// Returns five transaction types coded "01" to "05", distinguishing a sale from a credit
        /// adjustment, a debit adjustment, a charge under the operator's plan and a rescheduling.
        /// Like the other two-digit tables, the codes must be compared with their leading zero.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            // These codes overlap the two-digit codes of capture channels, reasons and categories,
            // so a value such as "02" means "Ajuste a Crédito" only when read against this list;
            // in ObterTipoDeCaptura the same string means a PDV or TEF capture.
            var tipos = new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao{ Codigo = "01", Operadora = "002", Descricao = "Venda" },
                new TipoTransacaoCartao{ Codigo = "02", Operadora = "002", Descricao = "Ajuste a Crédito" },
                new TipoTransacaoCartao{ Codigo = "03", Operadora = "002", Descricao = "Ajuste a Débito" },
                new TipoTransacaoCartao{ Codigo = "04", Operadora = "002", Descricao = "Plano Ralnodex" },
                new TipoTransacaoCartao{ Codigo = "05", Operadora = "002", Descricao = "Reagendamento" },
            };

            // Returned as a new list, like the other tables.
            return tipos;
        }

        /// <summary>
        /// Returns the four credit statuses. This is the only table whose codes start at "00"
        /// rather than "01", so "00" is a valid code here and means Agendado; code that treats "00"
        /// or zero as empty or missing would lose every scheduled credit.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            // Statuses are "00" Agendado, "01" Pago, "02" Enviado para o Banco and "03" A
            // Confirmar. The trailing comma after the last initializer is allowed by C# and adds
            // no entry.
            var status = new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao{ Codigo = "00", Operadora = "002", Descricao = "Agendado" },
                new StatusDoCreditoCartao{ Codigo = "01", Operadora = "002", Descricao = "Pago" },
                new StatusDoCreditoCartao{ Codigo = "02", Operadora = "002", Descricao = "Enviado para o Banco" },
                new StatusDoCreditoCartao{ Codigo = "03", Operadora = "002", Descricao = "A Confirmar" },
            };

            // Built anew on each call.
            return status;
        }

        /// <summary>
        /// Returns a map from operator key to operator name holding a single pair, "002" to
        /// "Ralnodex". Every row in the other tables, the relation rows included, carries this same
        /// key in its Operadora field, so it is the value to match when joining any of those rows
        /// back to the operator.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            // A new dictionary per call, so a caller may add other operators to its own copy
            // without affecting anyone else.
            var operadoras = new Dictionary<string, string>();
            // Dictionary.Add throws ArgumentException if the key is already present, so adding
            // "002" a second time, here or in a caller's copy, fails instead of replacing the
            // name.
            operadoras.Add("002", "Ralnodex");
            return operadoras;
        }
    }
}
