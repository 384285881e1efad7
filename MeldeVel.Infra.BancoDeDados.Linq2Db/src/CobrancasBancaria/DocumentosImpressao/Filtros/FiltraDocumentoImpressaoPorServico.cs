/*
 * Builds the record filter that a background service uses to choose printable documents for one
 * processing step. The step is set by ProcessoDoServico, and limits come from EmpresaLocal. A date
 * window is applied first, but only when no DocumentoId is given. Each switch branch then ANDs its
 * own conditions onto that window. Branches that may begin with no predicate check for null before
 * combining. The result can still be null, so callers must handle having no predicate at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.DocumentosImpressao.Filtros
{
    public class FiltraDocumentoImpressaoPorServico : IFiltraDocumentoImpressaoPorServico
    {
        public ProcessoDoServicoEnum ProcessoDoServico { get; set; }
        public EmpresaLocal EmpresaLocal { get; set; }
        public int DocumentoId { get; set; }

        /// <summary>
        /// The lambdas capture this, so the EmpresaLocal values are read when the expression is
        /// evaluated or translated, not when it is built.
        /// </summary>
        public Expression<Func<DocumentoImpressao, bool>> ObterExpressaoParaFiltro()
        {
            Expression<Func<DocumentoImpressao, bool>> expressao = null;

            // A nonzero DocumentoId skips the date window, so a single chosen document is not
            // excluded for being old.
            if (DocumentoId == 0)
            {
                // With DiaBuscaDocumento 5, documents dated today minus 5 days or later pass. With
                // 0, only today onward passes. With -3, Abs gives 3 > 0 and AddDays(3) moves the
                // cutoff three days ahead.
                expressao = s => Math.Abs(EmpresaLocal.DiaBuscaDocumento) > 0
                    ? s.DataDoDocumento >= DateTime.Today.AddDays(-(EmpresaLocal.DiaBuscaDocumento))
                    : s.DataDoDocumento >= DateTime.Today;
            }

            switch (ProcessoDoServico)
            {
                case ProcessoDoServicoEnum.GeracaoDeBoleto:
                {
                    // A limit of 0 or less means no attempt cap is applied.
                    if (EmpresaLocal.TentativaGeracaoBoleto > 0)
                    {
                        expressao = expressao == null
                            ? (s => s.NrTentativaGerarBoleto < EmpresaLocal.TentativaGeracaoBoleto)
                            : expressao.CombinarComAClausulaAnd(s =>
                                s.NrTentativaGerarBoleto < EmpresaLocal.TentativaGeracaoBoleto);
                    }

                    // After this step the expression is never null, which is why the following
                    // steps combine without a null check.
                    expressao = expressao == null
                        ? (s => s.GeracaoAutomaticaBoleto)
                        : expressao.CombinarComAClausulaAnd(s => s.GeracaoAutomaticaBoleto);

                    expressao = expressao.CombinarComAClausulaAnd(s => !s.BoletoGeradoPeloServico);

                    // A null QuantidadeDeBoleto counts as 0. For example, with Parcelas 3 and
                    // QuantidadeGerarBoleto 2, both 0 < 3 and 2 > 0 hold, so the document passes.
                    expressao = expressao.CombinarComAClausulaAnd(s =>
                        s.QuantidadeDeBoleto.GetValueOrDefault() < s.Parcelas);

                    expressao = expressao.CombinarComAClausulaAnd(s =>
                        s.QuantidadeGerarBoleto > s.QuantidadeDeBoleto.GetValueOrDefault());

                    return expressao;
                }

                case ProcessoDoServicoEnum.EnviarEmail:
                {
                    // This is the reverse of the boleto branch: only documents whose generation
                    // attempts reached the cap are picked for email.
                    if (EmpresaLocal.TentativaGeracaoBoleto > 0)
                    {
                        expressao = expressao == null
                            ? (s => s.NrTentativaGerarBoleto >= EmpresaLocal.TentativaGeracaoBoleto)
                            : expressao.CombinarComAClausulaAnd(s =>
                                s.NrTentativaGerarBoleto >= EmpresaLocal.TentativaGeracaoBoleto);
                    }

                    var listaDeStatusServico = new List<int>()
                    {
                        StatusDoServicoEnum.NaoDefinido.To<int>(), StatusDoServicoEnum.Pendente.To<int>()
                    };

                    // The status conditions are skipped for an explicit DocumentoId. If the cap is
                    // also 0 and there is no date window, this branch returns null.
                    if (EmpresaLocal.EnviarDanfe && DocumentoId == 0)
                    {
                        expressao = expressao == null
                            ? (s => listaDeStatusServico.Contains(s.StatusDanfe))
                            : expressao.CombinarComAClausulaAnd(s => listaDeStatusServico.Contains(s.StatusDanfe));
                    }
                    
                    if (EmpresaLocal.EnviarXml && DocumentoId == 0)
                    {
                        expressao = expressao == null
                            ? (s => listaDeStatusServico.Contains(s.StatusXml))
                            : expressao.CombinarComAClausulaAnd(s => listaDeStatusServico.Contains(s.StatusXml));
                    }

                    return expressao;
                }

                case ProcessoDoServicoEnum.ImprimirDanfe:
                {
                    expressao = expressao == null
                        ? (s => !s.NfeImpresso)
                        : expressao.CombinarComAClausulaAnd(s => !s.NfeImpresso);

                    // At this point the expression is non-null, set just above, so it can be
                    // combined directly.
                    expressao = expressao.CombinarComAClausulaAnd(d => d.NrImpressaoNfeNfse <= 0);

                    if (EmpresaLocal.TentativaGeracaoBoleto > 0)
                    {
                        expressao = expressao.CombinarComAClausulaAnd(s =>
                            s.NrTentativaGerarBoleto >= EmpresaLocal.TentativaGeracaoBoleto);
                    }

                    return expressao;
                }
            }

            // Any other process value returns only the date window, or null when DocumentoId is
            // nonzero.
            return expressao;
        }
    }
}
