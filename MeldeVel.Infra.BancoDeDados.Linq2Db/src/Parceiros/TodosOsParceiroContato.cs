/*
 * Reads and writes the contact people of business partners. Reads go through linq2db against table
 * OCPR, joined to the partner table, in the logged-in company's database. Writes go through the
 * SAP Business One DI API's BusinessPartners object. Every read builds on
 * ObterQueryParceiroContato, so its join and phone fallbacks apply to each lookup. Incluir adds a
 * contact line to the partner inside a transaction from the same transaction control passed to the
 * base repository, then returns the code SAP assigned to that line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Parceiros.Filtros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;
using SAPbobsCOM;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Extencoes;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    public class TodosOsParceiroContato : Repositorio<ParceiroContato>, ITodosOsParceiroContato
    {
        /// <summary>
        /// Used by Incluir to open the transaction that also supplies the SAP company connection;
        /// the same instance is handed to the base repository.
        /// </summary>
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IEmpresaLogada _empresaLogada;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly TodosOsParceiros _todosOsParceiros;
        private readonly IUsuarioConectado _usuarioConectado;

        /// <summary>
        /// Maps ParceiroContato onto OCPR columns with CntctCode as primary key. ParceiroNome and
        /// NomeDoContato are ignored here, so they are never read from or written to OCPR;
        /// ParceiroNome is filled by the join projection instead.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<ParceiroContato>()
                .Ignore(c=>c.ParceiroNome)
                .HasTableName("OCPR")
                .Ignore(p=>p.NomeDoContato)
                .Property(p => p.Codigo)
                .HasColumnName("CntctCode")
                .IsPrimaryKey()

                .Property(p => p.ParceiroCodigo)
                .HasColumnName("CardCode")

                .Property(p => p.PrimeiroNome)
                .HasColumnName("FirstName")

                .Property(p => p.SegundoNome)
                .HasColumnName("MiddleName")

                .Property(p => p.SobrenomeNome)
                .HasColumnName("LastName")

                .Property(p => p.CnpjCpfAutorizado)
                .HasColumnName("U_TX_IdFiscalAut")

                .Property(p => p.BeneficiarioPagamento)
                .HasColumnName("U_EhBeneficPag")

                .Property(p => p.Email)
                .HasColumnName("E_MailL")

                .Property(p => p.Telefone1)
                .HasColumnName("Tel1")

                .Property(p => p.Telefone2)
                .HasColumnName("Tel2")

                .Property(p => p.Nome)
                .HasColumnName("Name")

                .Property(p => p.Celular)
                .HasColumnName("Cellolar");
        }

        public TodosOsParceiroContato(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada, IEmpresaDoSapConectada empresaDoSapConectada, TodosOsParceiros todosOsParceiros, IUsuarioConectado usuarioConectado)
            : base(controleDeTransacao)
        {
            _controleDeTransacao = controleDeTransacao;
            _empresaLogada = empresaLogada;
            _empresaDoSapConectada = empresaDoSapConectada;
            _todosOsParceiros = todosOsParceiros;
            _usuarioConectado = usuarioConectado;
        }

        public ParceiroContato ObterPor(int codigo, string bancoDeDados)
        {
            // Runs against the logged-in company's database; the bancoDeDados argument plays no
            // part in choosing it.
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryParceiroContato(db);
                // Returns null when no contact with this code exists or when its partner row is
                // missing, because the base query is an inner join.
                return query.FirstOrDefault(s => s.Codigo == codigo);
            });
        }
        public List<ParceiroContato> ObterTodosPor(List<string> parceirosCodigo, bool beneficiarioPagemento = true, string bancoDeDados = null)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryParceiroContato(db);
                // The second condition makes the flag a switch rather than an equality filter.
                // With true, only contacts marked as payment beneficiaries are returned. With
                // false, the clause is true for every row, so all contacts of the listed partners
                // come back.
                return query.Where(s => parceirosCodigo.Contains(s.ParceiroCodigo) && (s.BeneficiarioPagamento == beneficiarioPagemento || beneficiarioPagemento == false)).ToList();
            });
        }
        public List<ParceiroContato> ObterPor(List<string> parceirosCodigo, string bancoDeDados = null)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryParceiroContato(db);
                // The list's Contains is translated into an SQL IN over CardCode; no beneficiary
                // filter is applied here.
                return query.Where(s => parceirosCodigo.Contains(s.ParceiroCodigo)).ToList();
            });
        }

        public List<ParceiroContato> ObterPor(List<int> codigosContatos, string bancoDeDados = null)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryParceiroContato(db);
                // Unlike the partner-code overload, this one also requires the beneficiary flag,
                // so non-beneficiary contacts are dropped even when their code is listed.
                return query.Where(s => codigosContatos.Contains(s.Codigo) && s.BeneficiarioPagamento).ToList();
            });

        }

        public List<ParceiroContato> ObterPor(params IFiltroParceiroContato[] filtros)
        {
            // Filters are combined before the connection is opened; an empty array, or filters
            // that all yield null, leave this null and the full contact list is returned.
            var todosOsFiltros = ObterExpressaoDeFiltro(filtros);
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryParceiroContato(db);
                if (todosOsFiltros == null)
                    return query.ToList();

                return query.Where(todosOsFiltros).ToList();
            });
        }

        private IQueryable<ParceiroContato> ObterQueryParceiroContato(DataConnection db)
        {
            // The inner join drops any contact whose CardCode has no matching partner row.
            var table = ObterTabela(db);
            var parceiroTable = ObterTabela<Parceiro>(db);

            var query1 =
                table.InnerJoin(parceiroTable,
                    (contato, parceiro) => contato.ParceiroCodigo == parceiro.Codigo,
                    (contato, parceiro) => new
                    {
                        contato,
                        parceiro
                    });

            // Projects into a fresh ParceiroContato so that ParceiroNome can come from the
            // partner's RazaoSocial. Each phone field falls back to the partner's value when the
            // contact's own is null; for example, a contact with no Tel1 shows the partner's Tel1.
            var query = query1.Select(contato => new ParceiroContato()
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
                Telefone1 = contato.contato.Telefone1 ?? contato.parceiro.Telefone1,
                Telefone2 = contato.contato.Telefone2 ?? contato.parceiro.Telefone2,
                Celular = contato.contato.Celular ?? contato.parceiro.Celular
            });

            return query;
        }

        /// <summary>
        /// AND-combines the lambda of every filter that yields one, skipping null results. For
        /// filters A, null and B, the result is A AND B.
        /// </summary>
        private static Expression<Func<ParceiroContato, bool>> ObterExpressaoDeFiltro(params IFiltroParceiroContato[] filtros)
        {
            Expression<Func<ParceiroContato, bool>> todosOsFiltros = null;
            foreach (var filtro in filtros)
            {
                var filtroExpressao = filtro.ObterExpressaoLambdaParaFiltro();
                if (filtroExpressao != null)
                {
                    todosOsFiltros = todosOsFiltros != null ? todosOsFiltros.CombinarComAClausulaAnd(filtroExpressao) : filtroExpressao;
                }
            }

            return todosOsFiltros;
        }
        /// <summary>
        /// Adds a contact by updating the whole business partner through the DI API, so the partner
        /// must already exist under ParceiroCodigo.
        /// </summary>
        public int Incluir(ParceiroContato parceiroContato)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                BusinessPartners parceiros = null;
                // The DI company object is obtained from the transaction, which keeps the SAP
                // update tied to the transaction completed further down.
                var company = transacao.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);

                try
                {
                    parceiros = (BusinessPartners)company.GetBusinessObject(BoObjectTypes.oBusinessPartners);


                    if (!parceiros.GetByKey(parceiroContato.ParceiroCodigo))
                    {
                        throw new Exception("Parceiro não foi encontrado com o código [$" + parceiroContato.ParceiroCodigo +"]");
                    }

                    // An InternalCode of -1 on the current line is treated as an unused first line
                    // that can be filled in. Otherwise a new line is appended, and either way the
                    // last line (Count - 1) is the one written.
                    var adicionandoNovoContato = parceiros.ContactEmployees.InternalCode == -1;
                    if (!adicionandoNovoContato)
                        parceiros.ContactEmployees.Add();

                    var linha = parceiros.ContactEmployees.Count - 1;
                    parceiros.ContactEmployees.SetCurrentLine(linha);
                    parceiros.ContactEmployees.Name = parceiroContato.Nome;
                    parceiros.ContactEmployees.FirstName = parceiroContato.PrimeiroNome;
                    parceiros.ContactEmployees.MiddleName = parceiroContato.SegundoNome;
                    parceiros.ContactEmployees.LastName = parceiroContato.SobrenomeNome;
                    parceiros.ContactEmployees.E_Mail = parceiroContato.Email;
                    // Also makes this contact the partner's default contact person.
                    parceiros.ContactPerson = parceiroContato.Nome;

                    parceiros
                        .ContactEmployees.UserFields.Fields.Item("U_TX_IdFiscalAut").Value =
                        parceiroContato.CnpjCpfAutorizado;

                    // The boolean is stored as text through an int conversion, matching the user
                    // field's string value.
                    parceiros
                        .ContactEmployees.UserFields.Fields.Item("U_EhBeneficPag").Value =
                        (parceiroContato.BeneficiarioPagamento).To<int>().ToString();


                    // A non-zero return from Update means SAP rejected the change; the message
                    // carries SAP's last error code and description.
                    if (parceiros.Update() != 0)
                        throw new Exception($"{company.GetLastErrorCode()} - {company.GetLastErrorDescription()}");

                    // The partner is reloaded and the same line selected again so that
                    // InternalCode reflects the code SAP assigned on save, not the unsaved value.
                    parceiros.GetByKey(parceiroContato.ParceiroCodigo);
                    parceiros.ContactEmployees.SetCurrentLine(linha);
                    // The transaction is completed only after a successful update; an exception
                    // skips this, leaving it uncompleted when disposed.
                    transacao.Complete();
                    return parceiros.ContactEmployees.InternalCode;
                }
                finally
                {
                    // Releases the COM object whether the method returns or throws.
                    if (parceiros != null) parceiros.ReleaseCom();
                }
            }
        }

        public ParceiroContato ObterPor(string contatoId, string parceiroCodigo, string bancoDeDados = null)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = ObterQueryParceiroContato(db);
                // Despite the parameter name, contatoId is compared with the contact's Name
                // column, together with the partner code.
                return query.FirstOrDefault(c => c.Nome == contatoId && c.ParceiroCodigo == parceiroCodigo);
            });
        }
    }
}
