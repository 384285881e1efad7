/*
 * Holds a run of FluentMigrator schema and data migrations. Each class carries a Migration
 * attribute whose timestamp-shaped version number sets the ascending order in which they apply.
 * Most pair an Up that adds or alters a column, recreates a view or seeds rows with a Down that
 * reverses it. Table names go through ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela before
 * use, and view scripts are chosen per database through IfDatabase, with one embedded script for
 * SQL Server and one for HANA. Where a boolean default differs between those databases, the
 * connection type is resolved inside Up to pick it.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    using System;
    using System.Collections.Generic;
    using BancoDeDados;
    using FluentMigrator;

    /// <summary>
    /// Adds the nullable integer column Origem to the prefixed ImportacaoDeMovimentoDeCartaoLinha
    /// table; rows written without a value get the default zero.
    /// </summary>
    [Migration(20170830111830, "Criacao campo [Origem] na Tabela ImportacaoDeMovimentoDeCartaoLinha")]
    public class _20170830111830_Criacao_Campo_TipoDeConcilicao_Tabela_ImportacaoDeMovimentoDeCartaoLinha : Migration
    {
        /// <summary>
        /// Computed once per migration instance, so Up and Down address the same prefixed table
        /// name.
        /// </summary>
        private readonly string _nomeDaTabla = ExtencoesParaObjetosDoBancoDeDados
            .PrefixoDeTabela("ImportacaoDeMovimentoDeCartaoLinha");

        public override void Up()
        {
            base.Create.Column("Origem").OnTable(_nomeDaTabla)
                .AsInt32().Nullable().WithDefaultValue(0m);
        }

        public override void Down()
        {
            // Down drops the column, and with it any values stored in it since Up ran.
            base.Delete.Column("Origem").FromTable(_nomeDaTabla);
        }
    }

    /// <summary>
    /// Unlike its neighbours this class derives from SBO.MigrationSbo, so its Up and Down act
    /// through UserFieldRepository rather than through FluentMigrator expressions.
    /// </summary>
    [Migration(20170901143301, "Criação do Campo [U_DtTransacaoCartao] de usuário na tabela ORCT do SAP")]
    public class _20170901143301_Sbo_Criacao_Campo_Usuario_Tablea_ORCT_SAP : SBO.MigrationSbo
    {
        public override void Up()
        {
            UserFieldRepository.Add(ObterCampoDtTransacaoCartao());
        }

        /// <summary>
        /// Builds a new UserField description on each call, so Up and Down pass identical settings:
        /// a non-mandatory date field DtTransacaoCartao on table ORCT with edit size 12.
        /// </summary>
        private SBO.UserField ObterCampoDtTransacaoCartao()
        {
            var campoDtTransacaoCartao = new SBO.UserField
            {
                FieldName = "DtTransacaoCartao",
                SboTableName = "ORCT",
                Type = SAPbobsCOM.BoFieldTypes.db_Date,
                EditSize = 12,
                FieldDescription = "Data da Transacão do Cartão",
                Mandatory = SAPbobsCOM.BoYesNoEnum.tNO
            };
            return campoDtTransacaoCartao;
        }

        public override void Down()
        {
            // Down hands Delete the same description Up added, which is why the definition lives
            // in one method instead of being written twice.
            UserFieldRepository.Delete(ObterCampoDtTransacaoCartao());
        }
    }

    /// <summary>
    /// Adds a nullable boolean UsarDataTransacaoCartao to ContratosDeCartaoDeCredito, with a
    /// default that depends on the database the migration runs against.
    /// </summary>
    [Migration(20170901144501, "Criação do Campo [UsarDataTransacaoCartao] na tabela ContratosDeCartaoDeCredito")]
    public class _20170901144501_Cricao_Campo_UsarDataTransacaoCartao_Tabela_ContratosDeCartaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados
            .PrefixoDeTabela("ContratosDeCartaoDeCredito");

        public override void Up()
        {
            // The connection-type service is resolved inside Up, at run time, because the default
            // expression can only be chosen once the target database is known.
            var _tipoDeConexao = DefaultKernelBaseForDb
                .Resolve<Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados>(this);
            // RawSql.Insert makes FluentMigrator emit false as an unquoted SQL literal for HANA,
            // while the other branch passes the integer 0; both are typed as object so the
            // conditional expression has a single type.
            var valorPadraoDoCampo = _tipoDeConexao.EhHana ? RawSql.Insert("false") : (object)0;
            base.Create.Column("UsarDataTransacaoCartao").OnTable(_nomeDaTabela)
                .AsBoolean().Nullable().WithDefaultValue(valorPadraoDoCampo);
        }

        public override void Down()
        {
            base.Delete.Column("UsarDataTransacaoCartao").FromTable(_nomeDaTabela);
        }
    }

    /// <summary>
    /// Replaces the view IV_IB_View_ComprovanteDeCartaoSap with the definition held in an embedded
    /// script for each database.
    /// </summary>
    [Migration(20170901150701, "Recriação da View View_ComprovanteDeCartaoSap")]
    public class _20170901150701_Recriacao_view_ComprovanteDeCartao_SAP : Migration
    {
        /// <summary>
        /// These names must match embedded resources in the assembly, since EmbeddedScript locates
        /// the script by this file name.
        /// </summary>
        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql =
            "_20170901150701_Recriacao_Da_View_ComprovanteDeCartaoSap_Sql.sql";

        private const string NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana =
            "_20170901150701_Recriacao_Da_View_ComprovanteDeCartaoSap_Hana.sql";

        public override void Up()
        {
            // The drop runs on every database and comes before either script, so the script can
            // define the view under the same name. The statement has no existence check, so the
            // view must be present when this version applies.
            base.Execute.Sql(@"DROP VIEW ""IV_IB_View_ComprovanteDeCartaoSap""");
            // IfDatabase limits the chained expression to the matching processor, so on a given
            // run only one of these two scripts executes.
            base.IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapSql);
            base.IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.EmbeddedScript(NomeDoArquivoDeScriptParaViewComprovanteDeCartaoSapHana);
        }

        public override void Down()
        {
        }
    }

    /// <summary>
    /// Rewrites the Descricao of existing payment-method rows, keyed by Codigo.
    /// </summary>
    [Migration(20170911115230, "Atualização da Descrição da Forma de Pagamento Banco [19 - Tributo IPTU]")]
    public class _20170911115230_Atualizacao_Descricao_Forma_De_Pagamento_Banco : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados
            .PrefixoDeTabela("TipoDeFormaDePagamentoBanco");

        public override void Up()
        {
            // Each dictionary entry becomes one UPDATE. For the single entry here it sets
            // Descricao to the new text where Codigo equals 19; a code with no matching row
            // updates nothing and raises no error.
            foreach (var formaDePagamento in _formasDePagamentoParaAtualizar())
            {
                base.Update.Table(_nomeDaTabela)
                    .Set(new { Descricao = formaDePagamento.Value })
                        .Where(new { Codigo = formaDePagamento.Key });
            }
        }

        public override void Down()
        {
        }

        /// <summary>
        /// Returns a fresh dictionary on each call. Adding an entry is all it takes to update
        /// another code in the same pass.
        /// </summary>
        private Dictionary<int, string> _formasDePagamentoParaAtualizar()
        {
            return new Dictionary<int, string>
            {
                [19] = "Tributo - IPTU/ISS/Outros Tributos Municipais"
            };
        }
    }

    /// <summary>
    /// Adds two nullable columns to ContratoDePagamento: a boolean RestringirProjeto with a
    /// database-dependent false default, and a Projeto string of up to 50 characters.
    /// </summary>
    [Migration(20170912160801, "Criação do Campo projeto na tabela ContratoDePagamento")]
    public class _20170912160801_Criacao_Campo_Projeto_Tabela_ContratoDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados
            .PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            var _tipoDeConexao = DefaultKernelBaseForDb
                .Resolve<Dominio.ContextoDaAplicacao.ITiposDeConexaoComBancoDeDados>(this);
            // Uses the same default selection as the UsarDataTransacaoCartao migration: raw false
            // on HANA, integer 0 elsewhere.
            var valorPadraoDoCampo = _tipoDeConexao.EhHana ? RawSql.Insert("false") : (object)0;
            base.Create.Column("RestringirProjeto").OnTable(_nomeDaTabela)
                .AsBoolean().Nullable().WithDefaultValue(valorPadraoDoCampo);
            base.Create.Column("Projeto").OnTable(_nomeDaTabela)
                .AsString(50).Nullable();
        }

        public override void Down()
        {
            // Down removes both columns that Up created.
            base.Delete.Column("RestringirProjeto").FromTable(_nomeDaTabela);
            base.Delete.Column("Projeto").FromTable(_nomeDaTabela);
        }
    }

    /// <summary>
    /// Recreates IV_IB_View_ParcelaDoSap from per-database embedded scripts. Three later classes of
    /// the same shape drop and recreate this view again, so the live definition comes from the
    /// script of the highest version that has run.
    /// </summary>
    [Migration(20170912161501, "Recriação da View de Parcelas do SAP - Criar Coluna Projeto")]
    public class _20170912161501_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL =
            "_20170912161501_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";

        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana =
            "_20170912161501_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        public override void Up()
        {
            // Dropped on every database before either script runs; with no existence check, it
            // relies on the view being present when this version applies.
            base.Execute.Sql(@"DROP VIEW ""IV_IB_View_ParcelaDoSap""");
            base.IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            base.IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
        }
    }

    /// <summary>
    /// Another drop-and-recreate of IV_IB_View_ParcelaDoSap with its own pair of scripts. Its
    /// version number places it after the 20170912161501 recreation, so its scripts supersede that
    /// one.
    /// </summary>
    [Migration(20170919163201, "Recriação da View de Parcelas do SAP - Remover Tabela De Esboço do Documento")]
    public class _20170919163201_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL =
            "_20170919163201_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";

        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana =
            "_20170919163201_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        public override void Up()
        {
            base.Execute.Sql(@"DROP VIEW ""IV_IB_View_ParcelaDoSap""");
            base.IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            base.IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
        }
    }

    /// <summary>
    /// Same drop-and-recreate pattern for IV_IB_View_ParcelaDoSap; it applies after the
    /// 20170919163201 version and replaces that definition.
    /// </summary>
    [Migration(20170928145401, "Recriação da View de Parcelas do SAP - Ajustes na Observacao da parcela")]
    public class _20170928145401_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL =
            "_20170928145401_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";

        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana =
            "_20170928145401_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        public override void Up()
        {
            base.Execute.Sql(@"DROP VIEW ""IV_IB_View_ParcelaDoSap""");
            base.IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            base.IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
        }
    }

    /// <summary>
    /// Adds a nullable CodigoLoja column of up to 20 characters to ContratosDeCartaoDeCredito, the
    /// same table the UsarDataTransacaoCartao migration changed.
    /// </summary>
    [Migration(20171013154605, "Alteração da Tabela de ContratosDeCartaoDeCredito")]
    public class _20171013154605_Criacao_Campo_CodigoLoja_Tabela_ContratosDeCartaoDeCredito : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados
            .PrefixoDeTabela("ContratosDeCartaoDeCredito");

        public override void Up()
        {
            // Nullable lets the column be added to a table that already has rows without supplying
            // a value for them.
            base.Create.Column("CodigoLoja").OnTable(_nomeDaTabela).AsString(20).Nullable();
        }

        public override void Down()
        {
            base.Delete.Column("CodigoLoja").FromTable(_nomeDaTabela);
        }
    }

    /// <summary>
    /// Seeds consolidator 005 and its five card operators into their tables, driven by the two
    /// dictionaries below.
    /// </summary>
    [Migration(20171013155536, "Cadastro do Novo Consolidador [005 - BrasPag] de Cadtao de Credito")]
    public class _20171013155536_Cadastra_Consolidador_e_Operadoras_da_BrasPag : Migration
    {
        private readonly string _nomeDaTabelaOperadoraDeCartao = ExtencoesParaObjetosDoBancoDeDados
            .PrefixoDeTabela("OperadorasDeCartao");

        private readonly string _nomeDaTabelaConsolidadorDeCartao = ExtencoesParaObjetosDoBancoDeDados
            .PrefixoDeTabela("ConsolidadorDeCartao");

        /// <summary>
        /// These codes are written into the consolidator row; holding them in fields lets Up and
        /// Down write and match the same numbers.
        /// </summary>
        private readonly int _tipoDeComunicacaoWebServiceSoap = 1;

        private readonly int _tipoDeAutenticacaoLoginESenha = 1;

        private readonly int _tipoDeConsolidadorAdquirente = 2;

        /// <summary>
        /// Convert.ToInt32(true) yields 1, so TemLayout is stored as the integer 1.
        /// </summary>
        private readonly int _temLayoutProprio = Convert.ToInt32(true);

        private readonly Dictionary<string, string> _listaDeConsolidadoresBraspag
            = new Dictionary<string, string>
            {
                ["005"] = "Braspag"
            };

        /// <summary>
        /// The outer keys must be consolidator codes that appear in _listaDeConsolidadoresBraspag.
        /// Up inserts every consolidator before any operator, so each operator's
        /// ConsolidadorCodigo already exists when it is written.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _listaDeConsolidadoresComOperadorasBraspag 
            = new Dictionary<string, Dictionary<string, string>>
            {
                ["005"] = new Dictionary<string, string>
                {
                    ["1"] = "Ralnodex",
                    ["2"] = "Rede",
                    ["3"] = "Amex",
                    ["4"] = "Losango",
                    ["5"] = "GetNet"
                }
            };

        public override void Up()
        {
            // Yields one consolidator row: Codigo 005, Nome Braspag, Tipo 2, TemLayout 1,
            // TipoDeComunicacao 1, TipoDeAutenticacao 1.
            foreach (var consolidador in _listaDeConsolidadoresBraspag)
            {
                base.Insert.IntoTable(_nomeDaTabelaConsolidadorDeCartao).Row(new
                {
                    Codigo = consolidador.Key,
                    Nome = consolidador.Value,
                    Tipo = _tipoDeConsolidadorAdquirente,
                    TemLayout = _temLayoutProprio,
                    TipoDeComunicacao = _tipoDeComunicacaoWebServiceSoap,
                    TipoDeAutenticacao = _tipoDeAutenticacaoLoginESenha
                });
            }

            foreach (var consolidadorComOperadoras in _listaDeConsolidadoresComOperadorasBraspag)
            {
                foreach (var operadora in consolidadorComOperadoras.Value)
                {
                    // Worked example: outer key 005 with the inner entry 2 to Rede yields the row
                    // ConsolidadorCodigo 005, Codigo 2, Nome Rede. Five such rows are written in
                    // all.
                    base.Insert.IntoTable(_nomeDaTabelaOperadoraDeCartao).Row(new
                    {
                        ConsolidadorCodigo = consolidadorComOperadoras.Key,
                        Codigo = operadora.Key,
                        Nome = operadora.Value
                    });
                }
            }
        }

        public override void Down()
        {
            foreach (var consolidador in _listaDeConsolidadoresBraspag)
            {
                // Delete.Row matches on every property given, so the consolidator row is removed
                // only while all six columns still hold the values Up wrote. An edited Nome, for
                // instance, leaves the row in place.
                base.Delete.FromTable(_nomeDaTabelaConsolidadorDeCartao).Row(new
                {
                    Codigo = consolidador.Key,
                    Nome = consolidador.Value,
                    Tipo = _tipoDeConsolidadorAdquirente,
                    TemLayout = _temLayoutProprio,
                    TipoDeComunicacao = _tipoDeComunicacaoWebServiceSoap,
                    TipoDeAutenticacao = _tipoDeAutenticacaoLoginESenha
                });
            }

            foreach (var consolidadorComOperadoras in _listaDeConsolidadoresComOperadorasBraspag)
            {
                foreach (var operadora in consolidadorComOperadoras.Value)
                {
                    // Operator rows are matched on consolidator code, operator code and name
                    // together, so each of the five Up rows is targeted individually.
                    base.Delete.FromTable(_nomeDaTabelaOperadoraDeCartao).Row(new
                    {
                        ConsolidadorCodigo = consolidadorComOperadoras.Key,
                        Codigo = operadora.Key,
                        Nome = operadora.Value,
                    });
                }
            }
        }
    }

    /// <summary>
    /// Same drop-and-recreate pattern for IV_IB_View_ParcelaDoSap, and the highest version of the
    /// four, so its scripts define the view after all of them have run.
    /// </summary>
    [Migration(20171018160108, "Recriação da View de Parcelas do SAP - Ajustes na busca do Imposto Retido")]
    public class _20171018160108_Recriacao_Da_View_De_Parcelas_Do_SAP : Migration
    {
        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_SQL =
            "_20171018160108_Recriacao_Da_View_De_Parcelas_Do_SAP_Sql.sql";

        private readonly string _nomeDoArquivoDeScriptParaAlteracaoDaView_Hana =
            "_20171018160108_Recriacao_Da_View_De_Parcelas_Do_SAP_Hana.sql";

        public override void Up()
        {
            base.Execute.Sql(@"DROP VIEW ""IV_IB_View_ParcelaDoSap""");
            base.IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_SQL);
            base.IfDatabase(ConstantesDoBancoDados.HanaForMigration)
                .Execute.EmbeddedScript(_nomeDoArquivoDeScriptParaAlteracaoDaView_Hana);
        }

        public override void Down()
        {
        }
    }

    /// <summary>
    /// Widens NomeDoParceiro in MovimentosDeCartao from 50 to 100 characters.
    /// </summary>
    [Migration(20171204135123, "Alteração do Tamanho do Campo NomeDoParceiro da tabela MovimentosDeCartao")]
    public class _20171204135123_Alteracao_Campo_NomeDoParceiro_Da_Tabela_MovimentoDeCartao : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados
            .PrefixoDeTabela("MovimentosDeCartao");

        public override void Up()
        {
            // Alter.Column restates the column definition, so both the length and Nullable are
            // given. Down restores the 50-character length with the same nullability.
            base.Alter.Column("NomeDoParceiro").OnTable(_nomeDaTabela).AsString(100).Nullable();
        }

        public override void Down()
        {
            base.Alter.Column("NomeDoParceiro").OnTable(_nomeDaTabela).AsString(50).Nullable();
        }
    }

    /// <summary>
    /// Adds FiltroParaArquivoDeRetorno to the prefixed ContratoDePagamento table, the same table
    /// the Projeto migration changed.
    /// </summary>
    [Migration(20171207165302, "Criacao do Campo FiltroParaArquivoDeRetorno na Tabela ContratoBancarioDePagamento")]
    public class _20171207165302_Criacao_Campo_FiltroParaArquivoDeRetorno_Tabela_ContratoBancarioPagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados
            .PrefixoDeTabela("ContratoDePagamento");

        public override void Up()
        {
            // Alter.Table.AddColumn adds the column just as Create.Column does. The default *.RET
            // is a wildcard file pattern given to rows inserted without a value.
            base.Alter.Table(_nomeDaTabela)
                .AddColumn("FiltroParaArquivoDeRetorno")
                .AsString(50)
                .Nullable()
                .WithDefaultValue("*.RET");
        }

        public override void Down()
        {
            base.Delete.Column("FiltroParaArquivoDeRetorno").FromTable(_nomeDaTabela);
        }
    }

    /// <summary>
    /// Seeds payment method 5 into MeiosDePagamento.
    /// </summary>
    [Migration(20171213144642, "Inclusão de Novo Meio De Pagamento  5 - Transferencia entra contas")]
    public class _20171213144642_Cadastro_do_MeioDePagamento_Transferencia_Entre_Contas : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados
            .PrefixoDeTabela("MeiosDePagamento");

        public override void Up()
        {
            base.Insert.IntoTable(_nomeDaTabela).Row(new { Codigo = 5, Descricao = "Transferencia entra contas" });
        }

        public override void Down()
        {
            // Down deletes by both Codigo and Descricao, so this text must stay identical to the
            // one Up inserted, or no row matches.
            base.Delete.FromTable(_nomeDaTabela).Row(new { Codigo = 5, Descricao = "Transferencia entra contas" });
        }
    }
}
