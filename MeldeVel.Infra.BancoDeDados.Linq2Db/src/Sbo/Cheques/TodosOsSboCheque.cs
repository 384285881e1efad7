/*
 * Loads received-cheque rows from table RCT1 for a set of cheque codes, then attaches the
 * requested user fields to them. Both steps run inside one Executar call on the chosen company's
 * database. The single-code overload wraps its code in a one-item list and reuses the list
 * overload.
 */
using System.Collections.Generic;
using System.Linq;
using LinqToDB.Mapping;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Cheques;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Cheques
{
    /// <summary>
    /// Reads the cheques received in incoming payments (RCT1) of the given company, by their
    /// cheque key (CheckAbs), with the named user fields filled in; without a company, the logged-in company's.
    /// </summary>
    public class TodosOsSboCheque : Repositorio<SboCheque>, ITodosOsSboCheque
    {
        private const string Tabela = "RCT1";
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsSboCheque(IControleDeTransacao controleDeTransacao, ITodasAsTemplateDeString todasAsTemplateDeString, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _todasAsTemplateDeString = todasAsTemplateDeString;
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public SboCheque ObterComCampoDeUsuario(IEmpresaLocal empresaDoSap, int codigoCheque, params string[] camposDeUsuario)
        {
            // FirstOrDefault returns null when no row has that code.
            return ObterComCampoDeUsuario(empresaDoSap, new List<int> { codigoCheque }, camposDeUsuario).FirstOrDefault();
        }

        public List<SboCheque> ObterComCampoDeUsuario(IEmpresaLocal empresaDoSap, List<int> codigosCheque, params string[] camposDeUsuario)
        {
            // A null empresaDoSap, or one whose BancoDeDados is null, reads the logged company's
            // CompanyDb.
            return Executar(empresaDoSap?.BancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                // ToList loads the matching rows before the user fields are added, so the second
                // step works on an in-memory list while still holding the same db.
                var cheques = ObterTabela(db).Where(c => codigosCheque.Contains(c.Codigo)).ToList();
                // CheckAbs is passed as the key column and Tabela as the table name, together with
                // the requested field names and the template source, so ComCamposDeUsuarios can
                // fill the fields on these cheques using the same db.
                return cheques.ComCamposDeUsuarios(db, new[] { "CheckAbs" }, camposDeUsuario, _todasAsTemplateDeString, Tabela);
            });
        }
    }
}
