/*
 * Reads, updates, creates and deletes business partners by mixing linq2db queries on a company
 * database with blocking calls through a B1SLayer Service Layer session. Reads run inside
 * Executar, on the given database or the logged-in company's; user-field reads load the matching
 * partners first and then pass that list to ComCamposDeUsuarios, keyed on CardCode.
 * Financial-category methods map CategoriaCodigo to a configured column on each connection before
 * querying or updating. Creation turns the partner into a JsonObject, posts it to BusinessPartners
 * and writes the returned CardCode back onto the partner.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros.Filtros;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using B1SLayer;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Localizacoes;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;
using MeldeVel.Dominio.Templates;
using MeldeVel.Dominio.TiposDeEndereco;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using SimpleJson;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    public partial class TodosOsParceirosSl : Repositorio<Parceiro>, ITodosOsParceiros, ITodasListaDeSelecao<Parceiro>
    {
        #region BusinessPartner CampoDeUsuario

        /// <summary>
        /// Returns the single partner whose Codigo matches, enriched with the requested user
        /// fields, or null when no row matches. A null bancoDeDados falls back to the logged-in
        /// company's database.
        /// </summary>
        public Parceiro ObterComCampoDeUsuario(string codigoParceiro, string[] camposDeUsuario, string bancoDeDados = null)
        {
            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var queryParceiros = ObterQueryParceiros(db).Where(c => c.Codigo == codigoParceiro);
                // The query is materialised before enrichment, so ComCamposDeUsuarios works on an
                // in-memory list, with CardCode as the key column name.
                var todosOsParceiros = queryParceiros.ToList();
                var todosOsParceirosComCampoDeUsuario = todosOsParceiros.ComCamposDeUsuarios(db, new[] { "CardCode", }, camposDeUsuario, _todasAsTemplateDeString, _nomeDaTabela);
                return todosOsParceirosComCampoDeUsuario.FirstOrDefault();
            });
        }

        public List<Parceiro> ObterTodosComCampoDeUsuario(TipoDeParceiro tipoDeParceiro, string[] camposDeUsuario, string bancoDeDados = null)
        {
            // A temporary Parceiro with only TipoDeParceiro set supplies CodigoDoTipoDeParceiro,
            // so the filter uses that property's value rather than the enum itself.
            var parceiroTipo = new Parceiro { TipoDeParceiro = tipoDeParceiro, };

            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                var queryParceiros = ObterQueryParceiros(db).Where(c => c.CodigoDoTipoDeParceiro == parceiroTipo.CodigoDoTipoDeParceiro);
                var todosOsParceiros = queryParceiros.ToList();
                var todosOsParceirosComCampoDeUsuario = todosOsParceiros.ComCamposDeUsuarios(db, new[] { "CardCode", }, camposDeUsuario, _todasAsTemplateDeString, _nomeDaTabela);
                return todosOsParceirosComCampoDeUsuario.ToList();
            });
        }

        #endregion

        #region Implementação de ITodosOsParceiros

        /// <summary>
        /// Builds an in-memory partner with fixed sample data and touches no database. The code is
        /// "C00001" for Cliente and "F00001" for any other type.
        /// </summary>
        public Parceiro ObterParceiroParaTeste(TipoDeParceiro tipoDeParceiro = TipoDeParceiro.Cliente)
        {
            var parceiroPadrao = tipoDeParceiro == TipoDeParceiro.Cliente ? "C00001" : "F00001";
            // The same address instance becomes the payment address, the delivery address and the
            // only list entry, so a change made through one of them shows in all three.
            var endereco = new EnderecoDoParceiro
            {
                Numero = "0",
                Cidade = "Goiânia",
                Municipio = new Municipio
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

            var parceiroPorPadraoParaTeste = new Parceiro
            {
                Codigo = parceiroPadrao,
                RazaoSocial = "Parceiro Padrao para Teste",
                TipoDeParceiro = tipoDeParceiro,
                NomeFantasia = "Parceiro Padrao para Teste",
                Email = "parceiro@emailTeste.com",
                EstadoUf = "GO",
                DadosFiscais = new DadosFiscaisDoParceiro
                {
                    Cnpj = "99.999.888/0001-99",
                    TipoDeEnderecoEnum = TipoDeEnderecoEnum.Cobranca,
                    CodigoDoParceiro = "T0001",
                    InscricaoEstadual = "9999999"

                },
                EnderecoPadraoPagamento = endereco,
                EnderecoPadraoEntrega = endereco,
                Enderecos = new List<EnderecoDoParceiro> { endereco },
                ImprimirBoleto = "1",
                Contatos = new List<ParceiroContato>
                {
                    new ParceiroContato
                    {
                        Codigo = 1,
                        BeneficiarioPagamento = false,
                        PrimeiroNome = "CONTATO",
                        SegundoNome = "TESTE",
                        SobrenomeNome = "CONTATO PADRAO PARA TESTE",
                        Email = "emailTeste@contato.com",
                        CnpjCpfAutorizado = "99.888.777/0001-88"
                    }
                }
            };

            return parceiroPorPadraoParaTeste;
        }

        /// <summary>
        /// Throws at once when the category column flag is false, before any connection is opened.
        /// Otherwise it returns partners whose category is null or an empty string.
        /// </summary>
        public List<Parceiro> ObterTodosSemCategoriaFinanceira()
        {
            if (!_colunaCategociaExiste)
                throw new Exception($"Coluna {_nomeColunaCategocia} não existe na Tabela {_nomeDaTabela}");
            
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                // Maps CategoriaCodigo to the configured column name on this connection's mapping
                // schema; the query on the next lines depends on that mapping.
                new FluentMappingBuilder(db.MappingSchema)
                    .Entity<Parceiro>()
                    .Property(c => c.CategoriaCodigo)
                    .HasColumnName(_nomeColunaCategocia).Build();

                var todosOsSbo = from parceiro in ObterTabela<Parceiro>(db).TableName(_nomeDaTabela) select parceiro;
                return todosOsSbo.Where(c => string.IsNullOrEmpty(c.CategoriaCodigo)).ToList();
            });
        }

        /// <summary>
        /// Same guard and mapping as the method above, but keeps only the rows whose category
        /// equals categoriaCodigo exactly.
        /// </summary>
        public List<Parceiro> ObterTodosPorCategoriaFinanceira(string categoriaCodigo)
        {
            if (!_colunaCategociaExiste)
                throw new Exception($"Coluna {_nomeColunaCategocia} não existe na Tabela {_nomeDaTabela}");
            
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                new FluentMappingBuilder(db.MappingSchema)
                    .Entity<Parceiro>()
                    .Property(c => c.CategoriaCodigo)
                    .HasColumnName(_nomeColunaCategocia).Build();
                
                var todosOsSbo = from parceiro in ObterTabela<Parceiro>(db).TableName(_nomeDaTabela) select parceiro;
                return todosOsSbo.Where(c => c.CategoriaCodigo == categoriaCodigo).ToList();
            });
        }

        /// <summary>
        /// Writes categoriaCodigo onto every listed partner through set-based UPDATE statements.
        /// Codes are deduplicated first, and an empty list returns without opening a connection.
        /// </summary>
        public void AtualizarCategoriaFinanceira(List<Parceiro> parceiros, string categoriaCodigo)
        {
            var parceiroCodigos = parceiros.GroupBy(c => c.Codigo).Select(c => c.Key).ToList();

            if (!parceiroCodigos.Any())
                return;

            var pagina = 0;
            const int paginacao = 2000;
            
            ExecutarComBancoETabela(_empresaLogada.CompanyDb, (db, tabela) =>
            {
                new FluentMappingBuilder(db.MappingSchema)
                    .Entity<Parceiro>()
                    .Property(c => c.CategoriaCodigo)
                    .HasColumnName(_nomeColunaCategocia).Build();
                
                // Up to 2000 distinct codes go into a single UPDATE filtered by an IN list.
                if (parceiroCodigos.Count() <= paginacao)
                {
                    tabela
                        .Where(p => parceiroCodigos.Contains(p.Codigo))
                        .Set(c => c.CategoriaCodigo, categoriaCodigo)
                        .Update();
                    
                    return null;
                }

                // For larger sets the codes are sent in pages of 2000. With 4500 codes, pagina
                // goes 0 → 2000 → 4000 → 4500, giving pages of 2000, 2000 and 500 codes.
                while (pagina < parceiroCodigos.Count())
                {
                    var parceiroPaginado = parceiroCodigos.Skip(pagina).Take(paginacao);
                    
                    tabela
                        .Where(p => parceiroPaginado.Contains(p.Codigo))
                        .Set(c => c.CategoriaCodigo, categoriaCodigo)
                        .Update();
                    
                    // Advancing by the page's real count rather than by the constant keeps the
                    // last, shorter page from overshooting the total.
                    pagina += parceiroPaginado.Count();
                }
                
                return null;
            });
        }

        /// <summary>
        /// A filter is recognised as a row limit or an offset only when its runtime type is exactly
        /// FiltroParceiroPorLimitarLinha or FiltroParceiroPorTotalPaginados. Subclasses do not
        /// match, and only the first match of each kind counts.
        /// </summary>
        public List<Parceiro> ObterPor(params IFiltroParceiro[] filtros)
        {
            var todosOsFiltros = ObterExpressaoDeFiltro(filtros);
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var filtroPorLimiteDeRegistro = filtros.FirstOrDefault(f => f.GetType() == typeof(FiltroParceiroPorLimitarLinha)) as IFiltroParceiroPorLimitarLinha;
                var limiteDeRegistro = filtroPorLimiteDeRegistro?.LimiteRegistro ?? 0;

                var filtroPorPagina = filtros.FirstOrDefault(f => f.GetType() == typeof(FiltroParceiroPorTotalPaginados)) as IFiltroParceiroPorTotalPaginados;
                // RegistrosPaginados is passed straight to Skip, so it counts rows to skip, not a
                // page number. When the filter is absent it defaults to 0.
                var paginaAtual = filtroPorPagina?.RegistrosPaginados ?? 0;

                var queryTodosOsParceiros = ObterQueryParceiros(db);
                // A limit of 0 or less means no Take, so every row after the offset is returned.
                // With a limit of 50 and RegistrosPaginados of 100, rows 101 to 150 come back.
                if (todosOsFiltros != null)
                    return limiteDeRegistro > 0m 
                        ? queryTodosOsParceiros.Where(todosOsFiltros).Skip(paginaAtual).Take(limiteDeRegistro).ToList() 
                        : queryTodosOsParceiros.Where(todosOsFiltros).Skip(paginaAtual).ToList();
                return limiteDeRegistro > 0m 
                    ? queryTodosOsParceiros.Skip(paginaAtual).Take(limiteDeRegistro).ToList()
                    : queryTodosOsParceiros.Skip(paginaAtual).ToList();
            });
        }

        /// <summary>
        /// Joins the non-null filter expressions with AND, in the order given. For three filters
        /// whose second returns null, the result is first AND third. The method returns null when
        /// there are no filters or all of them yield null, and the caller then skips Where.
        /// </summary>
        private static System.Linq.Expressions.Expression<Func<Parceiro, bool>> ObterExpressaoDeFiltro(params IFiltroParceiro[] filtros)
        {
            System.Linq.Expressions.Expression<Func<Parceiro, bool>> todosOsFiltros = null;
            foreach (var filtro in filtros)
            {
                var filtroAtual = filtro.ObterExpressaoLambdaParaFiltro();
                if (filtroAtual == null) 
                    continue;
                
                todosOsFiltros = todosOsFiltros != null 
                    ? todosOsFiltros.CombinarComAClausulaAnd(filtroAtual) 
                    : filtroAtual;
            }

            return todosOsFiltros;
        }

        #endregion

        #region Implementação de ITodasListaDeSelecao

        /// <summary>
        /// Creation goes through the Service Layer, not through linq2db.
        /// </summary>
        public void Incluir(Parceiro parceiro)
        {
            IncluirParceiroDoSap(parceiro);
        }

        public void Remover(Parceiro parceiro)
        {
            var service = _serviceLayerApi.ObterServiceLayer();
            // The code is placed inside a quoted OData key, so single quotes are doubled. A null
            // Codigo gives an empty key.
            var requestBuilder = service.Request($"BusinessPartners('{parceiro.Codigo?.Replace("'", "''")}')");
            var taskSL = requestBuilder.DeleteAsync();
            // Blocks until the DELETE completes. A failed request surfaces as the
            // AggregateException thrown by Task.Wait.
            taskSL.Wait();
        }

        #endregion

        #region Implementação de SAP

        private void IncluirParceiroDoSap(Parceiro parceiro)
        {
            var parceiroJson = ObterJson(parceiro);
            var service = _serviceLayerApi.ObterServiceLayer();
            // Posts the JSON body and deserialises the response into ParceiroSl; Wait blocks the
            // calling thread until the call ends.
            var parceiroSl = service.Request("BusinessPartners").PostAsync<ParceiroSl>(parceiroJson);
            parceiroSl.Wait();
            
            var parceiroSlCarregado = parceiroSl.Result;
            // Copying the returned CardCode back gives the caller the code the server assigned.
            parceiro.Codigo = parceiroSlCarregado.CardCode;
        }

        /// <summary>
        /// Builds the Service Layer payload. Each AddNew receives both the partner to save and the
        /// stored partner, together with a property selector. When no stored partner is passed, an
        /// empty Parceiro is used, so the selectors always have an instance to read.
        /// </summary>
        private JsonObject ObterJson(Parceiro parceiroParaSalvar, Parceiro parceiroBancoDeDados = null)
        {
            parceiroBancoDeDados ??= new Parceiro();
            // RelationshipDateFrom uses today's local date when DataUltimaConsulta is empty.
            // Otherwise it converts a dd/MM/yyyy string to yyyyMMdd, so text in another format
            // fails in ConverteStringParaData.
            var dataUltimaConsulta = string.IsNullOrEmpty(parceiroParaSalvar.DataUltimaConsulta)
                ? DateTime.Now.ToString("yyyyMMdd")
                : parceiroParaSalvar.DataUltimaConsulta.ConverteStringParaData("dd/MM/yyyy").ToString("yyyyMMdd");

            var parceiroJson = new JsonObject();
            parceiroJson.AddNew("CardName", parceiroParaSalvar, parceiroBancoDeDados, x => x.RazaoSocial);
            // CardType is fixed to cCustomer whatever TipoDeParceiro holds.
            parceiroJson.AddNew("CardType", "cCustomer");
            parceiroJson.AddNew("Phone1", parceiroParaSalvar, parceiroBancoDeDados, x => x.Telefone1);
            parceiroJson.AddNew("EmailAddress", parceiroParaSalvar, parceiroBancoDeDados, x => x.Email);
            parceiroJson.AddNew("CardForeignName", parceiroParaSalvar, parceiroBancoDeDados, x => x.RazaoSocial);
            parceiroJson.AddNew("AliasName", parceiroParaSalvar, parceiroBancoDeDados, x => x.NomeFantasia);
            parceiroJson.AddNew("Series", parceiroParaSalvar, parceiroBancoDeDados, x => x.Sequencia);
            parceiroJson.AddNew("RelationshipDateFrom", dataUltimaConsulta);
            
            // U_-prefixed keys are user-defined fields on BusinessPartners, filled from the
            // partner's credit-related properties.
            parceiroJson.AddNew("U_Score", parceiroParaSalvar, parceiroBancoDeDados, x => x.Score);
            parceiroJson.AddNew("U_Instituicao", parceiroParaSalvar, parceiroBancoDeDados, x => x.Instituicao);
            parceiroJson.AddNew("U_DataUltimaConsulta", parceiroParaSalvar, parceiroBancoDeDados, x => x.DataUltimaConsulta);
            parceiroJson.AddNew("U_RiscoCredito", parceiroParaSalvar, parceiroBancoDeDados, x => x.RiscoCredito);
            parceiroJson.AddNew("U_Situacao", parceiroParaSalvar, parceiroBancoDeDados, x => x.Situacao);
            parceiroJson.AddNew("U_Usuario", parceiroParaSalvar, parceiroBancoDeDados, x => x.Usuario);

            // Addresses, contacts and tax IDs are added last into the same JsonObject.
            PreencherEnderecos(parceiroJson, parceiroParaSalvar, parceiroBancoDeDados);
            PreencherContatos(parceiroJson, parceiroParaSalvar, parceiroBancoDeDados);
            PreencherFiscalTaxID(parceiroJson, parceiroParaSalvar, parceiroBancoDeDados);

            return parceiroJson;
        }

        private void PreencherFiscalTaxID(JsonObject parceiroJson, Parceiro parceiroParaSalvar, Parceiro parceiroBancoDeDados)
        {
            var dadosFiscaisParaSalvar = parceiroParaSalvar.DadosFiscais;
            // Only the stored side falls back to an empty DadosFiscaisDoParceiro; the side being
            // saved is passed as it is.
            var dadosFiscaisBancoDados = parceiroBancoDeDados.DadosFiscais ?? new DadosFiscaisDoParceiro();

            // CNPJ goes to TaxId0 and CPF to TaxId4.
            parceiroJson.AddNew("TaxId0", dadosFiscaisParaSalvar, dadosFiscaisBancoDados, x => x.Cnpj);
            parceiroJson.AddNew("TaxId4", dadosFiscaisParaSalvar, dadosFiscaisBancoDados, x => x.Cpf);

        }

        #endregion
    }
}
