/*
 * Registers consolidator "015" in the card consolidator table and its card operators in the
 * operator table on Up, and removes both on Down. Up and Down walk the same two field
 * dictionaries. The outer key of the operator dictionary is the consolidator code that each
 * operator row stores in ConsolidadorCodigo. The consolidator row takes its type, layout,
 * communication and authentication values from constant fields. Down deletes rows by matching
 * every column that Up wrote, so it removes only rows that still hold exactly the inserted values.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// FluentMigrator stores this version once the migration is applied, and it orders migrations
    /// by it. Changing the number makes an already migrated database run the inserts again.
    /// </summary>
    [Migration(20200624090301, "Cadastro do Novo Consolidador [015 - E-Extrato] de Cartao de Credito")]
    public class _20200624090301_Cadastrar_Consolidador_e_Operadoras_da_EExtrato : Migration
    {
        /// <summary>
        /// Up and Down both read these prefixed names, so they always target the same two tables.
        /// </summary>
        readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OperadorasDeCartao");
        readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ConsolidadorDeCartao");

        /// <summary>
        /// Written to TipoDeComunicacao on insert. Down matches on the same value, so changing it
        /// between Up and Down would leave the consolidator row in place.
        /// </summary>
        readonly int _tipoDeComunicacaArquivoTexto = 0;
        /// <summary>
        /// Written to TipoDeAutenticacao. Like the other constants, it is part of the match
        /// condition that Down uses.
        /// </summary>
        readonly int _tipoDeAutenticacaoNenhuma = 0;

        /// <summary>
        /// This consolidator is registered as type 2, while Sorocred uses 1.
        /// </summary>
        readonly int _tipoDeConsolidadorVan = 2;
        /// <summary>
        /// Convert.ToInt32(true) yields 1, so TemLayout is stored as the integer 1 rather than as a
        /// boolean literal.
        /// </summary>
        readonly int _temLayoutProprio = Convert.ToInt32(true);

        /// <summary>
        /// Collection initializers call Add, so a repeated key in this dictionary or in the
        /// operator dictionary would throw when the class is constructed, before Up runs. Repeated
        /// names are allowed: "Fitcard" appears under both "031" and "128".
        /// </summary>
        readonly Dictionary<string, string> _listaDeConsolidadores = new Dictionary<string, string>
        {
            //código do Consolidador - Descricao

            //015 - e-Extrato
            {"015", "E-Extrato"}
        };
        /// <summary>
        /// Operator codes are not contiguous: some numbers, such as "005", "043" and "045", are
        /// absent. Each code is unique only within the consolidator "015".
        /// </summary>
        readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadoras = new Dictionary<string, Dictionary<string, string>>
        {
            //Código do Consolidador Software, Operadoras E-Extrato 

            //015 - E-Extrato
            {
                "015", new Dictionary<string, string>
                {
                    {"001", "Amex"},
                    {"002", "Ralnodex"},
                    {"003", "CrediShop"},
                    {"004", "FortBrasil"},
                    {"006", "RedeCard"},
                    {"007", "Santander"},
                    {"008", "GoodCard"},
                    {"009", "LiberCard"},
                    {"010", "Elavon"},
                    {"011", "BaneseCard"},
                    {"012", "Ticket"},
                    {"013", "FirstData"},
                    {"014", "Avista"},
                    {"015", "TriCard"},
                    {"016", "Cetelem"},
                    {"017", "Sodexo"},
                    {"018", "VR Benefícios"},
                    {"019", "ProtegeCard"},
                    {"020", "Vero"},
                    {"021", "Losango"},
                    {"022", "Dacasa"},
                    {"023", "Policard"},
                    {"024", "Valecard"},
                    {"025", "Comprocard" },
                    {"026", "Fancard"},
                    {"027", "Ecxcard"},
                    {"028", "Banescard"},
                    {"029", "Cabal"},
                    {"030", "Usecred"},
                    {"031", "Fitcard"},
                    {"032", "Planvale"},
                    {"033", "Abrapetite"},
                    {"034", "Senff"},
                    {"035", "Stone"},
                    {"036", "Usacard"},
                    {"037", "Bnb"},
                    {"038", "RedeTrel"},
                    {"039", "Benvisale"},
                    {"040", "Mury"},
                    {"041", "Banricard"},
                    {"042", "Greencard"},
                    {"044", "Calcard"},
                    {"046", "ValeCon"},
                    {"047", "Paypal"},
                    {"048", "Coopercard"},
                    {"049", "Mercardo pago"},
                    {"050", "Sorocred"},
                    {"051", "Netshoes"},
                    {"052", "Dmcard_auttar"},
                    {"053", "Greencard_auttar"},
                    {"054", "sorocred_auttar"},
                    {"055", "valecard_auttar"},
                    {"056", "verocheque_auttar"},
                    {"057", "VR Benefícios_auttar"},
                    {"058", "Volus"},
                    {"059", "Personalcard"},
                    {"060", "Valeshop"},
                    {"061", "Sesimax"},
                    {"062", "Redeuze"},
                    {"063", "Nutricash"},
                    {"065", "Verocheque"},
                    {"066", "Bigcard"},
                    {"067", "BonPara"},
                    {"068", "Unik"},
                    {"069", "Mercadolivre"},
                    {"070", "Mgcard"},
                    {"071", "Coopelife"},
                    {"072", "Brasilcard"},
                    {"073", "Credsystem"},
                    {"074", "Boa Alimentação"},
                    {"075", "Global Payments"},
                    {"076", "DigiModas"},
                    {"077", "Valemais"},
                    {"078", "Dmcard"},
                    {"081", "Maxxcard"},
                    {"084", "Pagseguro"},
                    {"086", "Direcfacil"},
                    {"095", "Lecard"},
                    {"096", "Bnb_novo"},
                    {"098", "SevenPdv"},
                    {"100", "Verdecard"},
                    {"102", "B2W"},
                    {"103", "Maxi Cartão"},
                    {"104", "Onecard"},
                    {"105", "Safrapay"},
                    {"106", "Famillycard"},
                    {"107", "Seicon"},
                    {"108", "RedeTendencia"},
                    {"110", "Sipag"},
                    {"111", "Payu"},
                    {"112", "Vegascard"},
                    {"116", "South america"},
                    {"117", "Pago livre"},
                    {"118", "Goldenfarma"},
                    {"119", "Maxiscard"},
                    {"127", "Grancard"},
                    {"128", "Fitcard"},
                    {"129", "Credz"},
                    {"130", "Safecard"},
                    {"131", "Pagsimples"},
                    {"132", "Soma Conta Digital"},
                    {"133", "Brasil Convênio"},
                    {"134", "Acic"},
                    {"135", "Facisc"},
                    {"136", "Sysprocard"},
                    {"137", "Sicred"},
                    {"138", "Tripag"},
                    {"139", "Convcard"},
                    {"143", "Hagana"},
                    {"154", "Amazon"},
                    {"155", "Brasilconvenio"},
                    {"171", "Crednosso"},
                    {"193", "Adryen"}
                }
            }
        };

        /// <summary>
        /// Runs the consolidator loop, then the nested operator loop. Each pair produces one insert
        /// expression.
        /// </summary>
        public override void Up()
        {

            // Up inserts the consolidator first and then its operators, so the operator rows can
            // point to a consolidator code that already exists.
            foreach (var consolidador in _listaDeConsolidadores)
            {
                // Row takes an anonymous object whose property names are the column names, so
                // renaming a property here targets a different column.
                Insert.IntoTable(_nomeDaTabelaConsolidadorDeCartao).
                    Row(new
                    {
                        Codigo = consolidador.Key,
                        Nome = consolidador.Value,
                        Tipo = _tipoDeConsolidadorVan,
                        TemLayout = _temLayoutProprio,
                        TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                        TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma
                    });
            }


            // Each operator row is inserted separately; a code repeated under "015" in an earlier
            // migration would collide on insert.
            foreach (var consolidador in _listaDeConsolidadoresComOperadoras)
            {
                // Each code-name pair under a consolidator becomes one row.
                foreach (var operadora in consolidador.Value)
                {
                    // For the first entry this inserts ConsolidadorCodigo "015", Codigo "001" and
                    // Nome "Amex".
                    Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao).Row(new { ConsolidadorCodigo = consolidador.Key, Codigo = operadora.Key, Nome = operadora.Value });
                }
            }
        }

        /// <summary>
        /// Mirrors Up with deletes, using the same dictionaries and the same constant values.
        /// </summary>
        public override void Down()
        {
            // There is only one consolidator, "015", so this loop issues a single delete.
            foreach (var consolidador in _listaDeConsolidadores)
            {
                // The delete matches all six columns, so a consolidator row edited after Up stays
                // behind.
                Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao).
                    Row(new
                    {
                        Codigo = consolidador.Key,
                        Nome = consolidador.Value,
                        Tipo = _tipoDeConsolidadorVan,
                        TemLayout = _temLayoutProprio,
                        TipoDeComunicacao = _tipoDeComunicacaArquivoTexto,
                        TipoDeAutenticacao = _tipoDeAutenticacaoNenhuma
                    });
            }

            // The operators are deleted after their consolidator, the reverse of Up's order; a
            // foreign key from operators to consolidator would make this step fail.
            foreach (var consolidador in _listaDeConsolidadoresComOperadoras)
            {
                // The loop walks the same operator list as Up, so every inserted code gets a
                // matching delete.
                foreach (var operadora in consolidador.Value)
                {
                    // The match covers ConsolidadorCodigo, Codigo and Nome, so an operator renamed
                    // after Up is not deleted.
                    Delete.FromTable(_nomeDaTabelaOperadoraDeCartao).Row(new { ConsolidadorCodigo = consolidador.Key, Codigo = operadora.Key, Nome = operadora.Value });
                }
            }
        }
    }
}
