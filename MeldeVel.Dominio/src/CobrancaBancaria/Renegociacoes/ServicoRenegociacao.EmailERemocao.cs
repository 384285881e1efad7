/*
 * Sends renegotiation reports by email and removes renegotiations and their related records. The
 * email path runs in two passes. The first pass writes one PDF per renegotiation to the temp
 * folder. The second pass sends one batch per partner and then deletes that partner's files. The
 * remaining members fill templates, list document types, copy edited proposal fields and choose
 * how installment charges are calculated. Removal runs four repository deletions inside one
 * transaction.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca; 
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa; 
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Ocorrencias; 
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros; 
using MeldeVel.Dominio.Comum.Enumeradores; 
using MeldeVel.Dominio.Integridade; 
using MeldeVel.Dominio.Parceiros;  
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Templates; 
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RelatorioRenegociacoes; 
using MeldeVel.Infra.Tipos.Extensoes; 
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
 
namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes
{
    public partial class ServicoRenegociacao : IServicoRenegociacao
    {
        #region [ Métodos Públicos ]
        public List<IParceiroEmail> EnviarEmailRelatorio(List<Renegociacao> renegociacoes, Action<int, int, String> barraProgresso = null)
        {
            // Only approved renegotiations and those awaiting approval get a report; every other
            // status is dropped here.
            List<StatusRenegociacaoEnum> statusPermitido = new List<StatusRenegociacaoEnum> { StatusRenegociacaoEnum.Aprovada, StatusRenegociacaoEnum.AguardandoAprovacao };

            var renegociacoesFiltradas = renegociacoes.Where(c => statusPermitido.Contains(c.Status)).ToList();
             
            List<IParceiroEmail> parceiroEmail = new List<IParceiroEmail>();

            var progressoAtual = 0;
            // The progress total counts distinct partners among the filtered renegotiations, so
            // the bar advances once per partner, not once per report.
            var progressoTotal = renegociacoesFiltradas.GroupBy(c => c.CodigoParceiro).Count();

            barraProgresso?.Invoke(progressoAtual, progressoTotal, "Iniciando o Enviando Email, Aguarde...");

            // Partners are loaded for every renegotiation passed in, not only for the filtered
            // ones; groups whose partner is not found are skipped below.
            var parceiros = _todosOsParceiros.ObterTodosPor(renegociacoes.Select(c => c.CodigoParceiro).ToList(),null);
            List<RenegociacaoRelatorio> relatoriosParaEnviar = new List<RenegociacaoRelatorio>();
            // First pass: only PDFs are built here. No email goes out until every group has been
            // processed, so the exception below stops the run before anything is sent.
            foreach (var grupoRenegociacaoParceiro in renegociacoesFiltradas.GroupBy(c => c.CodigoParceiro))
            {
                var renegociacacao = grupoRenegociacaoParceiro.FirstOrDefault();
                // The company comes from the group's first renegotiation. A partner with
                // renegotiations in several companies is checked against that one company only.
                var empresaLocalSelecionada = _empresasLocals.FirstOrDefault(c => c.Codigo == renegociacacao.EmpresaId);
                if (!empresaLocalSelecionada.EnviarEmail)
                {
                    var mensagem = $"Envio de email desabilitado para a empresa [{empresaLocalSelecionada.NomeDaEmpresa}]"; 
                    throw new Exception(mensagem);
                }
                // This group-level parameter is stored with each report for the email step. The
                // layout, however, is read from each renegotiation's own company parameter below.
                var renegociacaoParamentro = _servicoDeRenegociacaoParametro.ObterPor(empresaLocalSelecionada?.Codigo ?? 0, false);

                var parceiro = parceiros.FirstOrDefault(c => c.Codigo == grupoRenegociacaoParceiro.Key);
                if (parceiro is null)
                    continue; 
                // One password per partner is used for all of that partner's PDFs.
                var senhaDoPdf = ObterSenhaDoPdf(empresaLocalSelecionada, parceiro.CpfCnpj);
                grupoRenegociacaoParceiro.ToList().ForEach(r =>
                {
                    var renegociacaoParamentroIndividual = _servicoDeRenegociacaoParametro.ObterPor(r.EmpresaId, false);
                    // The temp path already ends in a separator, so the file name follows a
                    // doubled backslash. Characters not allowed in file names are replaced in the
                    // partner name.
                    string caminhoRelatorio = string.Format("{0}\\Relatorio_{1}_{2}.pdf", Path.GetTempPath(), r.Codigo, string.Join("_", (r.NomeParceiro ?? string.Empty).Split(Path.GetInvalidFileNameChars()))); 
                    
                    caminhoRelatorio = _impressaoDeRelatorioRenegociacao.SalvaPdfRelatorioEObterDiretorio(ObterRelatorioRenegociacaoDe(new List<Renegociacao> { r }, parceiro), caminhoRelatorio, renegociacaoParamentroIndividual?.LayoutRelatorio?.RelatorioMemoria, senhaDoPdf);

                    // The renegotiated installments are loaded only after the PDF is saved, so
                    // they reach the email step but not the report built just above.
                    r.ParcelaRenegociadas = ObterParcelaRenegociadaPor(r.Codigo, false); 
                    
                    relatoriosParaEnviar.Add(new RenegociacaoRelatorio
                    {
                        CaminhoRelatorio = caminhoRelatorio, 
                        Parceiro = parceiro,
                        EmpresaLocal = empresaLocalSelecionada, 
                        RenegociacaoParametro = renegociacaoParamentro,
                        Renegociacoes = new List<Renegociacao> { r }
                    });
                }); 
            }
            // Second pass: each partner gets one send call carrying all of their reports. Each
            // temp PDF is deleted after that call returns.
            foreach (var parceiroInfo in relatoriosParaEnviar.GroupBy(c => c.Parceiro.Codigo))
            {
                // The message shows the count of partners done before this one, because the
                // counter is incremented only after the send.
                barraProgresso?.Invoke(progressoAtual, progressoTotal, $"Enviando Email para Parceiro [{parceiroInfo.FirstOrDefault().Parceiro.RazaoSocial}]");

                parceiroEmail.AddRange(_servicoDeEnvioDeEmail.EnviarEmailRenegociacao(parceiroInfo.ToList()));
                parceiroInfo.ToList().ForEach(r =>
                {
                    if (File.Exists(r.CaminhoRelatorio))
                        File.Delete(r.CaminhoRelatorio);
                });

                progressoAtual++;
            }
            return parceiroEmail;
        }

        /// <summary>
        /// Returns null when the company does not protect PDFs. Otherwise it returns the first five
        /// characters of the partner's document after RemovaSimbolos. For example,
        /// "12.345.678/0001-90" becomes "12345678000190" and the password "12345".
        /// </summary>
        private string ObterSenhaDoPdf(EmpresaLocal empresaLocal, string inscricaoParceiro)
        {
            return empresaLocal.EnvioPdfProtegidoPorSenha ? inscricaoParceiro?.RemovaSimbolos().Substring(0, 5) : null;
        }

        /// <summary>
        /// Builds a fixed sample renegotiation for previewing templates. Its dates are relative to
        /// the current time: today, with the proposal due tomorrow.
        /// </summary>
        public Renegociacao ObterRenegociacaoParaTeste(EmpresaLocal empresaLocal)
        {
            return new Renegociacao
            {
                Codigo = 1,
                CodigoParceiro = "F1",
                Data = DateTime.Now,
                DataVencimentoProposta = DateTime.Now.AddDays(1),
                DocumentoId = 1,
                FilialId = 1,
                EmpresaId = 1,
                FormaDePagamento = "boleto",
                NomeParceiro = "Nome do Cliente",
                Observacao = "Observações",
                ValorTotalDesconto = 10.50M,
                ValorTotalJuros = 0M,
                ValorTotalMulta = 1.50M,
                ValorTotalParcelas = 100M,
                ValorTotalRenegociado = 100M,
                ValorTotalTaxa = 0.25M,
                Comentario = "Comentários",
                FormaDePagamentoProposta = "Forma de pagamento da Proposta"
            };
        }

        /// <summary>
        /// Fills the subject template with the full set of field values, because
        /// somenteRenegociacao is passed as false.
        /// </summary>
        public string ObterAssunto(EmpresaLocal empresaLocal, Renegociacao renegociacao, string template, bool ehTeste = false)
        {
            var camposDaPropostaEValor = _todasAsRenegociacao.ObterCamposDaRenegociacaoEValor(renegociacao, empresaLocal, false);
            return _todasAsTemplateDeString.ObterTemplateDaString(camposDaPropostaEValor, template);
        }

        public Dictionary<string, object> ObterCamposDaRenegociacaoEValor(Renegociacao renegociacao, EmpresaLocal empresaLocal, bool somenteRenegociacao = false)
        {
            return _todasAsRenegociacao.ObterCamposDaRenegociacaoEValor(renegociacao, empresaLocal, somenteRenegociacao);
        }
        public void RemoverParcelasPor(List<RenegociacaoParcela> parcelaRenegociadas)
        {
            _todasAsParcelaRenegociada.RemoverPor(parcelaRenegociadas);
        }

        public List<KeyValuePair<int, string>> ObterTiposDocumento()
        {
            // Each boleto document type enum entry becomes an integer key with its description.
            var objetos = _todosOsEnumeradores.ObterTodos<TipoDeDocumentoDeBoletoEnum>().Select(c => new KeyValuePair<int, string>(c.ID.To<int>(), c.Description)).ToList();

            // An extra entry outside the boleto enum is appended for credit notes, keyed by that
            // document-object enum's integer value.
            objetos.Add(new KeyValuePair<int, string>(Convert.ToInt32(ObjetoDeDocumentoEnum.oCreditNotes), "Dev. Nota Fiscal Saínda"));

            return objetos;
        }

        public void RemoverPor(Renegociacao renegociacao)
        {
            // The renegotiation, its installments, proposals and history are removed together.
            // Complete is reached only if all four removals succeed.
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todasAsRenegociacao.RemoverPor(renegociacao.Codigo);

                _todasAsParcelaRenegociada.RemoverPor(renegociacao.Codigo);

                _todasAsRenegociacaoProposta.RemoverPor(renegociacao.Codigo);

                _todasAsRenegociacaoHistorico.RemoverPor(renegociacao.Codigo);

                transacao.Complete();
            }
        }

        public void CalcularValoresParcela(RenegociacaoParcela parcela, bool calcularValor = false)
        {
            // True computes the charge amounts of the installment. False computes its charge
            // percentages instead.
            if (calcularValor)
                CalcularValoresEncargosParcela(parcela, calcularValor);
            else
                CalcularPercentuaisEncargosParcela(parcela);
        }
        /// <summary>
        /// Copies edited fields from the request proposals onto the renegotiation's proposals,
        /// matched by ParcelaId. Request entries with no match are ignored.
        /// </summary>
        public void AtualizarDadosPropostaCasoNecessario(List<RenegociacaoProposta> propostasRequisicao, Renegociacao renegociacaoRequisicao)
        {
            foreach (var proposta in renegociacaoRequisicao.Propostas)
            {
                var propostaEncontrada = propostasRequisicao.FirstOrDefault(c => c.ParcelaId == proposta.ParcelaId);

                if (propostaEncontrada is null)
                    continue;

                // A default date or a zero or negative value in the request means "not sent", so
                // the current date or value is kept. A request value of 0 leaves, for example,
                // 150.00 unchanged.
                if (propostaEncontrada.DataVencimento != DateTime.MinValue)
                    proposta.DataVencimento = propostaEncontrada.DataVencimento;

                if (propostaEncontrada.ValorParcela > 0)
                    proposta.ValorParcela = propostaEncontrada.ValorParcela;

                // Unlike date and value, these two fields are always overwritten, even with false
                // or an empty code.
                proposta.GerarBoleto = propostaEncontrada.GerarBoleto;
                proposta.CodigoFormaDePgto = propostaEncontrada.CodigoFormaDePgto;

            }
        }

        #endregion 
    }
}
