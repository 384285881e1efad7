/*
 * Builds a LINQ expression tree that selects BoletoB1Bank rows matching any of a caller-chosen set
 * of status ids, for use as a query filter. ObterExpressaoParaFiltro walks StatusIds, casts each
 * id to StatusDeBoletoEnum and turns it into a predicate over the string flag columns (Gerado,
 * Enviado, Confirmado and the rest), each compared with "Y" or "N". The first matching predicate
 * seeds the result, and each later one is merged into it through CombinarComAClausulaOr. StatusIds
 * must be set before the call, and the class holds no other state.
 */
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros;

using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ProcessosDeMigracao.B1Bank.Filtros
{
    /// <summary>
    /// Implements IFiltroBoletoB1BankPorStatus. The expression is rebuilt on every call from the
    /// current StatusIds, so nothing is cached between calls.
    /// </summary>
    public class FiltroBoletoB1BankPorStatus : IFiltroBoletoB1BankPorStatus
    {
        /// <summary>
        /// Ids are cast straight to StatusDeBoletoEnum. Values with no matching case are ignored,
        /// and a duplicate id just adds the same predicate again. A null list makes the foreach
        /// throw NullReferenceException.
        /// </summary>
        public List<int> StatusIds { get; set; }

        /// <summary>
        /// Returns null when StatusIds is empty or none of its ids hits a case, so a null result
        /// means no status predicate was built.
        /// </summary>
        public Expression<Func<BoletoB1Bank, bool>> ObterExpressaoParaFiltro()
        {
            // Null marks that no predicate has been chosen yet, and each case tests it to decide
            // between seeding the result and combining into it.
            Expression<Func<BoletoB1Bank, bool>> expressao = null;

            foreach (int statusId in StatusIds)
            {
                // Casting an int to an enum never fails, so an id outside the enum matches no case
                // and contributes nothing. For example, the ids for Gerado and Cancelado yield the
                // Gerado predicate combined with Cancelado == "Y".
                switch ((StatusDeBoletoEnum)statusId)
                {
                    case StatusDeBoletoEnum.Gerado:
                        // Generated only: Gerado is Y and every later-stage flag, including
                        // BaixaManual, is still N. It differs from the Enviado predicate only in
                        // Enviado, so a row can satisfy at most one of the two.
                        expressao = expressao == null
                            ? s => s.Gerado == "Y" && 
                                   s.Enviado == "N" && 
                                   s.Confirmado == "N" && 
                                   s.Cancelado == "N" &&
                                   s.Rejeitado == "N" &&
                                   s.Liquidado == "N" &&
                                   s.LiquidacaoCartorio == "N" && 
                                   s.BaixaManual == "N" 
                            : expressao.CombinarComAClausulaOr(s => s.Gerado == "Y" && 
                                                                     s.Enviado == "N" && 
                                                                     s.Confirmado == "N" && 
                                                                     s.Cancelado == "N" &&
                                                                     s.Rejeitado == "N" &&
                                                                     s.Liquidado == "N" &&
                                                                     s.LiquidacaoCartorio == "N" &&
                                                                     s.BaixaManual == "N");
                        break;

                    case StatusDeBoletoEnum.Enviado:
                        // Sent but not yet confirmed, rejected, cancelled, settled or manually
                        // written off. All other flags are pinned to N.
                        expressao = expressao == null
                            ? s => s.Gerado == "Y" && 
                                   s.Enviado == "Y" && 
                                   s.Confirmado == "N" && 
                                   s.Cancelado == "N" &&
                                   s.Rejeitado == "N" &&
                                   s.Liquidado == "N" &&
                                   s.LiquidacaoCartorio == "N" &&
                                   s.BaixaManual == "N"
                            : expressao.CombinarComAClausulaOr(s => s.Gerado == "Y" && 
                                                                     s.Enviado == "Y" && 
                                                                     s.Confirmado == "N" && 
                                                                     s.Cancelado == "N" && 
                                                                     s.Rejeitado == "N" &&
                                                                     s.Liquidado == "N" &&
                                                                     s.LiquidacaoCartorio == "N" &&
                                                                     s.BaixaManual == "N");
                        break;

                    case StatusDeBoletoEnum.Rejeitado:
                        // Requires Gerado, Enviado and Rejeitado to be Y and the closing flags to
                        // be N. Confirmado is not tested, so a rejected row matches whatever its
                        // confirmation flag holds.
                        expressao = expressao == null
                            ? s => s.Gerado == "Y" && 
                                   s.Enviado == "Y" && 
                                   s.Rejeitado == "Y" &&
                                   s.Cancelado == "N" &&
                                   s.Liquidado == "N" &&
                                   s.LiquidacaoCartorio == "N" && 
                                   s.BaixaManual == "N"
                            : expressao.CombinarComAClausulaOr(s => s.Gerado == "Y" && 
                                                                     s.Enviado == "Y" && 
                                                                     s.Rejeitado == "Y" &&
                                                                     s.Cancelado == "N" &&
                                                                     s.Liquidado == "N" &&
                                                                     s.LiquidacaoCartorio == "N" &&
                                                                     s.BaixaManual == "N");
                        break;

                    case StatusDeBoletoEnum.Confirmado:
                        // Confirmed and still open. It requires Descontado to be N, which keeps it
                        // disjoint from the Descontado predicate. Enviado, Cancelado and Rejeitado
                        // are not tested here.
                        expressao = expressao == null
                            ? s => s.Gerado == "Y" && 
                                   s.Confirmado == "Y" && 
                                   s.Liquidado == "N" && 
                                   s.LiquidacaoCartorio == "N" && 
                                   s.Descontado == "N" && 
                                   s.Liquidado == "N" && 
                                   s.LiquidacaoCartorio == "N" &&
                                   s.BaixaManual == "N" 
                            : expressao.CombinarComAClausulaOr(s => s.Gerado == "Y" && 
                                                                     s.Confirmado == "Y" && 
                                                                     s.Liquidado == "N" && 
                                                                     s.LiquidacaoCartorio == "N" && 
                                                                     s.Descontado == "N" && 
                                                                     s.Liquidado == "N" && 
                                                                     s.LiquidacaoCartorio == "N" &&
                                                                     s.BaixaManual == "N");
                        break;

                    case StatusDeBoletoEnum.Liquidado:
                        // && binds tighter than ||, so this reads (Gerado == "Y" && Liquidado ==
                        // "Y") || BaixaManual == "Y". A row with BaixaManual Y matches regardless
                        // of its other flags.
                        expressao = expressao == null
                            ? s => s.Gerado == "Y" && 
                                   s.Liquidado == "Y" || s.BaixaManual == "Y"
                            : expressao.CombinarComAClausulaOr(s => s.Gerado == "Y" && 
                                                                     s.Liquidado == "Y" || s.BaixaManual == "Y");
                        break;

                    case StatusDeBoletoEnum.Cancelado:
                        // Only the Cancelado flag is checked, so a cancelled row matches at any
                        // other stage.
                        expressao = expressao == null
                            ? s => s.Cancelado == "Y"
                            : expressao.CombinarComAClausulaOr(s => s.Cancelado == "Y");
                        break;

                    case StatusDeBoletoEnum.Descontado:
                        // Every earlier stage is Y and Descontado is Y, while neither settlement
                        // flag nor BaixaManual is set.
                        expressao = expressao == null
                            ? s => s.Gerado == "Y" && 
                                   s.Enviado == "Y" && 
                                   s.Confirmado == "Y" && 
                                   s.Descontado == "Y" && 
                                   s.Liquidado == "N" && 
                                   s.LiquidacaoCartorio == "N" && 
                                   s.BaixaManual == "N"
                            : expressao.CombinarComAClausulaOr(s => s.Gerado == "Y" &&
                                                                    s.Enviado == "Y" && 
                                                                    s.Confirmado == "Y" && 
                                                                    s.Descontado == "Y" && 
                                                                    s.Liquidado == "N" && 
                                                                    s.LiquidacaoCartorio == "N" && 
                                                                    s.BaixaManual == "N");
                        break;

                    case StatusDeBoletoEnum.LiquidadoCartorio:
                        // LiquidacaoCartorio is Y while Liquidado and BaixaManual stay N.
                        // Descontado, Cancelado and Rejeitado are not tested.
                        expressao = expressao == null
                            ? s => s.Gerado == "Y" && 
                                   s.Enviado == "Y" && 
                                   s.Confirmado == "Y" && 
                                   s.LiquidacaoCartorio == "Y" && 
                                   s.Liquidado == "N" && 
                                   s.BaixaManual == "N"
                            : expressao.CombinarComAClausulaOr(s => s.Gerado == "Y" && 
                                                                     s.Enviado == "Y" && 
                                                                     s.Confirmado == "Y" && 
                                                                     s.LiquidacaoCartorio == "Y" && 
                                                                     s.Liquidado == "N" && 
                                                                     s.BaixaManual == "N");
                        break;
                }
            }

            // The result is null when nothing was built. Otherwise it is an expression tree rather
            // than a compiled delegate, so a LINQ provider can translate it.
            return expressao;
        }
    }
}
