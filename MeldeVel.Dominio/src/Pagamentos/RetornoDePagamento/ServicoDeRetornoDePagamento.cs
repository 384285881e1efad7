/*
 * Queries, deletes and validates bank payment-return records (RetornoDeOrdemDePagamento) and their
 * occurrence lines. Deletion and validation accept only returns whose status is Aberto, and they
 * check the whole list before any write. The writes then run inside one transaction from
 * IControleDeTransacao, and Complete is called only after every step succeeds. Validating a return
 * loads its contract and bank configuration, keeps only the occurrence codes configured for the
 * contract's return layout, and runs the return's occurrences through the boleto, inter-account
 * transfer and customer-transfer updaters. It then marks the return Validado and persists both the
 * return and its occurrences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Comprovante;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento.Filtros;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Pagamento;
using MeldeVel.Infra.Conciliacao.WebServices;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento
{
    public partial class ServicoDeRetornoDePagamento : IServicoDeRetornoDePagamento
    {
        #region Dependências

        private readonly ITodosOsRetornoDePagamento _todosOsRetornoDePagamento;
        private readonly ITodasAsOcorrenciasDeRetornoDePagamento _todasAsOcorreceniasDeRetornoDePagamento;
        private readonly ITodasAsOcorrenciasDeRetorno _todasAsOcorrenciasDeRetorno;
        private readonly ITodasAsTransacoesDeStatusDeBaixa _todasAsTransacoesDeStatusDeBaixa;
        private readonly IServicoDePagamento _servicoDePagamento;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodosOsContratos _todosOsContratos;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly IServicoDeInfraArquivo _servicoDeInfraArquivo;
        private readonly ITodasTransferenciaEntreConta _todasTransferenciaEntreConta;
        private readonly IFiltraTransferenciaEntreContaPorIds _filtraTransferenciaEntreContaPorIds;
        private readonly IServicoDeTransferenciaParaCliente _servicoDeTransferenciaParaCliente;
        private readonly IInformacoesAmbiente _informacoesAmbiente;
        private ContaCorrente _contaCorrente;
        private readonly ITodosOsPagamento _todosOsPagamento;
        private readonly IServicoComprovanteDePagamento _servicoComprovanteDePagamento;
        private readonly ServicoDeConfiguracaoDosBancos _servicoDeConfiguracaoDosBancos;
        private readonly IServicoDeTransferenciaEntreConta _servicoDeTransferenciaEntreConta;
        private readonly ITodasAsContasBancariasDaEmpresa _todasAsContasBancariasDaEmpresa;
        private readonly ITodosOsLancamentoContabilDoSap _todosOsLancamentosContabil;
        private readonly ITodosOsLancamentoPagamento _todosOsLancamentoPagamento;
        private readonly IFiltraRetornoDeOrdemDePagamentoPorContrato _filtraRetornoDeOrdemDePagamentoPorContrato;
        private readonly IFiltraRetornoDeOrdemDePagamentoPorData _filtraRetornoDeOrdemDePagamentoPorData;
        private readonly IFiltraRetornoDeOrdemDePagamentoPorStatus _filtraRetornoDeOrdemDePagamentoPorStatus;
        private readonly IServicoDeFilial _servicoDeFilial;
        private readonly ITodasAsSituacoesDoBoleto _todasAsSituacoesDoBoleto;
        private readonly ITodosOsTiposDeMeioDePgto _todosOsTiposDeMeioDePgto;
        /// <summary>
        /// Read once from the connected user in the constructor; ObterUsuarioDoProcesso uses it
        /// unless ChamadoPeloServico is set.
        /// </summary>
        private readonly string _userName;
        private readonly Parametro _parametrosPagamento;
        #endregion
        #region Propriedades
        /// <summary>
        /// Switches the user recorded by Validar to a service label with the machine name, so it
        /// must be set before Validar runs to take effect.
        /// </summary>
        public bool ChamadoPeloServico { get; set; }
        private const int NumeroQuinze = 15;
        private const int TamamhoLogProcessamento = 2000;
        #endregion
        #region Constructor

        /// <summary>
        /// Only stores dependencies, apart from two values read eagerly: the connected user's name
        /// and the payment parameters. Later changes to either are not seen by this instance.
        /// </summary>
        public ServicoDeRetornoDePagamento(ITodosOsRetornoDePagamento todosOsRetornoDePagamento, 
            ITodasAsOcorrenciasDeRetornoDePagamento asOcorrenciasDeRetorno, 
            ITodasAsOcorrenciasDeRetorno todasAsOcorrenciasDeRetorno, 
            ITodasAsTransacoesDeStatusDeBaixa todasAsTransacoesDeStatusDeBaixa,
            IUsuarioConectado usuario, 
            IServicoDePagamento servicoDePagamento, 
            IControleDeTransacao controleDeTransacao, 
            ITodosOsContratos todosOsContratos,
            IServicoDoContrato servicoDoContrato, 
            IServicoDeInfraArquivo servicoDeInfraArquivo, 
            ITodasTransferenciaEntreConta todasTransferenciaEntreConta,
            IFiltraTransferenciaEntreContaPorIds filtraTransferenciaEntreContaPorIds, 
            IServicoDeTransferenciaParaCliente servicoDeTransferenciaParaCliente, 
            ITodosOsPagamento todosOsPagamento,
            IServicoComprovanteDePagamento servicoComprovanteDePagamento, 
            ServicoDeConfiguracaoDosBancos servicoDeConfiguracaoDosBancos,
            IInformacoesAmbiente informacoesAmbiente, ITodosOsParametros todosOsParametros, 
            IServicoDeTransferenciaEntreConta servicoDeTransferenciaEntreConta,
            ITodasAsContasBancariasDaEmpresa todasAsContasBancariasDaEmpresa, 
            ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap,
            ITodosOsLancamentoPagamento todosOsLancamentoPagamento, 
            IFiltraRetornoDeOrdemDePagamentoPorContrato filtraRetornoDeOrdemDePagamentoPorContrato,
            IFiltraRetornoDeOrdemDePagamentoPorData filtraRetornoDeOrdemDePagamentoPorData, 
            IFiltraRetornoDeOrdemDePagamentoPorStatus filtraRetornoDeOrdemDePagamentoPorStatus,
            IServicoDeFilial servicoDeFilial, 
            ITodasAsSituacoesDoBoleto todasAsSituacoesDoBoleto, 
            ITodosOsTiposDeMeioDePgto todosOsTiposDeMeioDePgto)
        {
            _todosOsRetornoDePagamento = todosOsRetornoDePagamento;
            _todasAsOcorreceniasDeRetornoDePagamento = asOcorrenciasDeRetorno;
            _todasAsOcorrenciasDeRetorno = todasAsOcorrenciasDeRetorno;
            _todasAsTransacoesDeStatusDeBaixa = todasAsTransacoesDeStatusDeBaixa;
            _servicoDePagamento = servicoDePagamento;
            _controleDeTransacao = controleDeTransacao;
            _todosOsContratos = todosOsContratos;
            _servicoDoContrato = servicoDoContrato;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
            _todasTransferenciaEntreConta = todasTransferenciaEntreConta;
            _filtraTransferenciaEntreContaPorIds = filtraTransferenciaEntreContaPorIds;
            _servicoDeTransferenciaParaCliente = servicoDeTransferenciaParaCliente;
            _todosOsPagamento = todosOsPagamento;
            _servicoComprovanteDePagamento = servicoComprovanteDePagamento;
            _servicoDeConfiguracaoDosBancos = servicoDeConfiguracaoDosBancos;
            _userName = usuario.UserName;
            // Obter may return null; a default Parametro keeps the field non-null for later use.
            _parametrosPagamento = todosOsParametros.Obter() ?? new Parametro();
            _informacoesAmbiente = informacoesAmbiente;
            _servicoDeTransferenciaEntreConta = servicoDeTransferenciaEntreConta;
            _todasAsContasBancariasDaEmpresa = todasAsContasBancariasDaEmpresa;
            _todosOsLancamentosContabil = todosOsLancamentoContabilDoSap;
            _todosOsLancamentoPagamento = todosOsLancamentoPagamento;
            _filtraRetornoDeOrdemDePagamentoPorContrato = filtraRetornoDeOrdemDePagamentoPorContrato;
            _filtraRetornoDeOrdemDePagamentoPorData = filtraRetornoDeOrdemDePagamentoPorData;
            _filtraRetornoDeOrdemDePagamentoPorStatus = filtraRetornoDeOrdemDePagamentoPorStatus;
            _servicoDeFilial = servicoDeFilial;
            _todasAsSituacoesDoBoleto = todasAsSituacoesDoBoleto;
            _todosOsTiposDeMeioDePgto = todosOsTiposDeMeioDePgto;
        }

        #endregion
        #region Métodos
        /// <summary>
        /// Passes the filters straight to the repository. With no filters the params array is
        /// empty, and the result then depends on the repository.
        /// </summary>
        public List<RetornoDeOrdemDePagamento> ObterPor(params IFiltraRetornoDeOrdemDePagamento[] filtros)
        {
            return _todosOsRetornoDePagamento.ObterPor(filtros);
        }
        /// <summary>
        /// All-or-nothing by status: if any return in the list is not Aberto, nothing is removed,
        /// and the exception lists every offending Codigo, for example "[12,15]".
        /// </summary>
        public void Remover(List<RetornoDeOrdemDePagamento> retornosDeOrdemDePagamento)
        {
            var rodpComStatusDiferenteDeAberto = retornosDeOrdemDePagamento
                .Where(x => x.StatusEnum != StatusDoRetornoDeOrdemDePagamento.Aberto)
                .Select(x => x.Codigo).ToList();

            if (rodpComStatusDiferenteDeAberto.Count > 0)
            {
                var rodpInCodigo = string.Join(",", rodpComStatusDiferenteDeAberto.Select(x => x));
                throw new Exception(string.Format("Retorno(s) [{0}] com status diferente de Aberto, não permitidos para exclusão!",
                    rodpInCodigo));
            }

            // Both deletes share one transaction; if either throws, Complete is skipped.
            using (IControleDeTransacao ct = _controleDeTransacao.Crie())
            {
                // After the check above every item is Aberto, so this takes every code in the
                // list, and duplicate items yield duplicate codes.
                List<int> codigosRodp = retornosDeOrdemDePagamento
                  .Where(x => x.StatusEnum == StatusDoRetornoDeOrdemDePagamento.Aberto)
                  .Select(x => x.Codigo).ToList();

                // Occurrences are deleted before their returns, so no occurrence row refers to a
                // removed return at any point within the transaction.
                _todasAsOcorreceniasDeRetornoDePagamento.RemoverTodos(codigosRodp.ToArray());
                _todosOsRetornoDePagamento.Remover(codigosRodp.ToArray());

                ct.Complete();
            }
        }
        /// <summary>
        /// Rejects the whole list before any write when any return is not Aberto, using the same
        /// check as Remover.
        /// </summary>
        public void Validar(List<RetornoDeOrdemDePagamento> retornosDeOrdemDePagamento, Action<string, object> logDeErro = null)
        {
            var rodpComStatusDiferenteDeAberto = retornosDeOrdemDePagamento
                .Where(x => x.StatusEnum != StatusDoRetornoDeOrdemDePagamento.Aberto)
                .Select(x => x.Codigo).ToList();

            if (rodpComStatusDiferenteDeAberto.Count > 0)
            {
                var rodpInCodigo = string.Join(",", rodpComStatusDiferenteDeAberto.Select(x => x));
                var mensagem =
                       string.Format(
                           "Retorno(s) [{0}] com status diferente de Aberto, não permitidos para validação!",
                           rodpInCodigo);

                throw new Exception(mensagem);
            }

            using (IControleDeTransacao ct = _controleDeTransacao.Crie())
            {
                // Returns are validated one by one in ascending Codigo order. The first failure
                // throws out of the loop, so Complete is not reached for the batch.
                foreach (var retorno in retornosDeOrdemDePagamento.OrderBy(r => r.Codigo))
                {
                    Validar(retorno);
                }

                ct.Complete();
            }
        }
        /// <summary>
        /// Occurrence configuration comes from the bank of the return's contract, narrowed to that
        /// contract's return layout. A code configured only for another layout is therefore treated
        /// as unconfigured.
        /// </summary>
        private void Validar(RetornoDeOrdemDePagamento retorno)
        {
            try
            {
                var contrato = _todosOsContratos.ObterPor(retorno.CodigoDoContrato);
                var ocorrenciasDoRetorno = _todasAsOcorreceniasDeRetornoDePagamento.ObterTodasCodigoRetorno(retorno.Codigo);
                var configuracaoDeBanco = _servicoDeConfiguracaoDosBancos.ObterPor(contrato.CodigoDoBanco, false);
                var configuracoesDaOcorrencia = configuracaoDeBanco.Ocorrencias.Where(x => x.Layout == contrato.CodigoDoLayoutDeRetorno).ToList();

                // Each updater only edits the in-memory occurrence objects; nothing is saved until
                // the end of the try block.
                AtualizaOcorrenciaDeRetornoDeBoleto(ocorrenciasDoRetorno, configuracoesDaOcorrencia, contrato, configuracaoDeBanco);
                AtualizaOcorrenciaDeRetornoDeTransferenciaEntreContas(ocorrenciasDoRetorno, configuracoesDaOcorrencia, configuracaoDeBanco);
                AtualizaOcorrenciaDeRetornoDeTransferenciaParaCliente(ocorrenciasDoRetorno, configuracoesDaOcorrencia, configuracaoDeBanco);

                // Reaching this line means every updater succeeded. The error flag and attempt
                // counter are reset, so a return that failed before starts clean.
                retorno.StatusEnum = StatusDoRetornoDeOrdemDePagamento.Validado;
                retorno.UsuarioProcesso = ObterUsuarioDoProcesso();
                retorno.ErroDeProcessamento = false;
                retorno.NrTentativaProcessamento = 0;
                _todosOsRetornoDePagamento.Atualizar(retorno);
                // Saves all occurrences, including ones marked as not identified, so their
                // Observacao text is kept.
                _todasAsOcorreceniasDeRetornoDePagamento.AtualizarLista(ocorrenciasDoRetorno);
            }
            catch (Exception e)
            {
                // Wraps any failure with the return's Codigo, for example "Não foi possivel
                // validar retorno 42" followed by "Detalhe: " and the inner message. Only the
                // message is carried over, not the inner exception.
                var errorMessage = string.Format("Não foi possivel validar retorno {0}\n", retorno.Codigo) + "Detalhe: " + e.Message;
                throw new Exception(errorMessage);
            }
        }
        /// <summary>
        /// Handles occurrences whose Documento starts with "TPC", treated as customer-transfer
        /// references. Occurrences sharing a Documento form one group, and one occurrence per group
        /// is chosen to drive the update.
        /// </summary>
        private void AtualizaOcorrenciaDeRetornoDeTransferenciaParaCliente(List<OcorrenciaDoRetornoDeOrdemDePagamento> ocorrenciasDoRetorno,
            List<OcorrenciaDeRetorno> configuracoesDaOcorrencia, ConfiguracaoDeBanco configuracaoDeBanco)
        {
            foreach (var ocorrencia in ocorrenciasDoRetorno.Where(x => !string.IsNullOrEmpty(x.Documento) && x.Documento.StartsWith("TPC")).GroupBy(c => c.Documento))
            {
                var ocorrenciaDoRetorno = ocorrencia.ToList();
                // With UsarAPrimeiraOcorrencia the earliest occurrence in the group is used; any
                // other setting picks the last one.
                var ocorrencaDeRetornoDePagamento = configuracaoDeBanco.MultiplasOcorrencias == TiposDeMultiplasOcorrencias.UsarAPrimeiraOcorrencia ? ocorrenciaDoRetorno.FirstOrDefault() : ocorrenciaDoRetorno.LastOrDefault();

                if (ocorrencaDeRetornoDePagamento == null)
                {
                    return;
                }

                // The code is trimmed before matching, so a code padded with trailing spaces in
                // the file still matches the configured code.
                var ocorrenciaDeRetorno = ObterOcorrenciaDeRetorno(configuracoesDaOcorrencia, ocorrencaDeRetornoDePagamento.Ocorrencia.Trim(), configuracaoDeBanco.MultiplasOcorrencias);

                if (String.IsNullOrWhiteSpace(ocorrencaDeRetornoDePagamento.Documento))
                {
                    ocorrencaDeRetornoDePagamento.Documento = ((decimal)0).ToString("0");
                }

                int nrTransferencia = 0;
                // Replace removes every "TPC" in the text, not only the prefix. "TPC000123" gives
                // "000123", which is all digits, so nrTransferencia is 123 and the key shown is
                // "123". "TPC12A" is not all digits, so nrTransferencia stays 0 and the key stays
                // "12A".
                var doctoNumero = ocorrencaDeRetornoDePagamento.Documento.Replace("TPC", "");
                string docoNumero;
                if (doctoNumero.EhSomenteNumeros())
                {
                    nrTransferencia = doctoNumero.To<int>();
                    docoNumero = nrTransferencia.ToString();
                }
                else
                {
                    docoNumero = doctoNumero;
                }

                // A document that is not all digits still looks up transfer number 0.
                var transferenciaParaCliente = _servicoDeTransferenciaParaCliente.ObterTransferenciaParaClientePor(nrTransferencia);

                // An unmatched transfer is flagged but does not stop validation; the loop moves on
                // to the next group.
                if (transferenciaParaCliente == null)
                {
                    ocorrencaDeRetornoDePagamento.Observacao = "Transferência para Cliente de Chave [ " + docoNumero + " ] não identificado!";
                    ocorrencaDeRetornoDePagamento.Identificado = false;
                    ocorrencaDeRetornoDePagamento.Validado = false;
                    continue;
                }
                ocorrencaDeRetornoDePagamento.Observacao = string.Empty;
                ocorrencaDeRetornoDePagamento.Identificado = true;
                ocorrencaDeRetornoDePagamento.ParceiroCodigo = transferenciaParaCliente.CodigoCliente;
                ocorrencaDeRetornoDePagamento.ParceiroNome = transferenciaParaCliente.NomeCliente;

                // Missing or unusable configuration aborts the whole return, and with it the
                // batch, rather than flagging just this occurrence. The partner fields set above
                // are then never saved.
                if (ocorrenciaDeRetorno == null)
                    throw new Exception("Não foi encontrado ocorrência configurada para o código [" +
                                        ocorrencaDeRetornoDePagamento.Ocorrencia +
                                        "], entre em Configuração de Dados Bancários e inclua a ocorrência para o banco do contrato.");

                if (ocorrenciaDeRetorno.SituacaoDoBoleto == 0)
                {
                    throw new Exception("Ocorrencia [" + ocorrencaDeRetornoDePagamento.Ocorrencia.Trim() + " - " + ocorrenciaDeRetorno.Descricao + "] sem configuraçao de situação ");
                }

                // The branch code comes from the transfer's origin contract, not from the contract
                // of the return being validated.
                var contratoBancarioDePagamento = _todosOsContratos.ObterPor(transferenciaParaCliente.ContratoOrigem);

                ocorrencaDeRetornoDePagamento.TecId = transferenciaParaCliente.Id;
                ocorrencaDeRetornoDePagamento.ContratoOrigem = transferenciaParaCliente.ContratoOrigem;
                ocorrencaDeRetornoDePagamento.NrTransferencia = transferenciaParaCliente.NrTransferencia;
                ocorrencaDeRetornoDePagamento.CodigoDaFilial = contratoBancarioDePagamento.CodigoDaFilial;
                ocorrencaDeRetornoDePagamento.Identificado = true;
                ocorrencaDeRetornoDePagamento.Validado = true;
                // The new situation is accepted only for a transfer still Gerado and in Agendado
                // or Remessa. Pago becomes true only when the configured situation is Liquidado.
                if (transferenciaParaCliente.StatusEnum == BoletoStatus.Gerado
                    && (transferenciaParaCliente.Situacao == (int)BoletoSituacao.Agendado || transferenciaParaCliente.Situacao == (int)BoletoSituacao.Remessa))
                {
                    ocorrencaDeRetornoDePagamento.Status = transferenciaParaCliente.Situacao;
                    ocorrencaDeRetornoDePagamento.Situacao = Convert.ToInt32(ocorrenciaDeRetorno.Situacao);
                    ocorrencaDeRetornoDePagamento.DescricaoDaOcorrencia = ocorrenciaDeRetorno.Descricao;
                    ocorrencaDeRetornoDePagamento.Pago = ocorrencaDeRetornoDePagamento.Situacao == (int)BoletoSituacao.Liquidado;
                }
                else
                {
                    // Otherwise Status and Situacao are still recorded and Validado stays true,
                    // but Observacao explains the refusal, and DescricaoDaOcorrencia and Pago are
                    // left as they were.
                    ocorrencaDeRetornoDePagamento.Status = transferenciaParaCliente.Situacao;
                    ocorrencaDeRetornoDePagamento.Situacao = Convert.ToInt32(ocorrenciaDeRetorno.Situacao);
                    ocorrencaDeRetornoDePagamento.Observacao = string.Format("Nova situação não permitida para transferência com situação [{0}]!", (BoletoStatus)ocorrencaDeRetornoDePagamento.Status);
                }

                // When more than one occurrence shares this Documento, the whole group and the
                // chosen occurrence go to AtualizarDadosOcorrenciaDuplicada.
                if (ocorrenciaDoRetorno.Count > 1)
                    AtualizarDadosOcorrenciaDuplicada(ocorrenciaDoRetorno, configuracoesDaOcorrencia, ocorrencaDeRetornoDePagamento);
            }
        }
        /// <summary>
        /// Matches the configured occurrence by exact code, choosing the first or last match to
        /// mirror the bank's multiple-occurrence setting. For any other setting it returns null,
        /// which the customer-transfer updater turns into a missing-configuration exception.
        /// </summary>
        private OcorrenciaDeRetorno ObterOcorrenciaDeRetorno(List<OcorrenciaDeRetorno> ocorrenciasDoRetorno, string codigoOcorrencia, TiposDeMultiplasOcorrencias multiplasOcorrencias)
        {
            switch (multiplasOcorrencias)
            {
                case TiposDeMultiplasOcorrencias.UsarAPrimeiraOcorrencia:
                    return ocorrenciasDoRetorno.FirstOrDefault(c => c.Codigo == codigoOcorrencia);
                case TiposDeMultiplasOcorrencias.UsarUltimaOcorrencia:
                    return ocorrenciasDoRetorno.LastOrDefault(c => c.Codigo == codigoOcorrencia);
            }
            return null;
        }
        private string ObterUsuarioDoProcesso()
        {
            // Service runs are recorded as "SERVICO - " followed by the machine name, so they can
            // be told apart from a connected user's name.
            return ChamadoPeloServico ? "SERVICO - " + _informacoesAmbiente.NomeMaquina : _userName;
        }
        #endregion
    }
}
