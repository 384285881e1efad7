/*
 * Stores and reads VisaoFluxo records in the logged company's database. Each call forwards to the
 * Repositorio base with the database taken from _empresaLogada.CompanyDb. Lookups go by id or by
 * what a user may see, and inserts return the new identity as an int. DefinirExtrutura registers
 * no fluent mapping here.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo
{
    public class TodasAsVisaoFluxo : BancoDeDados.Repositorio<VisaoFluxo>, ITodasAsVisaoFluxo
    {
        /// <summary>
        /// Read on every call rather than cached, so each operation targets whichever company
        /// database is current at that moment.
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;

        public TodasAsVisaoFluxo(IControleDeTransacao controleDeTransacao,
                                           IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        { }

        public VisaoFluxo ObterPor(int id)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, s => s.Id == id);
        }

        /// <summary>
        /// Only views of the given user are returned: those not restricted by user, and those
        /// restricted ones whose user list (VisaoFluxoUsuario) holds the user. Removal deletes the
        /// row, so no deleted flag is read.
        /// </summary>
        public List<VisaoFluxo> ObterTodosPor(string usuario)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var usuarios = ObterTabela<VisaoFluxoUsuario>(db);
                // ToList runs inside the Executar callback, so the query and its user subquery
                // execute while db is still in use, before the result is handed back.
                return ObterTabela(db).Where(v => !v.RestringirUsuario || usuarios.Any(u => u.VisaoFluxoId == v.Id && u.Usuario == usuario)).ToList();
            });
        }

        public int Incluir(VisaoFluxo visaoFluxo)
        {
            var identity = IncluirComIdentity(_empresaLogada.CompanyDb, visaoFluxo);
            // Convert.ToInt32 accepts the identity in whatever numeric type the base returns; a
            // value outside the int range throws OverflowException.
            return System.Convert.ToInt32(identity);
        }

        /// <summary>
        /// This method and Remover call the base overloads that take the database first, not
        /// themselves, since the argument counts differ.
        /// </summary>
        public void Atualizar(VisaoFluxo visaoFluxo)
        {
            Atualizar(_empresaLogada.CompanyDb, visaoFluxo);
        }

        public void Remover(VisaoFluxo visaoFluxo)
        {
            Remover(_empresaLogada.CompanyDb, visaoFluxo);
        }
    }
}
