/*
 * Supplies fixed lookup tables for this statement layout: card brands, products, capture types,
 * adjustment reasons and types, the link between them, transaction types and credit statuses, all
 * keyed by operator. Each table method holds one template list and repeats every entry once for
 * each key returned by ObterOperadoras, putting that key in Operadora, so the result is the cross
 * product of operators and templates. ObterProdutos builds on the already expanded output of
 * ObterBandeiras rather than on the operators directly. No state is kept between calls: each call
 * rebuilds its templates and the operator dictionary and returns new lists.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.EExtrato.V64
{
    /// <summary>
    /// Overrides each table accessor of TabelasOperadoraCartao with tables for this layout. The
    /// Operadora value written in every template entry is never read by the methods below; the
    /// operator on each result comes from the ObterOperadoras keys instead.
    /// </summary>
    public class TabelasDaEExtratoV64 : TabelasOperadoraCartao
    {
        /// <summary>
        /// Returns one BandeiraCartao per pair of operator key and brand template, grouped by
        /// operator because the operator loop is outermost. With N operator keys and M templates
        /// the list holds N × M entries, and Codigo repeats across operators, so Codigo is unique
        /// only together with Operadora.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            // Brand templates. Codigo values are unique here but not contiguous (31, 32 and others
            // are absent), and Descricao is not unique: "14" and "143" carry the same text.
            // Descriptions are padded with trailing spaces to a common width, which the loop below
            // trims away.
            var relacaoBandeira = new List<BandeiraCartao>()
            {
                new(){ Codigo = "1", Operadora = "001", Descricao = "Visa              " },
                new(){ Codigo = "2", Operadora = "001", Descricao = "MasterCard        " },
                new(){ Codigo = "3", Operadora = "001", Descricao = "HiperCard         " },
                new(){ Codigo = "4", Operadora = "001", Descricao = "CrediShop         " },
                new(){ Codigo = "5", Operadora = "001", Descricao = "DinersClub        " },
                new(){ Codigo = "6", Operadora = "001", Descricao = "FortBrasil        " },
                new(){ Codigo = "7", Operadora = "001", Descricao = "Elo               " },
                new(){ Codigo = "8", Operadora = "001", Descricao = "Cabal             " },
                new(){ Codigo = "9", Operadora = "001", Descricao = "Amex              " },
                new(){ Codigo = "10", Operadora = "001", Descricao = "Agiplan           " },
                new(){ Codigo = "11", Operadora = "001", Descricao = "Aura              " },
                new(){ Codigo = "12", Operadora = "001", Descricao = "Avista            " },
                new(){ Codigo = "13", Operadora = "001", Descricao = "BaneseCard        " },
                new(){ Codigo = "14", Operadora = "001", Descricao = "Credsystem        " },
                new(){ Codigo = "15", Operadora = "001", Descricao = "CredZ             " },
                new(){ Codigo = "16", Operadora = "001", Descricao = "CUP               " },
                new(){ Codigo = "17", Operadora = "001", Descricao = "Discover          " },
                new(){ Codigo = "18", Operadora = "001", Descricao = "Esplanada         " },
                new(){ Codigo = "19", Operadora = "001", Descricao = "GoodCard          " },
                new(){ Codigo = "20", Operadora = "001", Descricao = "LiberCard         " },
                new(){ Codigo = "21", Operadora = "001", Descricao = "Sicredi           " },
                new(){ Codigo = "22", Operadora = "001", Descricao = "Sodexo            " },
                new(){ Codigo = "23", Operadora = "001", Descricao = "Sorocred          " },
                new(){ Codigo = "24", Operadora = "001", Descricao = "Ticket Restaurante" },
                new(){ Codigo = "25", Operadora = "001", Descricao = "Ticket Car        " },
                new(){ Codigo = "26", Operadora = "001", Descricao = "TriCard           " },
                new(){ Codigo = "27", Operadora = "001", Descricao = "Diners            " },
                new(){ Codigo = "28", Operadora = "001", Descricao = "BanesCard         " },
                new(){ Codigo = "29", Operadora = "001", Descricao = "VR Benefícios     " },
                new(){ Codigo = "30", Operadora = "001", Descricao = "ProtegeCard       " },
                new(){ Codigo = "33", Operadora = "001", Descricao = "BanriCard         " },
                new(){ Codigo = "34", Operadora = "001", Descricao = "VerdeCard         " },
                new(){ Codigo = "35", Operadora = "001", Descricao = "BanriCompras      " },
                new(){ Codigo = "36", Operadora = "001", Descricao = "Losango           " },
                new(){ Codigo = "37", Operadora = "001", Descricao = "Dacasa            " },
                new(){ Codigo = "38", Operadora = "001", Descricao = "Policard          " },
                new(){ Codigo = "39", Operadora = "001", Descricao = "Comprocard        " },
                new(){ Codigo = "40", Operadora = "001", Descricao = "Usacard           " },
                new(){ Codigo = "41", Operadora = "001", Descricao = "Ticket Alimentação" },
                new(){ Codigo = "42", Operadora = "001", Descricao = "Fancard           " },
                new(){ Codigo = "43", Operadora = "001", Descricao = "Ecxcard           " },
                new(){ Codigo = "44", Operadora = "001", Descricao = "Valecard          " },
                new(){ Codigo = "45", Operadora = "001", Descricao = "Usecred           " },
                new(){ Codigo = "46", Operadora = "001", Descricao = "Planvale          " },
                new(){ Codigo = "47", Operadora = "001", Descricao = "Senff             " },
                new(){ Codigo = "48", Operadora = "001", Descricao = "Abrapetite        " },
                new(){ Codigo = "49", Operadora = "001", Descricao = "Bnb               " },
                new(){ Codigo = "52", Operadora = "001", Descricao = "Greencard         " },
                new(){ Codigo = "53", Operadora = "001", Descricao = "Jcb               " },
                new(){ Codigo = "69", Operadora = "001", Descricao = "Paypal            " },
                new(){ Codigo = "76", Operadora = "001", Descricao = "Nutricash         " },
                new(){ Codigo = "78", Operadora = "001", Descricao = "Verocheque        " },
                new(){ Codigo = "79", Operadora = "001", Descricao = "Bigcard           " },
                new(){ Codigo = "81", Operadora = "001", Descricao = "Unik              " },
                new(){ Codigo = "84", Operadora = "001", Descricao = "Mercado Livre     " },
                new(){ Codigo = "85", Operadora = "001", Descricao = "MgCard            " },
                new(){ Codigo = "86", Operadora = "001", Descricao = "Coopelife         " },
                new(){ Codigo = "87", Operadora = "001", Descricao = "Brasilcard        " },
                new(){ Codigo = "88", Operadora = "001", Descricao = "Boa Alimentação   " },
                new(){ Codigo = "89", Operadora = "001", Descricao = "Valemais          " },
                new(){ Codigo = "95", Operadora = "001", Descricao = "Dmcard            " },
                new(){ Codigo = "96", Operadora = "001", Descricao = "Maxxcard          " },
                new(){ Codigo = "97", Operadora = "001", Descricao = "Pagseguro         " },
                new(){ Codigo = "98", Operadora = "001", Descricao = "Lecard            " },
                new(){ Codigo = "102", Operadora = "001", Descricao = "Maxi cartão       " },
                new(){ Codigo = "103", Operadora = "001", Descricao = "Onecard           " },
                new(){ Codigo = "104", Operadora = "001", Descricao = "Safrapay          " },
                new(){ Codigo = "114", Operadora = "001", Descricao = "Famillycard       " },
                new(){ Codigo = "115", Operadora = "001", Descricao = "Seicon            " },
                new(){ Codigo = "116", Operadora = "001", Descricao = "South America     " },
                new(){ Codigo = "118", Operadora = "001", Descricao = "Vegascard         " },
                new(){ Codigo = "119", Operadora = "001", Descricao = "Golden Farma      " },
                new(){ Codigo = "120", Operadora = "001", Descricao = "Pago Livre        " },
                new(){ Codigo = "121", Operadora = "001", Descricao = "Maxiscard         " },
                new(){ Codigo = "122", Operadora = "001", Descricao = "Grandcard         " },
                new(){ Codigo = "124", Operadora = "001", Descricao = "Safecard          " },
                new(){ Codigo = "125", Operadora = "001", Descricao = "Global payments   " },
                new(){ Codigo = "126", Operadora = "001", Descricao = "Fitcard           " },
                new(){ Codigo = "127", Operadora = "001", Descricao = "Pagsimples        " },
                new(){ Codigo = "129", Operadora = "001", Descricao = "Soma Conta Digital" },
                new(){ Codigo = "130", Operadora = "001", Descricao = "Brasil Convênio   " },
                new(){ Codigo = "131", Operadora = "001", Descricao = "Ourocard          " },
                new(){ Codigo = "132", Operadora = "001", Descricao = "Acic              " },
                new(){ Codigo = "133", Operadora = "001", Descricao = "Facisc            " },
                new(){ Codigo = "134", Operadora = "001", Descricao = "Sysprocard        " },
                new(){ Codigo = "135", Operadora = "001", Descricao = "Convcard          " },
                new(){ Codigo = "136", Operadora = "001", Descricao = "Acicard           " },
                new(){ Codigo = "137", Operadora = "001", Descricao = "Mury              " },
                new(){ Codigo = "138", Operadora = "001", Descricao = "MaisFacil         " },
                new(){ Codigo = "139", Operadora = "001", Descricao = "Cdccard           " },
                new(){ Codigo = "140", Operadora = "001", Descricao = "Benvisavale       " },
                new(){ Codigo = "141", Operadora = "001", Descricao = "Coopercard        " },
                new(){ Codigo = "142", Operadora = "001", Descricao = "Safra Wallet      " },
                new(){ Codigo = "143", Operadora = "001", Descricao = "Credsystem        " },
            };

            // Fetched once and reused for the whole loop; the dictionary is rebuilt on every call
            // to ObterOperadoras, so holding it in a local avoids rebuilding it per brand.
            var listaDeOperadoras = ObterOperadoras();
            var bandeiras = new List<BandeiraCartao>();

            // Only the dictionary keys are used; the operator names in the values never reach the
            // result.
            foreach (var item in listaDeOperadoras)
            {
                foreach (var bandeira in relacaoBandeira)
                {
                    // A new object is made for each operator rather than reusing the template, so
                    // entries for different operators do not share one instance. Example: template
                    // Codigo "7" under key "035" yields Codigo "7", Operadora "035", and the
                    // description with its padding trimmed.
                    var bandeiraCartao = new BandeiraCartao()
                    {
                        Codigo = bandeira.Codigo,
                        Descricao = bandeira.Descricao.Trim(),
                        Operadora = item.Key
                    };
                    bandeiras.Add(bandeiraCartao);
                }
            }

            // The list is empty only if ObterOperadoras returns no keys, since the template list
            // is never empty.
            return bandeiras;
        }

        /// <summary>
        /// Combines every brand entry from ObterBandeiras with each product letter, so with N
        /// operators and M brand templates the result has N × M × 2 entries. The order is grouped
        /// by operator, then by brand, then credit before debit.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            // Product templates, one letter per product. Their Operadora is not read; the operator
            // comes from the brand entry instead.
            var relacaoProduto = new List<ProdutoDoCartao>()
            {
                new(){ Codigo = "C", Operadora = "001", Descricao = "Crédito" },
                new(){ Codigo = "D", Operadora = "001", Descricao = "Débito" },
            };

            // Uses the per-operator brand list rather than the raw brand templates, which is why
            // the result already carries every operator without a separate operator loop here.
            var bandeiras = ObterBandeiras();
            var produtos = new List<ProdutoDoCartao>();

            // The outer loop runs over brands, so both product entries of one brand sit next to
            // each other.
            foreach (var bandeira in bandeiras)
            {
                foreach (var produto in relacaoProduto)
                {
                    // Codigo joins the brand code and product letter, e.g. brand "12" with "D"
                    // gives "12D"; because the suffix is always a letter, "1" + "C" ("1C") cannot
                    // equal "11" + "C" ("11C"). Descricao joins the two texts with one space, and
                    // Operadora is copied from the brand, which ObterBandeiras already set to an
                    // operator key.
                    var produtoDoCartao = new ProdutoDoCartao()
                    {
                        Codigo = bandeira.Codigo + produto.Codigo,
                        Descricao = bandeira.Descricao.Trim() + " " + produto.Descricao.Trim(),
                        Operadora = bandeira.Operadora
                    };
                    produtos.Add(produtoDoCartao);
                }
            }

            // Rebuilds the brand list and operator dictionary on each call, so repeated calls
            // return new, equal lists.
            return produtos;
        }

        /// <summary>
        /// Gives each operator a single capture type entry, so the list length equals the number of
        /// operator keys.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            // A single catch-all template, code "00"; no finer capture types are defined for this
            // layout.
            var relacaoTipoCaptura = new List<TipoCapturaCartao>()
            {
                new(){ Codigo = "00", Operadora = "001", Descricao = "Todos" },
            };

            // Same per-operator expansion as in ObterBandeiras: the template's Operadora is
            // replaced by each dictionary key.
            var listaDeOperadoras = ObterOperadoras();
            var tipoCapturaCartao = new List<TipoCapturaCartao>();

            foreach (var item in listaDeOperadoras)
            {
                foreach (var tipoCaptura in relacaoTipoCaptura)
                {
                    var tipoCapturaCartaoView = new TipoCapturaCartao()
                    {
                        Codigo = tipoCaptura.Codigo,
                        Descricao = tipoCaptura.Descricao.Trim(),
                        Operadora = item.Key
                    };
                    tipoCapturaCartao.Add(tipoCapturaCartaoView);
                }
            }

            return tipoCapturaCartao;
        }

        /// <summary>
        /// Returns each adjustment reason once per operator key, grouped by operator, with the
        /// padding trimmed from the descriptions.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            // Reason codes "01" to "07". These are the same codes that
            // ObterRelacaoDeMotivoDeAjusteETipoDeAjuste links to an adjustment type, so a code
            // added here needs a matching entry there to get a type.
            var relacaoMotivosDeAjuste = new List<MotivoAjusteCartao>()
            {
                new(){ Codigo = "01", Operadora = "001", Descricao = "Aluguel POS Inativo           " },
                new(){ Codigo = "02", Operadora = "001", Descricao = "Cancelamento de Venda         " },
                new(){ Codigo = "03", Operadora = "001", Descricao = "Aluguel POS/Taxa Conectividade" },
                new(){ Codigo = "04", Operadora = "001", Descricao = "Ajuste Crédito/Débito         " },
                new(){ Codigo = "05", Operadora = "001", Descricao = "Consulta de Cheques           " },
                new(){ Codigo = "06", Operadora = "001", Descricao = "Chargeback                    " },
                new(){ Codigo = "07", Operadora = "001", Descricao = "Tarifa                        " },
            };

            // The operator dictionary is read once per call; every reason is repeated for each of
            // its keys.
            var listaDeOperadoras = ObterOperadoras();
            var motivos = new List<MotivoAjusteCartao>();

            foreach (var item in listaDeOperadoras)
            {
                foreach (var motivo in relacaoMotivosDeAjuste)
                {
                    // Trimming turns the padded text into the plain reason name, e.g. "Tarifa"
                    // followed by spaces becomes "Tarifa".
                    var motivoCartao = new MotivoAjusteCartao()
                    {
                        Codigo = motivo.Codigo,
                        Descricao = motivo.Descricao.Trim(),
                        Operadora = item.Key
                    };
                    motivos.Add(motivoCartao);
                }
            }

            return motivos;
        }

        /// <summary>
        /// Returns the two adjustment types for each operator key, so the list holds twice as many
        /// entries as there are operators.
        /// </summary>
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            // Code "2" is the type that every reason in ObterRelacaoDeMotivoDeAjusteETipoDeAjuste
            // points to; code "1" has no reason linked to it in this layout.
            var relacaoTipoDeAjuste = new List<TipoAjusteCartao>()
            {
                new(){ Codigo = "1", Operadora = "001", Descricao = "Crédito" },
                new(){ Codigo = "2", Operadora = "001", Descricao = "Débito" },
            };

            var listaDeOperadoras = ObterOperadoras();
            var tipoAjusteCartao = new List<TipoAjusteCartao>();

            foreach (var item in listaDeOperadoras)
            {
                foreach (var tipoAjuste in relacaoTipoDeAjuste)
                {
                    var tipoDeAjuste = new TipoAjusteCartao()
                    {
                        Codigo = tipoAjuste.Codigo,
                        Descricao = tipoAjuste.Descricao.Trim(),
                        Operadora = item.Key
                    };
                    tipoAjusteCartao.Add(tipoDeAjuste);
                }
            }

            return tipoAjusteCartao;
        }

        /// <summary>
        /// Links each reason code from ObterMotivosDeAjuste to a type code from ObterTipoDeAjuste,
        /// repeated for each operator key. Each entry stores codes only, not descriptions, so a
        /// reader resolves them against the other two tables using the same Operadora.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            // Each of the seven reasons maps to type "2", so with these tables every adjustment
            // reason resolves to the debit type.
            var relacaoMotivoDeAjusteETipoDeAjuste = new List<TipoMotivoAjusteCartao>()
            {
                new(){ MotivoAjuste = "01", Operadora = "001", TipoAjuste = "2" },
                new(){ MotivoAjuste = "02", Operadora = "001", TipoAjuste = "2" },
                new(){ MotivoAjuste = "03", Operadora = "001", TipoAjuste = "2" },
                new(){ MotivoAjuste = "04", Operadora = "001", TipoAjuste = "2" },
                new(){ MotivoAjuste = "05", Operadora = "001", TipoAjuste = "2" },
                new(){ MotivoAjuste = "06", Operadora = "001", TipoAjuste = "2" },
                new(){ MotivoAjuste = "07", Operadora = "001", TipoAjuste = "2" },
            };

            var listaDeOperadoras = ObterOperadoras();
            var motivos = new List<TipoMotivoAjusteCartao>();

            // Copies MotivoAjuste and TipoAjuste unchanged and sets only Operadora, so the pairs
            // are the same for every operator.
            foreach (var item in listaDeOperadoras)
            {
                foreach (var relacaoMotivo in relacaoMotivoDeAjusteETipoDeAjuste)
                {
                    var motivoCartao = new TipoMotivoAjusteCartao()
                    {
                        MotivoAjuste = relacaoMotivo.MotivoAjuste,
                        TipoAjuste = relacaoMotivo.TipoAjuste,
                        Operadora = item.Key
                    };
                    motivos.Add(motivoCartao);
                }
            }

            return motivos;
        }

        /// <summary>
        /// Gives each operator a single transaction type entry, code "00", so the list length
        /// equals the number of operator keys.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            // The description is not trimmed in the loop below; it has no padding, so it is copied
            // as written.
            var tipoDeTransacao = new List<TipoTransacaoCartao>()
            {
                new(){ Codigo = "00", Operadora = "001", Descricao = "Todas" },
            };

            var listaDeOperadoras = ObterOperadoras();
            var tipoTransacaoCartao = new List<TipoTransacaoCartao>();

            foreach (var item in listaDeOperadoras)
            {
                foreach (var transacao in tipoDeTransacao)
                {
                    // A new object is built per operator instead of reusing the template, so a
                    // change to one entry does not show up under another operator.
                    var transacaoCartaoView = new TipoTransacaoCartao()
                    {
                        Codigo = transacao.Codigo,
                        Descricao = transacao.Descricao,
                        Operadora = item.Key
                    };
                    tipoTransacaoCartao.Add(transacaoCartaoView);
                }
            }

            return tipoTransacaoCartao;
        }

        /// <summary>
        /// Returns every credit status once per operator key, grouped by operator. Descriptions are
        /// copied without trimming because these templates carry no padding.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            // Two families of codes sit in one list: two-digit numeric codes and letter codes.
            // Some descriptions repeat across the families ("Liquidado" for "02" and "L",
            // "Antecipação" for "ANT" and "A"), so Descricao does not identify a single Codigo.
            var statusDoCreditoView = new List<StatusDoCreditoCartao>()
            {
                new(){ Codigo = "01", Operadora = "001", Descricao = "Confirmado" },
                new(){ Codigo = "02", Operadora = "001", Descricao = "Liquidado" },
                new(){ Codigo = "03", Operadora = "001", Descricao = "Antecipado" },
                new(){ Codigo = "04", Operadora = "001", Descricao = "Cancelado" },
                new(){ Codigo = "05", Operadora = "001", Descricao = "Ajustado" },

                new(){ Codigo = "PAG", Operadora = "001", Descricao = "Pagamento" },
                new(){ Codigo = "ANT", Operadora = "001", Descricao = "Antecipação" },
                new(){ Codigo = "PRE", Operadora = "001", Descricao = "Previsto" },
                new(){ Codigo = "L", Operadora = "001", Descricao = "Liquidado" },
                new(){ Codigo = "A", Operadora = "001", Descricao = "Antecipação" },
            };

            // The status list is copied in full for each operator; with N keys the result holds N
            // × 10 entries.
            var listaDeOperadoras = ObterOperadoras();
            var statusDoCredito = new List<StatusDoCreditoCartao>();

            foreach (var item in listaDeOperadoras)
            {
                foreach (var statusView in statusDoCreditoView)
                {
                    var statusDoCreditoCartao = new StatusDoCreditoCartao()
                    {
                        Codigo = statusView.Codigo,
                        Descricao = statusView.Descricao,
                        Operadora = item.Key
                    };
                    statusDoCredito.Add(statusDoCreditoCartao);
                }
            }

            return statusDoCredito;
        }

        /// <summary>
        /// Maps each three-digit operator key to a name and is the source of the Operadora value
        /// used by every other table method here. A new dictionary is built on each call, so
        /// callers may change the returned one without affecting later calls.
        /// </summary>
        public override Dictionary<string, string> ObterOperadoras()
        {
            // Keys are zero-padded strings and have gaps (005, 043 and others are absent). The
            // collection initializer calls Add for each pair, so a repeated key would throw
            // ArgumentException when the dictionary is built. Values may repeat: "Fitcard" appears
            // under both "031" and "128".
            Dictionary<string, string> listaDeOperadora = new()
            {
                { "001", "Amex" },
                { "002", "Ralnodex" },
                { "003", "CrediShop" },
                { "004", "FortBrasil" },
                { "006", "RedeCard" },
                { "007", "Santander" },
                { "008", "GoodCard" },
                { "009", "LiberCard" },
                { "010", "Elavon" },
                { "011", "BaneseCard" },
                { "012", "Ticket" },
                { "013", "FirstData" },
                { "014", "Avista" },
                { "015", "TriCard" },
                { "016", "Cetelem" },
                { "017", "Sodexo" },
                { "018", "VR Benefícios" },
                { "019", "ProtegeCard" },
                { "020", "Vero" },
                { "021", "Losango" },
                { "022", "Dacasa" },
                { "023", "Policard" },
                { "024", "Valecard" },
                { "025", "Comprocard" },
                { "026", "Fancard" },
                { "027", "Ecxcard" },
                { "028", "Banescard" },
                { "029", "Cabal" },
                { "030", "Usecred" },
                { "031", "Fitcard" },
                { "032", "Planvale" },
                { "033", "Abrapetite" },
                { "034", "Senff" },
                { "035", "Stone" },
                { "036", "Usacard" },
                { "037", "Bnb" },
                { "038", "RedeTrel" },
                { "039", "Benvisale" },
                { "040", "Mury" },
                { "041", "Banricard" },
                { "042", "Greencard" },
                { "044", "Calcard" },
                { "046", "ValeCon" },
                { "047", "Paypal" },
                { "048", "Coopercard" },
                { "049", "Mercardo pago" },
                { "050", "Sorocred" },
                { "051", "Netshoes" },
                { "052", "Dmcard_auttar" },
                { "053", "Greencard_auttar" },
                { "054", "sorocred_auttar" },
                { "055", "valecard_auttar" },
                { "056", "verocheque_auttar" },
                { "057", "VR Benefícios_auttar" },
                { "058", "Volus" },
                { "059", "Personalcard" },
                { "060", "Valeshop" },
                { "061", "Sesimax" },
                { "062", "Redeuze" },
                { "063", "Nutricash" },
                { "065", "Verocheque" },
                { "066", "Bigcard" },
                { "067", "BonPara" },
                { "068", "Unik" },
                { "069", "Mercadolivre" },
                { "070", "Mgcard" },
                { "071", "Coopelife" },
                { "072", "Brasilcard" },
                { "073", "Credsystem" },
                { "074", "Boa Alimentação" },
                { "075", "Global Payments" },
                { "076", "DigiModas" },
                { "077", "Valemais" },
                { "078", "Dmcard" },
                { "081", "Maxxcard" },
                { "084", "Pagseguro" },
                { "086", "Direcfacil" },
                { "095", "Lecard" },
                { "096", "Bnb_novo" },
                { "098", "SevenPdv" },
                { "100", "Verdecard" },
                { "102", "B2W" },
                { "103", "Maxi Cartão" },
                { "104", "Onecard" },
                { "105", "Safrapay" },
                { "106", "Famillycard" },
                { "107", "Seicon" },
                { "108", "RedeTendencia" },
                { "110", "Sipag" },
                { "111", "Payu" },
                { "112", "Vegascard" },
                { "116", "South america" },
                { "117", "Pago livre" },
                { "118", "Goldenfarma" },
                { "119", "Maxiscard" },
                { "127", "Grancard" },
                { "128", "Fitcard" },
                { "129", "Credz" },
                { "130", "Safecard" },
                { "131", "Pagsimples" },
                { "132", "Soma Conta Digital" },
                { "133", "Brasil Convênio" },
                { "134", "Acic" },
                { "135", "Facisc" },
                { "136", "Sysprocard" },
                { "137", "Sicred" },
                { "138", "Tripag" },
                { "139", "Convcard" },
                { "143", "Hagana" },
                { "154", "Amazon" },
                { "155", "Brasilconvenio" },
                { "171", "Crednosso" },
                { "193", "Adryen" }
            };

            // The name values are not used by the other methods of this class, which read only the
            // keys.
            return listaDeOperadora;
        }
    }
}
