/*
 * Reads business partner rows from table OCRD through LinqToDB and returns them as Parceiro
 * objects. The constructor checks once whether two user fields exist in that table for the logged
 * company, and those two flags drive the rest of the class. The category flag picks which column
 * mapping DefinirExtrutura registers, and the other flag decides whether the list queries also
 * load the U_DadosCadastraisEnviados value through
 * ExtencoesParaCampoDeUsuario.ComCamposDeUsuarios. Each query runs inside Executar against the
 * database passed in, or against the logged company's CompanyDb when none is given. Partner type
 * filters turn the enum into the stored code through a temporary Parceiro.
 */
using LinqToDB;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    public partial class TodosOsParceirosSl : Repositorio<Parceiro>, ITodosOsParceiros, ITodasListaDeSelecao<Parceiro>
    {
        /// <summary>
        /// Its CompanyDb is the default database for every query, and it is also passed to the user
        /// field checks in the constructor.
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;

        /// <summary>
        /// Passed to ComCamposDeUsuarios when list results are loaded with the extra user field.
        /// </summary>
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;

        private readonly ITodosOsDadosFiscaisDoParceiro _todosOsDadosFiscaisDoParceiro;

        private readonly IServiceLayerApi _serviceLayerApi;

        /// <summary>
        /// Set once in the constructor. When true, DefinirExtrutura maps CategoriaCodigo to the
        /// category column; when false, it ignores that property.
        /// </summary>
        private readonly bool _colunaCategociaExiste;

        /// <summary>
        /// When false, list queries return their rows as read and never ask for the
        /// U_DadosCadastraisEnviados value.
        /// </summary>
        private readonly bool _colunaExisteDadosCadastraisEnviados;
        /// <summary>
        /// Serves both as the mapped table name and as the table named in both user field checks.
        /// </summary>
        private readonly string _nomeDaTabela = "OCRD";
        private readonly string _nomeDaTabelaDadosFiscais = "CRD7";
        /// <summary>
        /// Mapped only when the column exists, so the generated SQL never names a column the
        /// database lacks.
        /// </summary>
        private readonly string _nomeColunaCategocia = "U_IB_Categ_Fin";
        /// <summary>
        /// DadosCadastraisEnviados is ignored in both mappings, so this field reaches Parceiro only
        /// through ComCamposDeUsuarios.
        /// </summary>
        private readonly string _campoUsuarioParaDadosCadastraisEnviados = "U_DadosCadastraisEnviados";
        /// <summary>
        /// Passed to ComCamposDeUsuarios as the key column list, next to the user field name.
        /// </summary>
        private readonly string _campoChaveTabelaParceiro = "CardCode";

        /// <summary>
        /// Both user field checks run here, once per instance, so the flags keep the state the
        /// table had when the repository was created.
        /// </summary>
        public TodosOsParceirosSl(IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada,
            ITodasAsTemplateDeString todasAsTemplateDeString,
            ITodosOsDadosFiscaisDoParceiro todosOsDadosFiscaisDoParceiro,
            ITodosOsCamposDeUsuariosDoSap todosOsCamposDeUsuariosDoSap,
            IServiceLayerApi serviceLayerApi) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _todosOsDadosFiscaisDoParceiro = todosOsDadosFiscaisDoParceiro;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            // Reads _empresaLogada, so it must stay after that field is assigned above.
            _colunaCategociaExiste = todosOsCamposDeUsuariosDoSap.ExisteCampo(_empresaLogada, _nomeDaTabela, _nomeColunaCategocia);
            _serviceLayerApi = serviceLayerApi;
            _colunaExisteDadosCadastraisEnviados = todosOsCamposDeUsuariosDoSap.ExisteCampo(_empresaLogada, _nomeDaTabela, _campoUsuarioParaDadosCadastraisEnviados);
        }

        /// <summary>
        /// The two branches differ only in the category column. The first maps CategoriaCodigo to
        /// U_IB_Categ_Fin and Sequencia to Series; the second ignores CategoriaCodigo. Properties
        /// passed to Ignore are left out of the generated SQL, and every other listed property is
        /// bound to the OCRD column named beside it.
        /// </summary>
        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
            if (_colunaCategociaExiste)
                fluentMappingBuilder.Entity<Parceiro>()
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
                    .Property(c => c.DataFimInativacao).HasColumnName("frozenTo");
            else
                fluentMappingBuilder.Entity<Parceiro>()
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
                    .Property(c => c.DataFimInativacao).HasColumnName("frozenTo");
        }

        /// <summary>
        /// Returns null when no row has this code. The DadosCadastraisEnviados user field is not
        /// loaded here, unlike the list methods.
        /// </summary>
        public Parceiro ObterPor(string codigoDoParceiro, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
             {
                 var query = ObterQueryParceiros(db);
                 return query.FirstOrDefault(p => p.Codigo == codigoDoParceiro);
             });
        }

        /// <summary>
        /// Both the code and the type code must match, so a partner stored with another type gives
        /// null instead of a partner of the wrong kind.
        /// </summary>
        public Parceiro ObterPor(string codigoDoParceiro, TipoDeParceiro tipoDeEndereco, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryParceiros(db);
                return query.FirstOrDefault(p => p.Codigo == codigoDoParceiro && p.CodigoDoTipoDeParceiro == ObterCodigoDoTipoDeParceiro(tipoDeEndereco));
            });
        }

        /// <summary>
        /// Sets the enum on a throwaway Parceiro and reads back CodigoDoTipoDeParceiro, so the
        /// enum-to-code rule is kept only in Parceiro.
        /// </summary>
        private static string ObterCodigoDoTipoDeParceiro(TipoDeParceiro tipoDeEndereco)
        {
            return new Parceiro { TipoDeParceiro = tipoDeEndereco }.CodigoDoTipoDeParceiro;
        }

        /// <summary>
        /// Gives an empty list when no partner has this type. When the user field exists, the list
        /// is passed through ComCamposDeUsuarios with the CardCode key and that field, and the list
        /// that call returns is what this method returns.
        /// </summary>
        public List<Parceiro> ObterPor(TipoDeParceiro tipoDeEndereco, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryParceiros(db);
                var dados = query.Where(s => s.CodigoDoTipoDeParceiro == ObterCodigoDoTipoDeParceiro(tipoDeEndereco)).ToList();

                return !_colunaExisteDadosCadastraisEnviados ? dados : ExtencoesParaCampoDeUsuario.ComCamposDeUsuarios(dados, db, new[] { _campoChaveTabelaParceiro }, new[] { _campoUsuarioParaDadosCadastraisEnviados }, _todasAsTemplateDeString, null);
            });
        }

        /// <summary>
        /// Queries the mapped table directly instead of the base query used by the code lookups.
        /// The default NaoDefinido turns off the type filter and returns the first partner with
        /// this fiscal id. The id must match the stored text exactly, formatting included.
        /// </summary>
        public Parceiro ObterPorCnpj(string cnpj, TipoDeParceiro tipoDeParceiro = TipoDeParceiro.NaoDefinido, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                return db.GetTable<Parceiro>()
                        .FirstOrDefault(p => p.IdentificacaoFiscalPadrao == cnpj && (tipoDeParceiro == TipoDeParceiro.NaoDefinido || p.CodigoDoTipoDeParceiro == ObterCodigoDoTipoDeParceiro(tipoDeParceiro)));
            });
        }

        /// <summary>
        /// Contains becomes an SQL IN over the codes, so an empty list matches nothing. Codes with
        /// no partner are simply missing from the result.
        /// </summary>
        public List<Parceiro> ObterTodosPor(List<string> listaDeCodigos, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryParceiros(db);
                var dados = query.Where(p => listaDeCodigos.Contains(p.Codigo)).ToList();
                return !_colunaExisteDadosCadastraisEnviados ? dados : ExtencoesParaCampoDeUsuario.ComCamposDeUsuarios(dados, db, new[] { _campoChaveTabelaParceiro }, new[] { _campoUsuarioParaDadosCadastraisEnviados }, _todasAsTemplateDeString, null);
            });
        }

        /// <summary>
        /// Returns every partner whose stored fiscal id equals cnpj exactly, with no type filter
        /// and no user field loading.
        /// </summary>
        public List<Parceiro> ObterListaPorCnpj(string cnpj, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
               return db.GetTable<Parceiro>()
                        .Where(p => p.IdentificacaoFiscalPadrao == cnpj).ToList();
            });
        }

        /// <summary>
        /// A partner matches when its full fiscal id is in the list. When usarCnpjRaizNoDda is
        /// true, customers also match by the first 8 characters of their id: with "12345678" in the
        /// list, a customer stored as "12345678000190" is returned. The Length check keeps
        /// Substring from running past ids shorter than 8 characters. A stored formatted id such as
        /// "12.345.678/0001-90" has the prefix "12.345.6", so it matches only by its full value.
        /// </summary>
        public List<Parceiro> ObterListaPorCnpj(List<string> cnpjsCpfSemFormato, string bancoDeDados = null, bool usarCnpjRaizNoDda = false)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                return db.GetTable<Parceiro>()
                        .Where(p => cnpjsCpfSemFormato.Contains(p.IdentificacaoFiscalPadrao)
                                || (usarCnpjRaizNoDda && p.CodigoDoTipoDeParceiro == ObterCodigoDoTipoDeParceiro(TipoDeParceiro.Cliente) && p.IdentificacaoFiscalPadrao.Length >= 8 && cnpjsCpfSemFormato.Contains(p.IdentificacaoFiscalPadrao.Substring(0, 8))))
                        .ToList();
            });
        }

        /// <summary>
        /// Builds an otherwise empty Parceiro with only TipoDeParceiro set, which lets Parceiro
        /// derive its own type code.
        /// </summary>
        private static Parceiro ObterNovoParceiro(TipoDeParceiro tipoDeParceiro)
        {
            return new Parceiro { TipoDeParceiro = tipoDeParceiro };
        }
    }
}
