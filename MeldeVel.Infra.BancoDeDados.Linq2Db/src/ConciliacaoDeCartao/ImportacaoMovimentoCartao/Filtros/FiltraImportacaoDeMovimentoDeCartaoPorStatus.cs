/*
 * Turns the Aberto and Aprovado flags into an OR of equality tests on the integer Status column.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtros
{
    public class FiltraImportacaoDeMovimentoDeCartaoPorStatus : FiltraImportacaoDeMovimentoDeCartao, IFiltraImportacaoDeMovimentoDeCartaoPorStatus
    {
        public bool Aberto { get; set; }
        public bool Aprovado { get; set; }

        public override Expression<System.Func<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.ImportacaoDeMovimentoDeCartao, bool>> ObterExpressaoLambdaParaFiltro()
        {
            // Status values are collected as ints because the expression compares them with the
            // int Status property.
            List<int> listaDeStatus = new List<int>();
            Expression<System.Func<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.ImportacaoDeMovimentoDeCartao, bool>> expression = null;

            if (Aberto)
                listaDeStatus.Add(Convert.ToInt32(StatusDoMovimentoDeCartaoEnum.Aberto));
            if (Aprovado)
                listaDeStatus.Add(Convert.ToInt32(StatusDoMovimentoDeCartaoEnum.Aprovado));

            // Each foreach iteration has its own status variable, so every lambda captures its own
            // value. With both flags set, the result is Status equal to the Aberto value OR Status
            // equal to the Aprovado value.
            foreach (int status in listaDeStatus)
            {
                // The first status starts the expression, and each later status is joined to it
                // with CombinarComAClausulaOr.
                if (expression == null)
                {
                    expression = c => c.Status == status;
                }
                else
                    expression = expression.CombinarComAClausulaOr<Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.ImportacaoDeMovimentoDeCartao>(c => c.Status == status);
            }

            // With neither flag set the list stays empty and null is returned.
            return expression;
        }
    }
}
