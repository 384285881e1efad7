/*
 * Reads partner payment methods from the CRD2 table, mapping only the partner code and payment
 * code. It returns them for one partner or for all partners, from the given company database or,
 * when none is given, from the logged company's.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    public class TodasAsFormaDePagamentoParceiro : Repositorio<FormaDePagamentoParceiro>, ITodasAsFormaDePagamentoParceiro
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "CRD2";

        public TodasAsFormaDePagamentoParceiro(IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<FormaDePagamentoParceiro>()
                .HasTableName(_nomeDaTabela)
                .Property(e => e.CodigoParceiro).HasColumnName("CardCode")
                .Property(e => e.CodigoPagamento).HasColumnName("PymCode");
        }

        /// <summary>
        /// Returns every payment-method row for the partner, so a partner with several methods
        /// yields several rows.
        /// </summary>
        public List<FormaDePagamentoParceiro> ObterTodasPor(string codigoDoParceiro, string bancoDeDados = null)
        {
            return ObterPor(bancoDeDados ?? _empresaLogada.CompanyDb, c => c.CodigoParceiro == codigoDoParceiro);
        }

        public List<FormaDePagamentoParceiro> ObterTodas(string bancoDeDados = null)
        {
            return ObterTodos(bancoDeDados ?? _empresaLogada.CompanyDb);
        }
    }
}
