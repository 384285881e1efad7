/*
 * Stores the branches linked to card contracts in the logged company's database, in a prefixed
 * table with a database-generated Id. Reads select by one contract code or by a list of them. The
 * list-based include, update and remove methods convert their input to arrays for the inherited
 * repository helpers.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Contratos.FiliaisDoContrato
{
    public class TodasAsFilialDoContrato : Repositorio<FilialDoContrato>, ITodasAsFilialDoContrato
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("FilialDoContrato");
        public TodasAsFilialDoContrato(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
            // Id is both the primary key and an identity, so the database assigns it on insert
            // rather than taking the value held on the object.
            fluentMappingBuilder.Entity<FilialDoContrato>()
                .HasTableName(_nomeDaTabela)
                .Property(f => f.Id)
                    .IsPrimaryKey()
                    .IsIdentity();
        }

        public List<FilialDoContrato> ObterPor(int contratoCodigo)
        {
            return ObterPor(_empresaLogada.CompanyDb, f => f.ContratoCodigo == contratoCodigo);
        }

        public void Incluir(List<FilialDoContrato> filiais)
        {
            // ToArray adapts the list to the array-based inherited method, and a null list throws
            // here before any database call.
            Incluir(_empresaLogada.CompanyDb, filiais.ToArray());
        }

        public void Atualizar(List<FilialDoContrato> filiais)
        {
            Atualizar(_empresaLogada.CompanyDb, filiais.ToArray());
        }

        public void Remover(List<FilialDoContrato> filiais)
        {
            Remover(_empresaLogada.CompanyDb, filiais.ToArray());
        }

        public List<FilialDoContrato> ObterTodosPorContrato(List<int> codigosDosContratos)
        {
            // Fetches the branches of many contracts in one query, through a membership filter on
            // ContratoCodigo.
            return ObterPor(_empresaLogada.CompanyDb, f => codigosDosContratos.Contains(f.ContratoCodigo));
        }
    }
}
