/*
 * Repository for permission tree nodes, mapped with LinqToDB onto table "OUPT". Every query is
 * scoped to the connected company's CompanyDb through the Repositorio base methods. Permission
 * uses ObterPor to decide whether a node must be created or renamed.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AutorizacoesDeUsuario
{
    public class TodasAsArvoreAutorizacaoDeUsuario : Repositorio<ArvoreAutorizacaoDeUsuario>,
        ITodasAsArvoreAutorizacaoDeUsuario
    {
        readonly IEmpresaDoSapConectada _empresaDoSapConectada;

        public TodasAsArvoreAutorizacaoDeUsuario(IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
        }

        /// <summary>
        /// OpcaoEnum and EhUmItem are ignored by the mapping. Only Opcao and EhItem come from
        /// columns, so any value the other two hold is not read from these columns.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // AbsId alone is the primary key. FathId links a node to its parent and is what
            // ObterTodasPor filters on.
            fluentMappingBuilder.Entity<ArvoreAutorizacaoDeUsuario>()
                .HasTableName("OUPT")
                .Ignore(p => p.OpcaoEnum)
                .Ignore(p => p.EhUmItem)
                .Property(p => p.Id).HasColumnName("AbsId").IsPrimaryKey()
                .Property(p => p.Nome).HasColumnName("Name")
                .Property(p => p.Opcao).HasColumnName("Options")
                .Property(p => p.PaiId).HasColumnName("FathId")
                .Property(p => p.Ordem).HasColumnName("VisOrder")
                .Property(p => p.Nivel).HasColumnName("Levels")
                .Property(p => p.EhItem).HasColumnName("IsItem")
                .Property(p => p.Acao).HasColumnName("Action");
        }

        /// <summary>
        /// Callers treat a null result as a node that does not exist yet.
        /// </summary>
        public ArvoreAutorizacaoDeUsuario ObterPor(string id)
        {
            return ObterSimplesPor(_empresaDoSapConectada.CompanyDb, a => a.Id == id);
        }

        public List<ArvoreAutorizacaoDeUsuario> ObterTodas()
        {
            return ObterTodas(_empresaDoSapConectada.CompanyDb);
        }

        /// <summary>
        /// Returns the direct children of one parent, matched on FathId. Deeper descendants are not
        /// included.
        /// </summary>
        public List<ArvoreAutorizacaoDeUsuario> ObterTodasPor(string paiId)
        {
            return ObterPor(_empresaDoSapConectada.CompanyDb, a => a.PaiId == paiId);
        }
    }
}
