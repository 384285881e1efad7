/*
 * Reads, updates, creates and cancels business partners. Reads go through LinqToDB queries inside
 * Executar, and the category methods first map CategoriaCodigo to the column named in
 * _nomeColunaCategocia on that connection's MappingSchema. Inclusion and removal instead use the
 * SAP Business One DI API (SAPbobsCOM), taking the ICompany from a transaction created by
 * _controleDeTransacao. Each write then calls FinalizarTransasaoCompanySeNecessario and only
 * afterwards Complete, so a DI transaction on another company database is committed before the
 * scope closes.
 */
using LinqToDB.Mapping;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    public partial class TodosOsParceiros : Repositorio<Parceiro>, ITodosOsParceiros, ITodasListaDeSelecao<Parceiro>
    {
        /// <summary>
        /// Filters by partner code, then attaches the requested user fields to the loaded result,
        /// matched through CardCode. Returns null when no partner has that code. A null
        /// bancoDeDados falls back to the logged-in company's database.
        /// </summary>
        public Parceiro ObterComCampoDeUsuario(string codigoParceiro, string[] camposDeUsuario, string bancoDeDados = null)
        {           
            return Executar(bancoDeDados??_empresaLogada.CompanyDb, (db) => {
                var parceiros = ObterQueryParceiros(db).Where(c => c.Codigo == codigoParceiro);
                // ToList runs the SQL first, so ComCamposDeUsuarios receives already loaded
                // partners rather than a query.
                var parceirosList = parceiros.ToList();
                var parceirosComCamposDeUsuarios = parceirosList.ComCamposDeUsuarios(db, new[] { "CardCode" }, camposDeUsuario, _todasAsTemplateDeString, _nomeDaTabela);
                return parceirosComCamposDeUsuarios.FirstOrDefault();
            });            
        }

        /// <summary>
        /// Builds a fixed partner in memory without touching the database. The code is "C00001" for
        /// Cliente and "F00001" for any other type.
        /// </summary>
        public Parceiro ObterParceiroParaTeste(TipoDeParceiro tipoDeParceiro = TipoDeParceiro.Cliente)
        {
            var codigo = tipoDeParceiro == TipoDeParceiro.Cliente ? "C00001" : "F00001";

            // This one instance is shared by the payment address, the delivery address and the
            // Enderecos list, so changing it through one reference changes all three.
            var endereco = new EnderecoDoParceiro()
            {
                Numero = "0",
                Cidade = "Goiânia",
                Municipio = new Dominio.Localizacoes.Municipio()
                {
                    Codigo = "126",
                    Nome = "Goiania",
                    Estado = "GO",
                    Pais = "BRA"
                },
                Cep = "74000-000",
                Estado = "GO",
                Pais = "BRA",
                Logradouro = "RUA TESTE",
                Bairro = "BAIRRO TESTE",
                Complemento = "COMPL. TESTE"
            };

            var parceiroParaTeste = new Parceiro()
            {
                Codigo = codigo,
                RazaoSocial = "Parceiro Padrao para Teste",
                TipoDeParceiro = tipoDeParceiro,
                NomeFantasia = "Parceiro Padrao para Teste",
                Email = "parceiro@emailTeste.com",
                EstadoUf = "GO",
                DadosFiscais = new DadosFiscaisDoParceiro()
                {
                    Cnpj = "99.999.888/0001-99",
                    TipoDeEnderecoEnum = Dominio.TiposDeEndereco.TipoDeEnderecoEnum.Empresa,
                    CodigoDoParceiro = "T0001",
                    InscricaoEstadual = "9999999",
                },
                EnderecoPadraoPagamento = endereco,
                EnderecoPadraoEntrega = endereco,
                Enderecos = new List<EnderecoDoParceiro>() { endereco },
                ImprimirBoleto = "1",
                Contatos = new List<ParceiroContato>() { new ParceiroContato()
                {
                     Codigo = 1,
                     BeneficiarioPagamento = false,
                     PrimeiroNome = "CONTATO",
                      SegundoNome = "TESTE",
                      SobrenomeNome = "CONTATO PADRAO PARA TESTE",
                      Email = "emailTeste@contato.com",
                      CnpjCpfAutorizado = "99.888.777/0001-88"
                }}
            };

            return parceiroParaTeste;
        }

        public List<Parceiro> ObterTodosSemCategoriaFinanceira()
        {
            // Guarded by _colunaCategociaExiste because the mapping below would otherwise point
            // CategoriaCodigo at a column the table lacks.
            if (!_colunaCategociaExiste)
                throw new Exception($"Coluna {_nomeColunaCategocia} não existe na Tabela {_nomeDaTabela}");

            return Executar(_empresaLogada.CompanyDb, db => {
                // Maps CategoriaCodigo onto the configured column name in this connection's
                // mapping schema, so the Where below is translated against that column.
                new FluentMappingBuilder(db.MappingSchema)
                  .Entity<Parceiro>()
                  .Property(c => c.CategoriaCodigo).HasColumnName(_nomeColunaCategocia).Build();

                var parceiros = ObterTabela<Parceiro>(db).TableName(_nomeDaTabela).Select(parceiro => parceiro);

                // Rows whose category is either null or an empty string both count as having no
                // category.
                return parceiros.Where(c => string.IsNullOrEmpty(c.CategoriaCodigo)).ToList();
            });
        }

        public List<Parceiro> ObterTodosPorCategoriaFinanceira(string categoriaCodigo)
        {
            if (!_colunaCategociaExiste)
                throw new Exception($"Coluna {_nomeColunaCategocia} não existe na Tabela {_nomeDaTabela}");

            return Executar(_empresaLogada.CompanyDb, db => {
                new FluentMappingBuilder(db.MappingSchema)
                  .Entity<Parceiro>()
                  .Property(c => c.CategoriaCodigo).HasColumnName(_nomeColunaCategocia).Build();

                var parceiros = ObterTabela<Parceiro>(db).TableName(_nomeDaTabela).Select(parceiro => parceiro);
                // Returns only exact matches of the given category code.
                return parceiros.Where(c => c.CategoriaCodigo == categoriaCodigo).ToList();
            });
        }

        public void AtualizarCategoriaFinanceira(List<Parceiro> parceiros, string categoriaCodigo)
        {
            // Deduplicates the codes, so a partner listed twice is updated once. An empty input
            // returns before any database work.
            var parceiroCodigos = parceiros.GroupBy(c => c.Codigo).Select(c=>c.Key).ToList();

            if (!parceiroCodigos.Any())
                return;

            var pagina = 0;
            var paginacao = 2000;

            ExecutarComBancoETabela<Parceiro>(_empresaLogada.CompanyDb, (db, tabela) => {
                new FluentMappingBuilder(db.MappingSchema)
                 .Entity<Parceiro>()
                 .Property(c => c.CategoriaCodigo).HasColumnName(_nomeColunaCategocia).Build();

                // Up to 2000 codes go into one UPDATE filtered by the whole list. Larger sets are
                // split into pages of 2000 to keep each IN list bounded.
                if (parceiroCodigos.Count() <= paginacao)
                {
                    tabela
                    .Where(p => parceiroCodigos.Contains(p.Codigo))
                    .Set(c => c.CategoriaCodigo, categoriaCodigo)
                    .Update();
                    
                    // The delegate must return a value; default is discarded by this void method.
                    return default;
                }

                while (pagina < parceiroCodigos.Count())
                {
                    // Worked example: 4500 codes give pages starting at 0, 2000 and 4000, holding
                    // 2000, 2000 and 500 codes. After the last page pagina reaches 4500 and the
                    // loop stops.
                    var parceiroPaginado = parceiroCodigos.Skip(pagina).Take(paginacao);

                    tabela
                    .Where(p => parceiroPaginado.Contains(p.Codigo))
                    .Set(c => c.CategoriaCodigo, categoriaCodigo)
                    .Update();

                    // Advancing by the page's real size, rather than by paginacao, is what makes
                    // the short last page end the loop.
                    pagina += parceiroPaginado.Count();
                }

                return default;
            });   
        }

        public List<Parceiro> ObterPor(params IFiltroParceiro[] filtros)
        {
            // The combined predicate is built outside the database call, and is null when no
            // filter contributes an expression.
            var todosOsFiltros = ObterExpressaoDeFiltro(filtros);

            return Executar(_empresaLogada.CompanyDb, (db) =>
            {
                // Matched by exact runtime type, so subclasses of the limit filter are not
                // recognised. When no such filter is present, FirstOrDefault yields null and the
                // limit falls back to 0.
                var antigoFiltroPorParceiroLimitarLinha = (IFiltroParceiroPorLimitarLinha)filtros.
                    FirstOrDefault(f => f.GetType() == typeof(Parceiros.Filtros.FiltroParceiroPorLimitarLinha));

                // A limit of 0 means no Take is applied and every remaining row is returned.
                var top = antigoFiltroPorParceiroLimitarLinha?.LimiteRegistro ?? 0;
                
                var antigoFiltroPorParceiroRangePorRegistro = (IFiltroParceiroPorTotalPaginados)filtros.
                    FirstOrDefault(f => f.GetType() == typeof(Parceiros.Filtros.FiltroParceiroPorTotalPaginados));

                // Example: RegistrosPaginados 100 with LimiteRegistro 50 returns rows 101 to 150
                // of the query.
                var pular = antigoFiltroPorParceiroRangePorRegistro?.RegistrosPaginados ?? 0;

                var parceiros = ObterQueryParceiros(db);
                
                if (todosOsFiltros != null)
                    return top > 0 ? parceiros.Where(todosOsFiltros).Skip(pular).Take(top).ToList() : parceiros.Where(todosOsFiltros).Skip(pular).ToList();

                return top > 0 ? parceiros.Skip(pular).Take(top).ToList() : parceiros.Skip(pular).ToList();
            });
        }

        /// <summary>
        /// Joins the filter expressions in array order with CombinarComAClausulaAnd, skipping those
        /// that return null. With three filters where the second returns null, the result is the
        /// first AND the third. No filters, or all nulls, give null.
        /// </summary>
        private static Expression<Func<Parceiro, bool>> ObterExpressaoDeFiltro(params IFiltroParceiro[] filtros)
        {
            Expression<Func<Parceiro, bool>> todosOsFiltros = null;
            
            foreach (var filtro in filtros)
            {
                var expressaoFiltro = filtro.ObterExpressaoLambdaParaFiltro();

                if (expressaoFiltro != null)
                    todosOsFiltros = todosOsFiltros != null ? 
                        todosOsFiltros.CombinarComAClausulaAnd(expressaoFiltro) :
                        expressaoFiltro;
            }

            return todosOsFiltros;
        }

        public void Incluir(Parceiro parceiro)
        {
            // If anything throws before Complete, the scope is disposed without completing.
            using (var transacao = _controleDeTransacao.Crie())
            {
                var parceiroOracleSbo = IncluirParceiroDoSap(parceiro, transacao);
                // The key generated by SAP for the new partner is copied back into
                // parceiro.Codigo, so the caller sees the assigned code.
                var newOkey = parceiroOracleSbo.GetNewObjectKey();
                parceiro.Codigo = newOkey;
                // Must run before Complete so a DI transaction on a different company database is
                // committed first.
                FinalizarTransasaoCompanySeNecessario(parceiroOracleSbo);
                transacao.Complete();                
            }
        }

        public void Remover(Parceiro parceiro)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                var sboCompany = transacao.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);
                var parceiroSboCompany = (BusinessPartners)sboCompany.GetBusinessObject(BoObjectTypes.oBusinessPartners);
                if (parceiroSboCompany == null)
                    throw new Exception($"Não foi possivel criar uma instancia do Parceiro de Negócio do SAP");

                // When no partner has this code, the method returns quietly without calling
                // Complete.
                var ok = parceiroSboCompany.GetByKey(parceiro.Codigo);
                
                if (!ok)
                    return;

                // Cancel returns 0 on success. Any other value raises an exception carrying SAP's
                // last error code and description.
                var returnValue = parceiroSboCompany.Cancel();
                
                if (returnValue != 0)
                    throw new Exception("{0} - {1}\n{2}".Fmt(sboCompany.GetLastErrorCode(), sboCompany.GetLastErrorDescription(), "Processo: Exclusão de Parceiro de Negócio"));

                FinalizarTransasaoCompanySeNecessario(sboCompany);
                transacao.Complete();
            }
        }

        private ICompany IncluirParceiroDoSap(Parceiro parceiro, IControleDeTransacao transacao)
        {
            // The DI company comes from the transaction, so the add joins the same unit of work
            // that the caller completes.
            var sboCompany = transacao.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);
            var parceiroSboCompany = (BusinessPartners)sboCompany.GetBusinessObject(BoObjectTypes.oBusinessPartners);
            if (parceiroSboCompany == null)
            {
                var mensagemDeErro = $"Não foi possivel criar uma instancia do Parceiro de Negócio do SAP";
                throw new Exception(mensagemDeErro);
            }
            var conversao = new ConversaoParceiroEmXml();
            // The partner's data reaches SAP as XML produced by ConversaoParceiroEmXml and loaded
            // through the business object's Browser.
            var dadosXml = conversao.ObterXml(parceiro);

            // DataUltimaConsulta is parsed with the "dd/MM/yyyy" pattern.
            parceiroSboCompany.RelationshipDateFrom = (parceiro.DataUltimaConsulta).ConverteStringParaData("dd/MM/yyyy");
            parceiroSboCompany.Browser.ReadXml(dadosXml,0);
            // Add returns 0 on success. The company is then returned so the caller can read the
            // new object key from it; otherwise the error code and description are thrown joined
            // by a hyphen.
            var retorno = parceiroSboCompany.Add();
            if (retorno == 0)
            {
                return sboCompany;
            }
            var errorMsg = "{0}-{1}".Fmt(sboCompany.GetLastErrorCode(), sboCompany.GetLastErrorDescription());
            throw new Exception(errorMsg);
        }

        private void FinalizarTransasaoCompanySeNecessario(ICompany company)
        {
            // Nothing is done when the company is the connected SAP company itself.
            if (company.CompanyDB == _empresaDoSapConectada.CompanyDb)
                return;

            // On any other company database an open DI transaction is committed; if none is open,
            // nothing happens.
            if (company.InTransaction)
                company.EndTransaction(BoWfTransOpt.wf_Commit);
        }       
    }
}
