/*
 * Reads business partners from the OCRD table through linq2db and answers lookups by code, by
 * partner type, by tax ID and by a list of codes. When an instance is built, the constructor
 * checks whether two user-defined columns exist, and those two flags shape the rest of the class.
 * One flag picks which of the two fluent mappings DefinirExtrutura registers. The other decides
 * whether the type and code-list lookups pass their results through ComCamposDeUsuarios. Every
 * query runs inside Executar against the given database name, falls back to the logged company's
 * CompanyDb, and starts from the query that ObterQueryParceiros builds.
 */
using System.Collections.Generic;
using System.Linq;
using LinqToDB;
using LinqToDB.Mapping;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    public partial class TodosOsParceiros : Repositorio<Dominio.Parceiros.Parceiro>, ITodosOsParceiros, ITodasListaDeSelecao<Dominio.Parceiros.Parceiro>
    {

        private readonly IEmpresaLogada _empresaLogada;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        private readonly ITodosOsDadosFiscaisDoParceiro _todosOsDadosFiscaisDoParceiro;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IControleDeTransacao _controleDeTransacao;
        /// <summary>
        /// Set once in the constructor and never changed afterwards. When true, the category user
        /// column is mapped to CategoriaCodigo. When false, that property is ignored, so the
        /// mapping never names a column the company database was found to lack.
        /// </summary>
        private readonly bool _colunaCategociaExiste;
        /// <summary>
        /// Set once in the constructor. It gates the extra ComCamposDeUsuarios step in ObterPor by
        /// type and in ObterTodosPor, so that step is skipped when OCRD has no such column.
        /// </summary>
        private readonly bool _colunaExisteDadosCadastraisEnviados;
        private readonly ConversaoParceiroEmXml _conversaoParceiroEmXml;
        /// <summary>
        /// Serves both as the table for the user-field existence checks and as the mapped table
        /// name, so the checks and the mapping always refer to the same table.
        /// </summary>
        private readonly string _nomeDaTabela = "OCRD";
        private readonly string _nomeDaTabelaDadosFiscais = "CRD7";
        /// <summary>
        /// Shared by the constructor's existence check and the CategoriaCodigo mapping, so the
        /// column that was checked is the one that gets mapped.
        /// </summary>
        private readonly string _nomeColunaCategocia = "U_IB_Categ_Fin";
        /// <summary>
        /// Passed as the single user field to ComCamposDeUsuarios. DadosCadastraisEnviados is
        /// ignored by the fluent mapping, so this step is how the lists reach that column.
        /// </summary>
        private readonly string _campoUsuarioParaDadosCadastraisEnviados = "U_DadosCadastraisEnviados";
        /// <summary>
        /// Same column that Codigo is mapped to. It is handed to ComCamposDeUsuarios as the key
        /// column.
        /// </summary>
        private readonly string _campoChaveTabelaParceiro = "CardCode";

        /// <summary>
        /// Field initializers have already set the table and column names when this body runs, so
        /// both ExisteCampo calls see real names.
        /// </summary>
        public TodosOsParceiros(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada, ITodasAsTemplateDeString todasAsTemplateDeString, ITodosOsDadosFiscaisDoParceiro todosOsDadosFiscaisDoParceiro, ITodosOsCamposDeUsuariosDoSap todosOsCamposDeUsuariosDoSap, IEmpresaDoSapConectada empresaDoSapConectada, IUsuarioConectado usuarioConectado, ConversaoParceiroEmXml conversaoParceiroEmXml)  : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _todosOsDadosFiscaisDoParceiro = todosOsDadosFiscaisDoParceiro;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            // _empresaLogada has to be assigned before this line, because the check is made for
            // the logged company. Moving this call above that assignment would pass null.
            _colunaCategociaExiste = todosOsCamposDeUsuariosDoSap.ExisteCampo(_empresaLogada, _nomeDaTabela, _nomeColunaCategocia);
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
            _controleDeTransacao = controleDeTransacao;
            _conversaoParceiroEmXml = conversaoParceiroEmXml;
            _colunaExisteDadosCadastraisEnviados = todosOsCamposDeUsuariosDoSap.ExisteCampo(_empresaLogada, _nomeDaTabela, _campoUsuarioParaDadosCadastraisEnviados);
        }

        /// <summary>
        /// Registers the Parceiro mapping on the builder. The two branches differ only in
        /// CategoriaCodigo, apart from the order in which columns are listed. Every property marked
        /// Ignore is left out of the OCRD column mapping, DadosCadastraisEnviados included.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            if (_colunaCategociaExiste)
            {
                // Branch for databases where the category column was found. CategoriaCodigo reads
                // _nomeColunaCategocia, while DadosCadastraisEnviados stays ignored as in the
                // other branch.
                fluentMappingBuilder.Entity<Dominio.Parceiros.Parceiro>()
                    .HasTableName(_nomeDaTabela)
                    .Ignore(c => c.TipoDeConsolidacao)
                    .Ignore(c => c.TipoDeParceiro)
                    .Ignore(c => c.AutorizacaoDeCobracaEnum)
                    .Ignore(c => c.Observacoes)
                    .Ignore(c => c.CpfCnpj)
                    .Ignore(c => c.PessoaFisica)
                    .Ignore(c => c.ParceiroCodigo)
                    .Ignore(c => c.DataAbertura)
                    .Ignore(c => c.Instituicao)
                    .Ignore(c => c.Score)
                    .Ignore(c => c.DataUltimaConsulta)
                    .Ignore(c => c.RiscoCredito)
                    .Ignore(c => c.Situacao)
                    .Ignore(c => c.Usuario)
                    .Ignore(c => c.Ativo)
                    .Ignore(c => c.EstaAtivo)
                    .Ignore(c => c.EstaInativo)
                    .Ignore(c => c.DadosCadastraisEnviados)
                    .Property(c => c.Codigo).HasColumnName("CardCode")
                    .Property(c => c.NomeFantasia).HasColumnName("CardFName")
                    .Property(c => c.Apelido).HasColumnName("AliasName")
                    .Property(c => c.RazaoSocial).HasColumnName("CardName")
                    .Property(c => c.CodigoDoEnderecoPadraoDeEntrega).HasColumnName("ShipToDef")
                    .Property(c => c.CodigoDoEnderecoPadraoDePagamento).HasColumnName("BillToDef")
                    .Property(c => c.CodigoFornecedorConsolidador).HasColumnName("FatherCard")
                    .Property(c => c.CodigoDoTipoDeParceiro).HasColumnName("CardType")
                    .Property(c => c.CodigoDoTipoDeConsolidador).HasColumnName("FatherType")
                    .Property(c => c.BancoPadrao).HasColumnName("BankCode")
                    .Property(c => c.AgenciaPadrao).HasColumnName("DflBranch")
                    .Property(c => c.ContaCorrentePadrao).HasColumnName("DflAccount")
                    .Property(c => c.ContaCorrentePadraoDigito).HasColumnName("BankCtlKey")
                    .Property(c => c.EstadoUf).HasColumnName("State1")
                    .Property(c => c.AutorizacaoDeCobranca).HasColumnName("CollecAuth")
                    .Property(c => c.PercentualDeJuros).HasColumnName("IntrstRate")
                    .Property(c => c.Email).HasColumnName("E_Mail")
                    .Property(c => c.PercentualDeDesconto).HasColumnName("Discount")
                    .Property(c => c.Telefone1).HasColumnName("Phone1")
                    .Property(c => c.Telefone2).HasColumnName("Phone2")
                    .Property(c => c.ImprimirBoleto).HasColumnName("U_ImprimirBoleto")
                    .Property(c => c.IdentificacaoFiscalPadrao).HasColumnName("LicTradNum")
                    .Property(c => c.Celular).HasColumnName("Cellular")
                    .Property(c => c.CategoriaCodigo).HasColumnName(_nomeColunaCategocia)                    
                    .Property(c => c.Grupo).HasColumnName("GroupCode")
                    .Property(c => c.DataInicio).HasColumnName("DateFrom")
                    .Property(c => c.Inativo).HasColumnName("frozenFor")
                    .Property(c => c.DataInicioAtivacao).HasColumnName("validFrom")
                    .Property(c => c.DataFimAtivacao).HasColumnName("validTo")
                    .Property(c => c.DataInicioInativacao).HasColumnName("frozenFrom")
                    .Property(c => c.DataFimInativacao).HasColumnName("frozenTo")
                    .Property(c => c.Sequencia).HasColumnName("Series")
                    .Property(c => c.DataFimInativacao).HasColumnName("frozenTo")
                    .Property(c => c.Moeda).HasColumnName("Currency")
                    .Property(c => c.IdentifiacdorExtrato).HasColumnName("U_IV_BP_PayerID")
                    ;
            }
            else
            {
                // Same mapping with CategoriaCodigo added to the ignored list. This is used when
                // the category column was not found at construction, so queries never reference
                // it.
                fluentMappingBuilder.Entity<Dominio.Parceiros.Parceiro>()
                    .HasTableName(_nomeDaTabela)
                    .Ignore(c => c.TipoDeConsolidacao)
                    .Ignore(c => c.TipoDeParceiro)
                    .Ignore(c => c.AutorizacaoDeCobracaEnum)
                    .Ignore(c => c.Observacoes)
                    .Ignore(c => c.CpfCnpj)
                    .Ignore(c => c.PessoaFisica)
                    .Ignore(c => c.ParceiroCodigo)
                    .Ignore(c => c.CategoriaCodigo)
                    .Ignore(c => c.DataAbertura)
                    .Ignore(c => c.Instituicao)
                    .Ignore(c => c.Score)
                    .Ignore(c => c.DataUltimaConsulta)
                    .Ignore(c => c.RiscoCredito)
                    .Ignore(c => c.Situacao)
                    .Ignore(c => c.Usuario)
                    .Ignore(c => c.Ativo)
                    .Ignore(c => c.EstaAtivo)
                    .Ignore(c => c.EstaInativo)
                    .Ignore(c => c.DadosCadastraisEnviados)
                    .Property(c => c.Codigo).HasColumnName("CardCode")
                    .Property(c => c.NomeFantasia).HasColumnName("CardFName")
                    .Property(c => c.RazaoSocial).HasColumnName("CardName")
                    .Property(c => c.Apelido).HasColumnName("AliasName")
                    .Property(c => c.CodigoDoEnderecoPadraoDeEntrega).HasColumnName("ShipToDef")
                    .Property(c => c.CodigoDoEnderecoPadraoDePagamento).HasColumnName("BillToDef")
                    .Property(c => c.CodigoFornecedorConsolidador).HasColumnName("FatherCard")
                    .Property(c => c.CodigoDoTipoDeParceiro).HasColumnName("CardType")
                    .Property(c => c.CodigoDoTipoDeConsolidador).HasColumnName("FatherType")
                    .Property(c => c.BancoPadrao).HasColumnName("BankCode")
                    .Property(c => c.AgenciaPadrao).HasColumnName("DflBranch")
                    .Property(c => c.ContaCorrentePadrao).HasColumnName("DflAccount")
                    .Property(c => c.ContaCorrentePadraoDigito).HasColumnName("BankCtlKey")
                    .Property(c => c.EstadoUf).HasColumnName("State1")
                    .Property(c => c.AutorizacaoDeCobranca).HasColumnName("CollecAuth")
                    .Property(c => c.PercentualDeJuros).HasColumnName("IntrstRate")
                    .Property(c => c.Email).HasColumnName("E_Mail")
                    .Property(c => c.PercentualDeDesconto).HasColumnName("Discount")
                    .Property(c => c.Telefone1).HasColumnName("Phone1")
                    .Property(c => c.Telefone2).HasColumnName("Phone2")
                    .Property(c => c.ImprimirBoleto).HasColumnName("U_ImprimirBoleto")
                    .Property(c => c.IdentificacaoFiscalPadrao).HasColumnName("LicTradNum")
                    .Property(c => c.Celular).HasColumnName("Cellular")
                    .Property(c => c.Grupo).HasColumnName("GroupCode")
                    .Property(c => c.DataInicio).HasColumnName("DateFrom")
                    .Property(c => c.Inativo).HasColumnName("frozenFor")
                    .Property(c => c.DataInicioAtivacao).HasColumnName("validFrom")
                    .Property(c => c.DataFimAtivacao).HasColumnName("validTo")
                    .Property(c => c.DataInicioInativacao).HasColumnName("frozenFrom")
                    .Property(c => c.DataFimInativacao).HasColumnName("frozenTo")
                    .Property(c => c.Sequencia).HasColumnName("Series")
                    .Property(c => c.DataFimInativacao).HasColumnName("frozenTo")
                    .Property(c => c.Moeda).HasColumnName("Currency")
                    .Property(c => c.IdentifiacdorExtrato).HasColumnName("U_IV_BP_PayerID")
                    ;
            }

        }

        /// <summary>
        /// Public entry to the protected DefinirExtrutura, so another holder of a
        /// FluentMappingBuilder can register this same mapping. The branch it produces depends on
        /// the flag this instance captured when it was built.
        /// </summary>
        public void MapearEstrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            DefinirExtrutura(fluentMappingBuilder);
        }

        public Dominio.Parceiros.Parceiro ObterPor(string codigoDoParceiro, string bancoDeDados = null)
        {
            // A null bancoDeDados falls back to the logged company's database. The result is null
            // when no partner has this code. Unlike the list lookups, it does not go through
            // ComCamposDeUsuarios.
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var queryParceiros = ObterQueryParceiros(db);
                return queryParceiros.FirstOrDefault(p => p.Codigo == codigoDoParceiro);

            });
        }

        public Dominio.Parceiros.Parceiro ObterPor(string codigoDoParceiro, TipoDeParceiro tipoDeEndereco, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var queryParceiros = ObterQueryParceiros(db);
                // Both the code and the type code must match. For example, a partner that exists
                // only with another type returns null. The enum is turned into the stored code
                // through ObterCodigoDoTipoDeParceiro.
                return queryParceiros.FirstOrDefault(p => p.Codigo == codigoDoParceiro && p.CodigoDoTipoDeParceiro == ObterCodigoDoTipoDeParceiro(tipoDeEndereco));
            });
        }

        /// <summary>
        /// Builds a throwaway Parceiro with only the enum set and reads back its code. That way the
        /// enum-to-code translation is kept in the domain class, and the queries compare against
        /// the same code that CardType is mapped to.
        /// </summary>
        private static string ObterCodigoDoTipoDeParceiro(TipoDeParceiro tipoDeEndereco)
        {
            return new Dominio.Parceiros.Parceiro() { TipoDeParceiro = tipoDeEndereco }.CodigoDoTipoDeParceiro;
        }

        public List<Dominio.Parceiros.Parceiro> ObterPor(TipoDeParceiro tipoDeEndereco, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {

                var queryParceiros = ObterQueryParceiros(db);
                // The list is materialized here, before the optional user-field step, so that step
                // works on loaded objects rather than on the query.
                var parceiros = queryParceiros.Where(s => s.CodigoDoTipoDeParceiro == ObterCodigoDoTipoDeParceiro(tipoDeEndereco)).ToList();

                // Without the user column there is nothing to add, so the plain list is returned
                // as loaded.
                if (!_colunaExisteDadosCadastraisEnviados)
                    return parceiros;

                // Passes CardCode as the key column, the one user field, the open connection and
                // the string templates injected in the constructor.
                return parceiros.ComCamposDeUsuarios(db, new string[] { _campoChaveTabelaParceiro }, new string[] { _campoUsuarioParaDadosCadastraisEnviados }, _todasAsTemplateDeString);
            });
        }

        /// <summary>
        /// TipoDeParceiro.NaoDefinido acts as a wildcard: the first partner with this tax ID of any type
        /// is returned. With several matches and no ordering, which one comes back is not fixed;
        /// use ObterListaPorCnpj to see all of them.
        /// </summary>
        public Dominio.Parceiros.Parceiro ObterPorCnpj(string cnpj, TipoDeParceiro tipoDeParceiro = TipoDeParceiro.NaoDefinido, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var queryParceiros = ObterQueryParceiros(db);
                // The NaoDefinido test looks at the parameter, not the row. With that value the
                // whole type condition is true for every row, so only the tax ID filters. Any
                // other value needs an exact type match.
                return queryParceiros.FirstOrDefault(p => p.CpfCnpj == cnpj && (p.TipoDeParceiro == tipoDeParceiro || tipoDeParceiro == TipoDeParceiro.NaoDefinido));
            });
   
        }

        public List<Dominio.Parceiros.Parceiro> ObterTodosPor(List<string> listaDeCodigos, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var queryParceiros = ObterQueryParceiros(db);
                // Codes are matched with Contains. An empty list matches no row, and a code listed
                // twice still yields its partner once, since each row is tested once against the
                // list.
                var parceiros = queryParceiros.Where(p => listaDeCodigos.Contains(p.Codigo)).ToList();

                // Same gate as in ObterPor by type: with no DadosCadastraisEnviados column, the
                // loaded list is returned unchanged.
                if (!_colunaExisteDadosCadastraisEnviados)
                    return parceiros;

                return parceiros.ComCamposDeUsuarios(db, new string[] { _campoChaveTabelaParceiro }, new string[] { _campoUsuarioParaDadosCadastraisEnviados }, _todasAsTemplateDeString);
            });
        }

        public List<Dominio.Parceiros.Parceiro> ObterListaPorCnpj(string cnpj, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var queryParceiros = ObterQueryParceiros(db);
                // Has no type filter and no FirstOrDefault, so every partner sharing the tax ID
                // comes back. When nothing matches, the result is an empty list, not null.
                return queryParceiros.Where(p => p.CpfCnpj == cnpj).ToList();
            });
        }

    }
}
