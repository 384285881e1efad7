/*
 * Reads and creates business-partner contact persons. Reads use LINQ to DB against the OCPR table,
 * joined to partners, in the logged-in company's database. Creation goes through the Service Layer
 * as a PATCH on the owning business partner. Every read runs inside Executar and starts from the
 * same joined projection built by ObterQueryParceiroContato, then adds its own filter. Incluir
 * depends on that read path: once the PATCH finishes, it looks the new contact up by name and
 * partner code to learn the code SAP assigned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using B1SLayer;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using Ninject;
using SimpleJson;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    public class TodosOsParceiroContatoSl : Repositorio<ParceiroContato>, ITodosOsParceiroContato
    {
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IEmpresaLogada _empresaLogada;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly TodosOsParceiros _todosOsParceiros;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IServiceLayerApi _serviceLayerApi;
        public TodosOsParceiroContatoSl(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada,
            IEmpresaDoSapConectada empresaDoSapConectada, IUsuarioConectado usuarioConectado, IServiceLayerApi serviceLayerApi) : base(controleDeTransacao)
        {
            _controleDeTransacao = controleDeTransacao;
            _empresaLogada = empresaLogada;
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
            _serviceLayerApi = serviceLayerApi;
        }
        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
            // ParceiroNome and NomeDoContato are excluded from the OCPR mapping because they are
            // not columns of that table. ParceiroNome is filled from the partner side of the join
            // instead. CntctCode is the key that ObterPor and Incluir return and match on.
            fluentMappingBuilder.Entity<ParceiroContato>().Ignore(c => c.ParceiroNome).HasTableName("OCPR")
                .Ignore(p => p.NomeDoContato).Property(p => p.Codigo).HasColumnName("CntctCode")
                .IsPrimaryKey().Property(p => p.ParceiroCodigo).HasColumnName("CardCode")
                .Property(p => p.PrimeiroNome).HasColumnName("FirstName")
                .Property(p => p.SegundoNome).HasColumnName("MiddleName")
                .Property(p => p.SobrenomeNome).HasColumnName("LastName")
                .Property(p => p.CnpjCpfAutorizado).HasColumnName("U_TX_IdFiscalAut")
                .Property(p => p.BeneficiarioPagamento).HasColumnName("U_EhBeneficPag")
                .Property(p => p.Email).HasColumnName("E_MailL")
                .Property(p => p.Telefone1).HasColumnName("Tel1")
                .Property(p => p.Telefone2).HasColumnName("Tel2")
                .Property(p => p.Nome).HasColumnName("Name")
                .Property(p => p.Celular).HasColumnName("Cellolar");
        }
        public ParceiroContato ObterPor(int codigo, string bancoDeDados)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {

                var query = ObterQueryParceiroContato(db);
                // Yields the single contact with that code, or null when no joined row matches.
                return query.FirstOrDefault(s => s.Codigo == codigo);
            });
        }
        public List<ParceiroContato> ObterTodosPor(List<string> parceirosCodigo, bool beneficiarioPagemento = true, string bancoDeDados = null)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {

                var query = ObterQueryParceiroContato(db);
                // When beneficiarioPagemento is true, only contacts flagged as payment
                // beneficiaries pass. When it is false, the second clause is always true, so every
                // contact of the listed partners is returned. For example, with partners A and B
                // and the flag false, all contacts of A and B come back, flagged or not.
                return query.Where(s => parceirosCodigo.Contains(s.ParceiroCodigo) && (s.BeneficiarioPagamento == beneficiarioPagemento || beneficiarioPagemento == false)).ToList();
            });
        }
        public List<ParceiroContato> ObterPor(List<string> parceirosCodigo, string bancoDeDados = null)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {

                var query = ObterQueryParceiroContato(db);
                // Returns every contact of the listed partners and ignores the beneficiary flag.
                return query.Where(s => parceirosCodigo.Contains(s.ParceiroCodigo)).ToList();
            });
        }

        public List<ParceiroContato> ObterPor(List<int> codigosContatos, string bancoDeDados = null)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {

                var query = ObterQueryParceiroContato(db);
                // Unlike the partner-code overloads, this always restricts the result to contacts
                // flagged as payment beneficiaries.
                return query.Where(s => codigosContatos.Contains(s.Codigo) && s.BeneficiarioPagamento).ToList();
            });
        }
        public List<ParceiroContato> ObterPor(params IFiltroParceiroContato[] filtros)
        {
            // The expression is built outside the query. It is null when no filters are passed or
            // when every filter yields no expression.
            var todosOsFiltros = ObterExpressaoDeFiltro(filtros);
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryParceiroContato(db);
                // A null expression means no Where clause, so every joined contact is listed.
                return todosOsFiltros == null ? query.ToList() : query.Where(todosOsFiltros).ToList();
            });
        }
        /// <summary>
        /// The inner join drops any contact whose CardCode has no matching partner row. Callers
        /// filter on the projected ParceiroContato properties, and those filters compose onto this
        /// query before it executes.
        /// </summary>
        private IQueryable<ParceiroContato> ObterQueryParceiroContato(DataConnection db)
        {
            var tabelaContato = ObterTabela(db);
            var tabelaParceiro = ObterTabela<Parceiro>(db);
            var query =
                tabelaContato
                    .InnerJoin(tabelaParceiro, (contato, parceiro) => contato.ParceiroCodigo == parceiro.Codigo,
                        (contato, parceiro) => new { contato, parceiro })
                    .Select(contato => new ParceiroContato()
                    {
                        Codigo = contato.contato.Codigo,
                        Nome = contato.contato.Nome,
                        ParceiroCodigo = contato.contato.ParceiroCodigo,
                        ParceiroNome = contato.parceiro.RazaoSocial,
                        PrimeiroNome = contato.contato.PrimeiroNome,
                        SegundoNome = contato.contato.SegundoNome,
                        SobrenomeNome = contato.contato.SobrenomeNome,
                        CnpjCpfAutorizado = contato.contato.CnpjCpfAutorizado,
                        Email = contato.contato.Email,
                        BeneficiarioPagamento = contato.contato.BeneficiarioPagamento,
                        Telefone1 = contato.contato.Telefone1,
                        Telefone2 = contato.contato.Telefone2,
                        Celular = contato.contato.Celular
                    });

            return query;
        }
        private static System.Linq.Expressions.Expression<System.Func<ParceiroContato, bool>> ObterExpressaoDeFiltro(params IFiltroParceiroContato[] filtros)
        {
            System.Linq.Expressions.Expression<System.Func<ParceiroContato, bool>> todosOsFiltros = null;
            // Filters that return null are skipped and the others are AND-ed in order. For
            // example, filters A, null and C give A AND C, and a single filter is used as-is.
            foreach (var filtro in filtros)
            {
                var filtroExpression = filtro.ObterExpressaoLambdaParaFiltro();
                if (filtroExpression != null)
                    todosOsFiltros = todosOsFiltros != null
                        ? todosOsFiltros.CombinarComAClausulaAnd(filtroExpression)
                        : filtroExpression;
            }

            return todosOsFiltros;
        }

        public int Incluir(ParceiroContato parceiroContato)
        {
            // Builds {"ContactEmployees":[{...}],"ContactPerson":Nome}. It adds one contact line
            // to the partner and sets the partner's ContactPerson field to the same name.
            var payload = new JsonObject();
            var contactEmployees = new JsonObject();
            var contactEmployeesArray = new JsonArray();

            contactEmployees.AddNew("Name", parceiroContato.Nome);
            contactEmployees.AddNew("FirstName", parceiroContato.PrimeiroNome);
            contactEmployees.AddNew("MiddleName", parceiroContato.SegundoNome);
            contactEmployees.AddNew("LastName", parceiroContato.SobrenomeNome);
            // Only these fields are sent. Telephone and mobile numbers on the entity are not
            // written here.
            contactEmployees.AddNew("E_Mail", parceiroContato.Email);
            contactEmployees.AddNew("U_TX_IdFiscalAut", parceiroContato.CnpjCpfAutorizado);
            // The boolean flag is converted to an integer and sent as that number's text.
            contactEmployees.AddNew("U_EhBeneficPag", parceiroContato.BeneficiarioPagamento.To<int>().ToString());
            
            contactEmployeesArray.Add(contactEmployees);

            payload.Add("ContactEmployees", contactEmployeesArray);
            payload.AddNew("ContactPerson", parceiroContato.Nome);
            var serviceLayer = _serviceLayerApi.ObterServiceLayer(null);

            SLRequest request =
                serviceLayer.Request("BusinessPartners('" + parceiroContato.ParceiroCodigo?.Replace("'", "''") + "')");

            Task task = request.PatchAsync(payload);

            // Blocks until the PATCH completes, so the lookup below runs only after the contact
            // exists in the database. A failed request surfaces here as an exception from Wait.
            task.Wait();
            // The Service Layer call returns nothing used here, so the new code is recovered by
            // matching Nome and ParceiroCodigo. If several contacts of that partner share the
            // name, FirstOrDefault picks one of them.
            var parceiroContatoComCodigo = ObterPor(parceiroContato.Nome, parceiroContato.ParceiroCodigo);
            return parceiroContatoComCodigo.Codigo;
        }

        public ParceiroContato ObterPor(string contatoId, string parceiroCodigo, string bancoDeDados = null)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {

                var query = ObterQueryParceiroContato(db);
                // contatoId is matched against the contact's Nome, not its numeric Codigo.
                return query.FirstOrDefault(s => s.Nome == contatoId && s.ParceiroCodigo == parceiroCodigo);
            });
        }
    }
}
