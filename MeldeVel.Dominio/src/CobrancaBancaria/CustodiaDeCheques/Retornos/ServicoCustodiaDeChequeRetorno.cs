/*
 * Imports cheque-custody return files from the bank for a bank contract, then validates and
 * processes them. AdicionarRetorno parses one file through the contract's checking-account object
 * and turns each parsed record into a return occurrence, with its reasons deduplicated. It then
 * saves the header, occurrences and reasons together in SalvarRetorno. ImportacaoRetorno repeats
 * this for every matching file in the contract's return directory. ValidarRetorno matches each
 * stored occurrence to a custodied cheque of the contract and marks it identified.
 * ProcessarRetorno applies only identified, unprocessed occurrences: it posts accounting entries
 * for cheques leaving remittance, deposits compensated cheques, updates cheque status, and posts
 * compensation entries grouped by occurrence date. CancelarValidacao and Remover undo earlier
 * steps under status and deposit rules.
 */
using FluentValidation;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Excecoes;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.DepositosCheque;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos
{
    public class ServicoCustodiaDeChequeRetorno : IServicoCustodiaDeChequeRetorno
    {
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodasAsCustodiaDeChequeRetorno _todasAsCustodiaDeChequeRetorno;
        private readonly ITodasAsCustodiaDeChequeRetornoOcorrencia _todasAsCustodiaDeChequeRetornoOcorrencia;
        private readonly ITodasAsCustodiaDeChequeRetornoOcorrenciaMotivo _todasAsCustodiaDeChequeRetornoOcorrenciaMotivo;
        /// <summary>
        /// ObterFiltros writes each search's values into these injected instances instead of
        /// creating new ones, so their state is shared by every search this service runs.
        /// </summary>
        private readonly IFiltraCustodiaDeChequeRetornoPorContrato _filtraCustodiaDeChequeRetornoPorContrato;
        private readonly IFiltraCustodiaDeChequeRetornoPorData _filtraCustodiaDeChequeRetornoPorData;
        private readonly IFiltraCustodiaDeChequeRetornoPorStatus _filtraCustodiaDeChequeRetornoPorStatus;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly IServicoCustodiaCheque _servicoCustodiaCheque;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        private readonly IServicoDeContaCorrente _servicoDeContaCorrente;
        private readonly IServicoDeInfraArquivo _servicoDeInfraArquivo;
        private readonly ITodosOsDepositoChequeSap _todosOsDepositoChequeSap;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IServicoCobrancaLayout _servicoCobrancaLayout;
        private readonly ITodasAsCustodiaDeChequeRetornoLancamento _todasAsCustodiaDeChequeRetornoLancamento;
        private readonly ITodosOsLancamentoContabilDoSap _todosOsLancamentoContabilDoSap;
        private readonly IValidator<ContratoBancario> _validatorContrato;
        private readonly IServicoVencimentoDiaUtil _servicoVencimentoDiaUtil;
        /// <summary>
        /// Computed once per service instance and used as the status filter when
        /// ObterChequesDoRetorno loads the contract's candidate cheques for validation.
        /// </summary>
        private readonly List<int> _statusNaoCenceladoECompesado;

        public ServicoCustodiaDeChequeRetorno(IControleDeTransacao controleDeTransacao,
                                              ITodasAsCustodiaDeChequeRetorno todasAsCustodiaDeChequeRetorno,
                                              ITodasAsCustodiaDeChequeRetornoOcorrencia todasAsCustodiaDeChequeRetornoOcorrencia,
                                              ITodasAsCustodiaDeChequeRetornoOcorrenciaMotivo todasAsCustodiaDeChequeRetornoOcorrenciaMotivo,
                                              IFiltraCustodiaDeChequeRetornoPorContrato filtraCustodiaDeChequeRetornoPorContrato,
                                              IFiltraCustodiaDeChequeRetornoPorData filtraCustodiaDeChequeRetornoPorData,
                                              IFiltraCustodiaDeChequeRetornoPorStatus filtraCustodiaDeChequeRetornoPorStatus,
                                              IServicoDeContratoBancario servicoDeContratoBancario,
                                              ITodosOsBancos todosOsBancos,
                                              IServicoCustodiaCheque servicoCustodiaCheque,
                                              ITodosOsEnumeradores todosOsEnumeradores,
                                              IServicoDeContaCorrente servicoDeContaCorrente,
                                              IServicoDeInfraArquivo servicoDeInfraArquivo,
                                              ITodosOsDepositoChequeSap todosOsDepositoChequeSap,
                                              IUsuarioConectado usuarioConectado,
                                              IServicoCobrancaLayout servicoCobrancaLayout,
                                              ITodasAsCustodiaDeChequeRetornoLancamento todasAsCustodiaDeChequeRetornoLancamento,
                                              ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap,
                                              IValidator<ContratoBancario> validatorContrato,
                                              IServicoVencimentoDiaUtil servicoVencimentoDiaUtil)
        {
            _controleDeTransacao = controleDeTransacao;
            _todasAsCustodiaDeChequeRetorno = todasAsCustodiaDeChequeRetorno;
            _todasAsCustodiaDeChequeRetornoOcorrencia = todasAsCustodiaDeChequeRetornoOcorrencia;
            _todasAsCustodiaDeChequeRetornoOcorrenciaMotivo = todasAsCustodiaDeChequeRetornoOcorrenciaMotivo;
            _filtraCustodiaDeChequeRetornoPorContrato = filtraCustodiaDeChequeRetornoPorContrato;
            _filtraCustodiaDeChequeRetornoPorData = filtraCustodiaDeChequeRetornoPorData;
            _filtraCustodiaDeChequeRetornoPorStatus = filtraCustodiaDeChequeRetornoPorStatus;
            _servicoDeContratoBancario = servicoDeContratoBancario;
            _todosOsBancos = todosOsBancos;
            _servicoCustodiaCheque = servicoCustodiaCheque;
            _todosOsEnumeradores = todosOsEnumeradores;
            _servicoDeContaCorrente = servicoDeContaCorrente;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
            _todosOsDepositoChequeSap = todosOsDepositoChequeSap;
            _usuarioConectado = usuarioConectado;
            _servicoCobrancaLayout = servicoCobrancaLayout;
            _todasAsCustodiaDeChequeRetornoLancamento = todasAsCustodiaDeChequeRetornoLancamento;
            _todosOsLancamentoContabilDoSap = todosOsLancamentoContabilDoSap;
            _validatorContrato = validatorContrato;
            _servicoVencimentoDiaUtil = servicoVencimentoDiaUtil;
            // Must come after _todasAsCustodiaDeChequeRetorno and _todosOsEnumeradores are
            // assigned, because ObterStatusNaoCenceladoECompesado reads _todosOsEnumeradores;
            // moving it above that assignment would dereference an unassigned field.
            _statusNaoCenceladoECompesado = ObterStatusNaoCenceladoECompesado();
        }

        /// <summary>
        /// Reads every CustodiaDeChequeStatusEnum entry from the enumerator store and keeps the IDs
        /// of all entries except the two listed in statusNaoPermitdos. For example, if the store
        /// returned IDs 1 to 8, the result would be 1, 2, 4, 5, 6 and 7.
        /// </summary>
        private List<int> ObterStatusNaoCenceladoECompesado()
        {
            var statusNaoPermitdos = new List<int> { 8, 3 };
            return _todosOsEnumeradores.ObterTodos<CustodiaDeChequeStatusEnum>().Where(c => !statusNaoPermitdos.Contains((int)c.ID)).Select(c => (int)c.ID).ToList();
        }

        /// <summary>
        /// Reloads the contract, rejects file-origin licenses and files already imported, parses
        /// the file and builds one EmAberto return with one occurrence per parsed record. Nothing
        /// reaches the database until SalvarRetorno at the end. Every exception, including
        /// NomeDoArquivoDeRetornoJaExiste, is rethrown as a plain Exception whose message carries
        /// the file name and the inner or outer error message.
        /// </summary>
        public void AdicionarRetorno(ContratoBancario contratoBancario, string nomeDoArquivo, Action<int, int, string> barraDeProgresso = null)
        {
            try
            {
                // Only Codigo is read from the caller's contract; everything after this uses the
                // stored version, including EmpresaLocal, ModalidadeId and the
                // duplicate-validation flag.
                contratoBancario = _servicoDeContratoBancario.ObterPor(contratoBancario.Codigo, true);

                // Refused before any file access, so a contract with this license origin never
                // reaches parsing or the database.
                if (contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemArquivo)
                    throw new Exception($"Não e permitido ler retrono para contrato com a licença [{contratoBancario.OrigemDaLicencaEnum.GetDescription()}]");

                // The file's creation date, truncated to the day, serves both as part of the
                // duplicate key in ValidarArquivoParaImportacao and as DataArquivo of the new
                // header.
                var infoArquivo = new System.IO.FileInfo(nomeDoArquivo);
                // The name from the infra service is the value stored in Descricao and looked up
                // for duplicates; the full path nomeDoArquivo is what gets read.
                var nomeArquivo = _servicoDeInfraArquivo.ObterNomeDoArquivo(nomeDoArquivo);

                // Runs before parsing, so a file already imported fails at once without parsing
                // work.
                ValidarArquivoParaImportacao(nomeArquivo, infoArquivo, contratoBancario);

                var retorno = new CustodiaDeChequeRetorno
                {
                    StatusEnum = CustodiaDeChequeRetornoStatusEnum.EmAberto,
                    Descricao = nomeArquivo,
                    DataArquivo = infoArquivo.CreationTime.Date,
                    ContratoId = contratoBancario.Codigo,
                    UsuarioProcesso = _usuarioConectado.UserName
                };

                // The checking-account object does the parsing and holds the parsed records in
                // OcorrenciasCobranca, so the layout must be set on it before LeiaArquivoDeRetorno
                // is called.
                var contaCorrente = _servicoDeContaCorrente.ObterContaCorrente(contratoBancario, contratoBancario.ModalidadeId);

                // Takes the first layout returned for the three listed layout codes and the
                // contract's bank number. If none is found, FirstOrDefault yields null and reading
                // CodigoDoLayout throws, which the catch below reports as an import error for this
                // file.
                contaCorrente.LayoutDeCobranca = ((ILayoutBancario)_servicoCobrancaLayout.ObterPor(new List<int>
                {
                    14,
                    12,
                    13
                }, contratoBancario.BancoNumero).FirstOrDefault()).CodigoDoLayout;

                contaCorrente.LeiaArquivoDeRetorno(nomeDoArquivo, barraDeProgresso);
                // A file that yields no records is rejected, so an empty return header is never
                // stored.
                if (contaCorrente.OcorrenciasCobranca.Count == 0) throw new Exception("Não encontrado ocorrências nesse arquivo de retorno.");

                var empresaLocal = contratoBancario.EmpresaLocal;

                var processado = 0;
                var totalARegistrar = contaCorrente.OcorrenciasCobranca.Count;

                barraDeProgresso?.Invoke(processado, totalARegistrar, $"Iniciando a gravação das ocorrências do retorno!");

                // Only sets how often progress is reported; the loop below writes nothing to the
                // database. For example, with 1200 records in a 64-bit process, messages go out at
                // 0, 500 and 1000. With 80 records, there is one message per cheque.
                var qtdRegistrarPorTransacaoBanco = Environment.Is64BitProcess ? 500 : 100;

                // Header date taken from the parsed file, distinct from DataArquivo, which comes
                // from the file's creation time. PrepararEGravarLancamentoContabilChequeCustodiado
                // later uses it as the movement date of custody entries.
                retorno.DataArquivoRetorno = contaCorrente.DataDoArquivo;
                foreach (var registroOcorrencia in contaCorrente.OcorrenciasCobranca)
                {
                    if (totalARegistrar > qtdRegistrarPorTransacaoBanco)
                    {
                        if (processado % qtdRegistrarPorTransacaoBanco == 0)
                        {
                            var msgNoStatus = $"Adicionando ocorrencias {processado} de {totalARegistrar}";
                            barraDeProgresso?.Invoke(processado, totalARegistrar, msgNoStatus);
                        }
                    }
                    else
                    {
                        var msgNoStatus = $"Adicionando a ocorrencia cheque [{registroOcorrencia.OcorrenciaCheque.CodigoCheque}]";
                        barraDeProgresso?.Invoke(processado, totalARegistrar, msgNoStatus);
                    }

                    // Conversion errors in a single record, such as a non-numeric cheque code,
                    // abort the whole file because of the surrounding catch.
                    var novaOcorrencia = ObterNovaOcorrencia(registroOcorrencia, contratoBancario, contaCorrente);

                    retorno.Ocorrencias.Add(novaOcorrencia);
                    processado++;
                }

                barraDeProgresso?.Invoke(processado, totalARegistrar, $"Finalizando a gravação do retorno bancário no banco de dados");
                // Everything is persisted only after all records are converted, so a failure in
                // any record leaves nothing stored for the file.
                SalvarRetorno(retorno);
                barraDeProgresso?.Invoke(processado, totalARegistrar, $"Finalizando as transaçoes do banco de dados!");
            }
            catch (Exception erro)
            {
                // Prefers the inner exception's message, so a wrapped error shows its root cause;
                // the original exception object is not attached to the new one.
                var detalheErro = erro.InnerException?.Message ?? erro.Message;
                throw new Exception($"Erro na inclusão do retorno bancário [{_servicoDeInfraArquivo.ObterNomeDoArquivo(nomeDoArquivo)}]\n Detalhe: [{detalheErro}]");
            }
        }

        /// <summary>
        /// Looks up returns already stored with the same name and creation date. When
        /// NaoValidarArquivoImportadoOutroContrato is set, only a match on this contract counts, so
        /// the same file may be imported once per contract. Otherwise a match on any contract
        /// blocks it. A file with the same name but a different creation date is not treated as a
        /// duplicate.
        /// </summary>
        private void ValidarArquivoParaImportacao(string nomeDoArquivo, System.IO.FileInfo infoArquivo, ContratoBancario contratoBancario)
        {
            var dataDoArquivo = infoArquivo.CreationTime.Date;
            var retornosJaLidos = _todasAsCustodiaDeChequeRetorno.ObterPor(nomeDoArquivo, dataDoArquivo);

            if (contratoBancario.NaoValidarArquivoImportadoOutroContrato)
            {
                var retornoJaCadastradoCadastradoParaOContrato = retornosJaLidos.FirstOrDefault(x => x.ContratoId == contratoBancario.Codigo);
                if (retornoJaCadastradoCadastradoParaOContrato != null)
                    throw new NomeDoArquivoDeRetornoJaExiste($"Arquivo {nomeDoArquivo} já cadastrado para o retorno {retornoJaCadastradoCadastradoParaOContrato.Codigo}");

            }
            else
            {
                var retornoJaCadastradoCadastrado = retornosJaLidos.FirstOrDefault();
                if (retornoJaCadastradoCadastrado != null)
                    throw new NomeDoArquivoDeRetornoJaExiste($"Arquivo {nomeDoArquivo} já cadastrado para o retorno {retornoJaCadastradoCadastrado.Codigo}");
            }
        }

        /// <summary>
        /// Saves the header, its occurrences and their reasons atomically. Occurrence IDs are only
        /// known after insertion, so the occurrences are reloaded from the database and their
        /// reasons are linked back by cheque and occurrence code.
        /// </summary>
        private void SalvarRetorno(CustodiaDeChequeRetorno retorno)
        {
            // Complete is reached only after the header, occurrence and reason inserts have all
            // returned without throwing.
            using (var transacao = _controleDeTransacao.Crie())
            {
                var retornoId = _todasAsCustodiaDeChequeRetorno.Incluir(retorno);
                // Occurrences carry the header's ID as their link, so the header must be inserted
                // first.
                retorno.Ocorrencias.ForEach(o => o.RetornoId = retornoId);
                _todasAsCustodiaDeChequeRetornoOcorrencia.Incluir(retorno.Ocorrencias);
                var ocorrenciasDoBanco = ObterOcorrencias(retornoId);

                var motivosParaGravar = new List<CustodiaDeChequeRetornoOcorrenciaMotivo>();
                foreach (var ocorrencia in retorno.Ocorrencias)
                {
                    // Occurrences without reasons need no database lookup.
                    if (!ocorrencia.Motivos.Any()) continue;
                    // Codes are compared with leading zeros stripped, so "007" and "7" match. The
                    // cheque ID and number are matched too, so cheques sharing a code keep their
                    // own reasons; reasons of an occurrence with no match are dropped silently.
                    var ocorrenciaDoBanco = ocorrenciasDoBanco
                        .FirstOrDefault(o => o.ChequeId == ocorrencia.ChequeId && o.NumeroDoCheque == ocorrencia.NumeroDoCheque && o.OcorrenciaCodigo.TrimStart('0') == ocorrencia.OcorrenciaCodigo.TrimStart('0'));

                    if (ocorrenciaDoBanco == null) continue;
                    // The reasons are linked through the stored occurrence's Codigo, the key that
                    // ObterPor(int) later uses to attach them.
                    ocorrencia.Motivos.ForEach(m => m.OcorrenciaId = ocorrenciaDoBanco.Codigo);
                    motivosParaGravar.AddRange(ocorrencia.Motivos);
                }

                // Called even when no occurrence had reasons, in which case the list is empty.
                _todasAsCustodiaDeChequeRetornoOcorrenciaMotivo.Incluir(motivosParaGravar);
                transacao.Complete();
            }
        }

        /// <summary>
        /// Maps one parsed record to an unsaved occurrence. A null cheque number becomes "0" and
        /// then 0. Reasons are grouped by code, so a code repeated in the record is stored once
        /// with the description of its first appearance. For example, reasons (12,"A"), (12,"B")
        /// and (31,"C") become 12 "A" and 31 "C".
        /// </summary>
        private CustodiaDeChequeRetornoOcorrencia ObterNovaOcorrencia(OcorrenciaCobranca ocorrencia, ContratoBancario contratoBancario, IContaCorrenteCobranca contaCorrente)
        {
            var ocorrenciaCheque = ocorrencia.OcorrenciaCheque;
            var novaOcorrencia = new CustodiaDeChequeRetornoOcorrencia
            {
                OcorrenciaCodigo = ocorrencia.OcorrenciaCodigo,
                Agencia = ocorrenciaCheque.Agencia,
                Banco = ocorrenciaCheque.Banco,
                ContaBancaria = ocorrenciaCheque.ContaBancaria,
                NumeroDoCheque = (ocorrenciaCheque.NumeroCheque?.Trim() ?? "0").To<int>(),
                ChequeId = ocorrenciaCheque.CodigoCheque.To<int>(),
                OcorrenciaNome = ocorrenciaCheque.DescricaoOcorrencia,
                StatusEnum = ObterStatusOcorrencia(ocorrenciaCheque.Status),
                ValorCheque = ocorrenciaCheque.ValorDoCheque,
                ValorIof = ocorrenciaCheque.ValorIof,
                ValorJuros = ocorrenciaCheque.ValorJuros,
                ValorOutrasTaxas = ocorrenciaCheque.ValorEncargos,
                DataOcorrencia = ocorrenciaCheque.DataOcorrencia
            };
            // Starts unprocessed, so ProcessarRetorno will pick the occurrence up once
            // ValidarRetorno marks it identified.
            novaOcorrencia.Processado = false;

            novaOcorrencia.Motivos.AddRange(ocorrencia.MotivosOcorrencia
                .GroupBy(c => c.Codigo)
                .Select(o => new CustodiaDeChequeRetornoOcorrenciaMotivo
                {
                    Descricao = o.First().Descricao,
                    Motivo = o.Key
                }));
            return novaOcorrencia;
        }

        /// <summary>
        /// Casts the parsed int to StatusDoChequeGenericoEnum and maps it member by member to the
        /// custody enum. Values with no case, including numbers outside the enum, become
        /// NaoInformado.
        /// </summary>
        private CustodiaDeChequeStatusEnum ObterStatusOcorrencia(int status)
        {
            var statusDoChequeLcm = (StatusDoChequeGenericoEnum)status;
            switch (statusDoChequeLcm)
            {
                case StatusDoChequeGenericoEnum.Cancelado:
                    return CustodiaDeChequeStatusEnum.Cancelado;

                case StatusDoChequeGenericoEnum.Compensado:
                    return CustodiaDeChequeStatusEnum.Compensado;

                case StatusDoChequeGenericoEnum.Custodiado:
                    return CustodiaDeChequeStatusEnum.Custodiado;

                case StatusDoChequeGenericoEnum.Rejeitado:
                    return CustodiaDeChequeStatusEnum.Rejeitado;

                case StatusDoChequeGenericoEnum.Recebido:
                    return CustodiaDeChequeStatusEnum.Recebido;

                case StatusDoChequeGenericoEnum.Devolvido:
                    return CustodiaDeChequeStatusEnum.Devolvido;

                default: return CustodiaDeChequeStatusEnum.NaoInformado;
            }
        }

        /// <summary>
        /// Opens no transaction of its own; CancelarValidacao and ValidarRetorno wrap it with
        /// AtualizarOcorrencias in one.
        /// </summary>
        public void Atualizar(CustodiaDeChequeRetorno retorno)
        {
            _todasAsCustodiaDeChequeRetorno.Atualizar(retorno);
        }

        public void AtualizarOcorrencias(List<CustodiaDeChequeRetornoOcorrencia> ocorrencias)
        {
            _todasAsCustodiaDeChequeRetornoOcorrencia.Atualizar(ocorrencias);
        }

        /// <summary>
        /// Refused once any occurrence has a DepositoId above zero, since DepositarCheque sets that
        /// after a deposit record was made. Otherwise it clears each occurrence's processing log
        /// and returns the header to EmAberto without the error flag, saving both in one
        /// transaction. Identificado and the cheque data copied by validation are left as they are.
        /// </summary>
        public void CancelarValidacao(CustodiaDeChequeRetorno retorno)
        {
            var ocorrencias = ObterOcorrencias(retorno.Codigo);
            // The test is the presence of a deposit, not the Processado flag, so occurrences
            // processed without a deposit do not block cancellation.
            var ocorrenciaJaProcessada = ocorrencias.Where(o => o.DepositoId > 0).ToList().Count > 0;
            if (ocorrenciaJaProcessada)
                throw new Exception("Cancelamento não permitido para retorno bancário com processamento em andamento..!\nDetalhes:" +
                                    "\nExistem cheques já processadas por esse retorno!" +
                                    "\nExistem ocorrencias pedentes de processamento nesse retorno!" +
                                    "\nClique na opção processar para terminar o processamento desse retorno!");

            ocorrencias.ForEach(o => { o.LogDoProcessamento = null; });

            retorno.StatusEnum = CustodiaDeChequeRetornoStatusEnum.EmAberto;
            retorno.ErroProcessamento = false;

            using (var transacao = _controleDeTransacao.Crie())
            {
                Atualizar(retorno);
                AtualizarOcorrencias(ocorrencias);
                transacao.Complete();
            }
        }

        /// <summary>
        /// Meant to run unattended: configuration problems are reported through the two callbacks
        /// and the method returns without throwing. It checks, in order, that the return directory
        /// is set, that it exists and that a file filter is set. Each file is imported on its own.
        /// Success moves the file to the imported folder; any error moves it to the error folder,
        /// and the loop continues with the next file.
        /// </summary>
        public void ImportacaoRetorno(ContratoBancario contratoBancario, EmpresaLocal empresaLocal, Action<string> logDeErroServico = null, Action<int, int, string> barraDeProgresso = null)
        {

            if (string.IsNullOrEmpty(contratoBancario.ParametroCustodiaDeCheque?.DiretorioParaRetorno))
            {
                var msgErro = $"Diretório de retorno não configurado no contrato [{contratoBancario.Codigo} - {contratoBancario.Descricao}] na configurações do cheque";
                logDeErroServico?.Invoke($"Erro: {msgErro}");
                // Passing 1 of 1 fills the progress bar while showing the error text.
                barraDeProgresso?.Invoke(1.To<int>(), 1.To<int>(), msgErro);
                return;
            }

            if (!_servicoDeInfraArquivo.VerificaSeODiretorioExiste(contratoBancario.ParametroCustodiaDeCheque?.DiretorioParaRetorno))
            {
                var msgErro = $"Diretório de retorno [{contratoBancario.ParametroCustodiaDeCheque?.DiretorioParaRetorno}] não encontrado";
                logDeErroServico?.Invoke($"Erro: {msgErro}");
                barraDeProgresso?.Invoke(1.To<int>(), 1.To<int>(), msgErro);
                return;
            }

            if (string.IsNullOrEmpty(contratoBancario.FiltroIdentificarArquivoRetorno?.Trim()))
            {
                var msgErro = $"Filtro para identificação automática de arquivos de retorno pelo serviço não informado no contrato [{contratoBancario.Codigo} - {contratoBancario.Descricao}]";
                logDeErroServico?.Invoke($"Erro: {msgErro}");
                barraDeProgresso?.Invoke(1.To<int>(), 1.To<int>(), msgErro);
                return;
            }

            var arquivosLidos = _servicoDeInfraArquivo.BuscarArquivos(contratoBancario.ParametroCustodiaDeCheque?.DiretorioParaRetorno, contratoBancario.FiltroIdentificarArquivoRetorno);

            // This case is reported only to the progress bar, not to the error log; the loop below
            // then does nothing.
            if (arquivosLidos.Length == 0)
            {
                var msgErro = $"Nenhum arquivo disponivel para processamento no contrato [{contratoBancario.Codigo} - {contratoBancario.Descricao}]";
                barraDeProgresso?.Invoke(1.To<int>(), 1.To<int>(), msgErro);
            }

            foreach (var arquivo in arquivosLidos)
            {
                try
                {
                    AdicionarRetorno(contratoBancario, arquivo, barraDeProgresso);
                    // Runs only after AdicionarRetorno returned, so a file is moved to the
                    // imported folder only once its return was saved.
                    _servicoDeInfraArquivo.MoverParaImportados(arquivo);
                }
                catch (NomeDoArquivoDeRetornoJaExiste erro)
                {
                    _servicoDeInfraArquivo.MoverParaErros(arquivo);
                    logDeErroServico?.Invoke($"Erro: {erro.Message}");
                    barraDeProgresso?.Invoke(1.To<int>(), 1.To<int>(), erro.Message);
                }
                catch (Exception erro)
                {
                    _servicoDeInfraArquivo.MoverParaErros(arquivo);
                    logDeErroServico?.Invoke($"Erro: {erro.Message}");
                    barraDeProgresso?.Invoke(1.To<int>(), 1.To<int>(), erro.Message);
                }
            }
        }

        public List<CustodiaDeChequeRetornoOcorrencia> ObterOcorrencias(int retornoId)
        {
            return _todasAsCustodiaDeChequeRetornoOcorrencia.ObterPor(retornoId);
        }

        /// <summary>
        /// With no criteria set in the filter, an empty filter array is passed, and the result then
        /// depends entirely on the repository.
        /// </summary>
        public List<CustodiaDeChequeRetorno> ObterPor(FiltroCustodiaDeChequeRetorno filtro)
        {
            var filtros = ObterFiltros(filtro);
            return _todasAsCustodiaDeChequeRetorno.ObterPor(filtros.ToArray());
        }

        /// <summary>
        /// Adds the contract filter when ContratoId is positive and the status filter when
        /// StatusEnum is non-zero. It adds the date filter when either bound is non-null. Inside
        /// the date filter, a bound equal to DateTime.MinValue is not copied, so the instance keeps
        /// whatever value it held before for that bound.
        /// </summary>
        private List<IFiltraCustodiaDeChequeRetorno> ObterFiltros(FiltroCustodiaDeChequeRetorno filtro)
        {
            var filtros = new List<IFiltraCustodiaDeChequeRetorno>();

            if (filtro.ContratoId > 0)
            {
                _filtraCustodiaDeChequeRetornoPorContrato.ContratoId = filtro.ContratoId;
                filtros.Add(_filtraCustodiaDeChequeRetornoPorContrato);
            }

            if (filtro.StatusEnum != 0)
            {
                _filtraCustodiaDeChequeRetornoPorStatus.StatuIds = new List<int> { ((int)filtro.StatusEnum) };
                filtros.Add(_filtraCustodiaDeChequeRetornoPorStatus);
            }

            if (filtro.DataArquivoDe != null || filtro.DataArquivoAte != null)
            {
                if (filtro.DataArquivoDe != DateTime.MinValue) _filtraCustodiaDeChequeRetornoPorData.DataDeInicio = filtro.DataArquivoDe;
                if (filtro.DataArquivoAte != DateTime.MinValue) _filtraCustodiaDeChequeRetornoPorData.DataDeTermino = filtro.DataArquivoAte;
                filtros.Add(_filtraCustodiaDeChequeRetornoPorData);
            }
            return filtros;
        }

        /// <summary>
        /// Loads the header, then its occurrences, then the reasons of all those occurrences in one
        /// query, and distributes them by OcorrenciaId. Returns null when the header does not
        /// exist. Each occurrence's Motivos is replaced by a new list, which is empty when it has
        /// no reasons.
        /// </summary>
        public CustodiaDeChequeRetorno ObterPor(int retornoId)
        {
            var retornoPorId = _todasAsCustodiaDeChequeRetorno.ObterPor(retornoId);
            if (retornoPorId == null) return null;
            retornoPorId.Ocorrencias = ObterOcorrencias(retornoId);

            var motivosDasOcorrencias = _todasAsCustodiaDeChequeRetornoOcorrenciaMotivo.ObterPor(retornoPorId.Ocorrencias?.Select(s => s.Codigo).ToList());

            retornoPorId.Ocorrencias?.ForEach(o =>
            {
                o.Motivos = motivosDasOcorrencias.Where(m => m.OcorrenciaId == o.Codigo).ToList();
            });

            return retornoPorId;
        }

        /// <summary>
        /// Reloads the return with occurrences and reasons, then processes the identified,
        /// unprocessed occurrences and saves the header and occurrences. On any exception the
        /// header is saved with ErroProcessamento set and its status unchanged, because the error
        /// count passed is 1, and the exception is rethrown.
        /// </summary>
        public void ProcessarRetorno(CustodiaDeChequeRetorno retorno, Action<int, int, string> barraDeProgresso = null)
        {
            const int errosNoProcessameto = 1;
            try
            {
                retorno = ObterPor(retorno.Codigo);
                var contratoBancario = _servicoDeContratoBancario.ObterPor(retorno.ContratoId, true);
                var empresaLocal = contratoBancario.EmpresaLocal;
                retorno.ErroProcessamento = false;
                // Occurrences already processed are skipped, so a run that failed for some cheques
                // can be repeated and handles only those left.
                var ocorrenciasIdentificadasENaoCompensada = retorno.Ocorrencias
                    .Where(p => p.Identificado && !p.Processado).ToList();

                var quantidadeDeErrosAoProcessar = 0;

                quantidadeDeErrosAoProcessar = GerarOcorrenciaParaCheque(ocorrenciasIdentificadasENaoCompensada, contratoBancario, retorno);

                AtualizarRetornoComoProcessado(retorno, quantidadeDeErrosAoProcessar);
            }
            catch (Exception)
            {
                retorno.ErroProcessamento = true;
                AtualizarRetornoComoProcessado(retorno, errosNoProcessameto);
                throw;
            }
        }

        /// <summary>
        /// Loads the cheques once and posts the custody entry for cheques leaving remittance. It
        /// then handles each occurrence in its own transaction: deposit if compensated, cheque
        /// status update with a log, and marking it processed. A failing occurrence is not
        /// completed; its message, without newlines, goes to LogDoProcessamento, and the loop goes
        /// on. Compensated cheques whose transaction completed feed the compensation entry at the
        /// end.
        /// </summary>
        private int GerarOcorrenciaParaCheque(List<CustodiaDeChequeRetornoOcorrencia> ocorrenciasIdentificadasENaoCompensada, ContratoBancario contratoBancario, CustodiaDeChequeRetorno retorno)
        {
            var quantidadeDeErrosAoProcessar = 0;
            var chequesIdentificados = _servicoCustodiaCheque.ObterPor(ocorrenciasIdentificadasENaoCompensada.Select(c => c.ChequeId).ToList());

            // Must run before the loop, because it selects cheques whose loaded status is still
            // EmRemessa, and that status is what the loop's status updates change.
            GerarLancamentoParaCustodiaDeChequeCasoNecessario(chequesIdentificados, ocorrenciasIdentificadasENaoCompensada, contratoBancario, retorno);

            var chequesParaLcm = new List<CustodiaDeCheque>();
            // Occurrences are applied from the lowest numeric code to the highest, so "02" comes
            // before "10". OcorrenciaCodigo must convert with To<int>.
            foreach (var ocorrenciaRetorno in ocorrenciasIdentificadasENaoCompensada.OrderBy(c => c.OcorrenciaCodigo.To<int>()))
            {
                var chequeIdentificado = chequesIdentificados.FirstOrDefault(c => c.Codigo == ocorrenciaRetorno.ChequeId);
                // Occurrences whose cheque is not found are left unprocessed, without a log
                // message.
                if (chequeIdentificado == null) continue;
                // An occurrence whose status already equals the cheque's is skipped and stays
                // unprocessed, so later runs select it again.
                if (chequeIdentificado.Status == ocorrenciaRetorno.StatusEnum) continue;

                var motivos = ocorrenciaRetorno.Motivos.Select(c => $"{c.Motivo} - {c.Descricao.Trim()}");
                var motivoLog = ocorrenciaRetorno.Motivos.Any() ? $", motivos [{string.Join(",", motivos)}]" : string.Empty;

                // For example: "Processamento retorno [5], [06] - <occurrence name>, motivos [12 -
                // <description>]". The motivos part is omitted when the occurrence has no reasons.
                var mensagemLog = $"Processamento retorno [{ocorrenciaRetorno.RetornoId}], [{ocorrenciaRetorno.OcorrenciaCodigo}] - {ocorrenciaRetorno.OcorrenciaNome.Trim()}{motivoLog}".Trim();

                using (var transacao = _controleDeTransacao.Crie())
                {
                    try
                    {
                        GerarDepositoChequeCasoNecessario(chequeIdentificado, ocorrenciaRetorno, contratoBancario, retorno);

                        _servicoCustodiaCheque.AtualizarStatusCheques(new List<CustodiaDeCheque> { chequeIdentificado }
                            , ocorrenciaRetorno.StatusEnum, true, mensagemLog);

                        ocorrenciaRetorno.LogDoProcessamento = string.Empty;
                        ocorrenciaRetorno.Processado = true;
                        transacao.Complete();

                        // Collected only after Complete, so a cheque whose transaction failed
                        // never enters the compensation entry.
                        if (ocorrenciaRetorno.StatusEnum == CustodiaDeChequeStatusEnum.Compensado)
                        {
                            chequesParaLcm.Add(chequeIdentificado);
                        }
                    }
                    catch (Exception erro)
                    {
                        ocorrenciaRetorno.LogDoProcessamento = erro.Message.Replace("\n", "");
                        ocorrenciaRetorno.Processado = false;
                    }
                }
            }

            GeraLancamentoChequeCompensacaoCasoNecessario(chequesParaLcm, ocorrenciasIdentificadasENaoCompensada, contratoBancario, retorno);

            return quantidadeDeErrosAoProcessar;
        }

        /// <summary>
        /// Selects cheques still EmRemessa whose occurrence in this batch reports Recebido or
        /// Custodiado; these get a single custody entry. Cheques with other occurrence statuses, or
        /// already past remittance, are not included.
        /// </summary>
        private void GerarLancamentoParaCustodiaDeChequeCasoNecessario(List<CustodiaDeCheque> chequesIdentificados, List<CustodiaDeChequeRetornoOcorrencia> ocorrenciasRetorno, ContratoBancario contratoBancario, CustodiaDeChequeRetorno retorno)
        {
            var statusPermitidoGerarLcm = new List<CustodiaDeChequeStatusEnum> { CustodiaDeChequeStatusEnum.Recebido, CustodiaDeChequeStatusEnum.Custodiado };
            var ocorrenciaRetornoChequeIds = ocorrenciasRetorno.Where(o => statusPermitidoGerarLcm.Contains(o.StatusEnum)).Select(c => c.ChequeId).ToList();
            var chequesLcm = chequesIdentificados.Where(c => c.Status == CustodiaDeChequeStatusEnum.EmRemessa && ocorrenciaRetornoChequeIds.Contains(c.Codigo)).ToList();
            PrepararEGravarLancamentoContabilChequeCustodiado(chequesLcm, contratoBancario, retorno);
        }

        /// <summary>
        /// Builds one entry per call: a debit line per cheque on the contract's custody account,
        /// plus one credit line for the total on the first cheque's ContaContabil and filial. For
        /// example, cheques of 100 and 250 give debits of 100 and 250 and a credit of 350. The
        /// contract must pass the "CustodiaCheque" rule set, or ValidateAndThrow throws.
        /// </summary>
        private void PrepararEGravarLancamentoContabilChequeCustodiado(List<CustodiaDeCheque> chequesLcm, ContratoBancario contratoBancario, CustodiaDeChequeRetorno retorno)
        {
            if (!chequesLcm.Any()) return;
            _validatorContrato.ValidateAndThrow(contratoBancario, "CustodiaCheque");

            // Value throws if DataArquivoRetorno is null; AdicionarRetorno fills it from the
            // parsed file header.
            var dataDoMovimentoDosCheques = retorno.DataArquivoRetorno.Value;
            var primeiroCheque = chequesLcm.FirstOrDefault();

            var lancamento = new LancamentoContabil
            {
                DataVencimento = dataDoMovimentoDosCheques,
                DataLancamento = dataDoMovimentoDosCheques,
                DataReferencia = dataDoMovimentoDosCheques,
                Historico = $"Custódia de cheques retorno {retorno.Codigo}"
            };

            foreach (var cheque in chequesLcm)
            {
                var linhaDebito = new LancamentoContabilLinha
                {
                    ContaContabil = contratoBancario.ParametroCustodiaDeCheque.ContaContabilCustodia,
                    DataVencimento = dataDoMovimentoDosCheques,
                    DataLancamento = dataDoMovimentoDosCheques,
                    DataReferencia = dataDoMovimentoDosCheques,
                    Historico = $"Custódia de cheques retorno {retorno.Codigo}",
                    ValorDebito = cheque.ValorCheque,
                    FilialId = cheque.FilialId,
                    Referencia2 = cheque.NumeroCheque.ToString()
                };
                lancamento.Linhas.Add(linhaDebito);
            }

            // All cheques share this single credit line, booked to the first cheque's account and
            // filial.
            var linhaCredito = new LancamentoContabilLinha
            {
                DataVencimento = dataDoMovimentoDosCheques,
                DataLancamento = dataDoMovimentoDosCheques,
                DataReferencia = dataDoMovimentoDosCheques,
                Historico = $"Custódia de cheques retorno {retorno.Codigo}",
                ValorCredito = chequesLcm.Sum(c => c.ValorCheque),
                FilialId = primeiroCheque.FilialId,
                ContaContabil = primeiroCheque.ContaContabil
            };
            lancamento.Linhas.Add(linhaCredito);

            var lancamentoId = _todosOsLancamentoContabilDoSap.Incluir(lancamento);

            // A non-positive ID means no entry was created, so the cheques keep no entry reference
            // and no link row is written.
            if (lancamentoId > 0)
            {
                foreach (var cheque in chequesLcm)
                {
                    cheque.LancamentoCustodiaId = lancamentoId;
                    cheque.LancamentoCustodiaData = dataDoMovimentoDosCheques;
                    _servicoCustodiaCheque.AtualizarCamposRetornoCustodiaCheque(cheque);
                }
            }
            GrevaLancamentoRetornoCasoNecessario(lancamentoId, retorno, dataDoMovimentoDosCheques, chequesLcm.Sum(c => c.ValorCheque));
        }

        /// <summary>
        /// Stores one row linking the return to the accounting entry with its total and date, so
        /// ObterLancamentoContabil can list it later; it does nothing when the ID is zero or
        /// negative.
        /// </summary>
        private void GrevaLancamentoRetornoCasoNecessario(int lancamentoId, CustodiaDeChequeRetorno retorno, DateTime dataLancamento, decimal valorLancamento)
        {
            if (lancamentoId <= 0) return;
            _todasAsCustodiaDeChequeRetornoLancamento.Incluir(new List<CustodiaDeChequeRetornoLancamento>
            {
                new CustodiaDeChequeRetornoLancamento
                {
                    DataLancamento = dataLancamento,
                    LancamentoContabilId = lancamentoId,
                    TotalCredito = valorLancamento,
                    RetornoId = retorno.Codigo
                }
            });
        }

        /// <summary>
        /// Builds one compensation entry for cheques sharing one occurrence date. Each cheque gets
        /// a line with ValorDebito on its own ContaContabil, and one line carries the total as
        /// ValorCredito on the custody account. When IOF, interest and other fees summed over the
        /// occurrences are positive, two lines are added. For example, cheques of 300 and 200 with
        /// fees of 1.5 and 0.5 give 300, 200 and 2 in ValorDebito and 500 and 2 in ValorCredito.
        /// </summary>
        private void PrepararEGravarLancamentoContabilChequeCompensacao(List<CustodiaDeCheque> chequesParaLcm, List<CustodiaDeChequeRetornoOcorrencia> ocorrenciasRetornoLcm, ContratoBancario contratoBancario, CustodiaDeChequeRetorno retorno)
        {
            if (!chequesParaLcm.Any()) return;
            _validatorContrato.ValidateAndThrow(contratoBancario, "CustodiaCheque");
            var historico = $"Liquidação de cheques retorno {retorno.Codigo}";

            var primeiraOcorrencia = ocorrenciasRetornoLcm.FirstOrDefault();
            var primeiroCheque = chequesParaLcm.FirstOrDefault();
            // Every cheque in the entry takes the first occurrence's date; the caller passes
            // occurrences grouped by DataOcorrencia, so they all share it.
            var dataDoMovimentoDosCheques = primeiraOcorrencia.DataOcorrencia;

            var lancamento = new LancamentoContabil
            {
                DataVencimento = dataDoMovimentoDosCheques,
                DataLancamento = dataDoMovimentoDosCheques,
                DataReferencia = dataDoMovimentoDosCheques,
                Historico = historico
            };
            foreach (var cheque in chequesParaLcm)
            {
                var linhaCredito = new LancamentoContabilLinha
                {
                    ContaContabil = cheque.ContaContabil,
                    DataVencimento = dataDoMovimentoDosCheques,
                    DataLancamento = dataDoMovimentoDosCheques,
                    DataReferencia = dataDoMovimentoDosCheques,
                    Historico = historico,
                    ValorDebito = cheque.ValorCheque,
                    FilialId = cheque.FilialId,
                    Referencia2 = cheque.NumeroCheque.ToString()
                };
                lancamento.Linhas.Add(linhaCredito);
            }

            var linhaDebito = new LancamentoContabilLinha
            {
                DataVencimento = dataDoMovimentoDosCheques,
                DataLancamento = dataDoMovimentoDosCheques,
                DataReferencia = dataDoMovimentoDosCheques,
                Historico = historico,
                ValorCredito = chequesParaLcm.Sum(c => c.ValorCheque),
                FilialId = primeiroCheque.FilialId,
                ContaContabil = contratoBancario.ParametroCustodiaDeCheque.ContaContabilCustodia
            };
            lancamento.Linhas.Add(linhaDebito);

            // Fees come from the occurrences, not the cheques, so they are counted once per
            // occurrence in the group.
            var valoresAntesCompensar = ocorrenciasRetornoLcm.Sum(c => c.ValorIof + c.ValorJuros + c.ValorOutrasTaxas);

            if (valoresAntesCompensar > 0)
            {
                var linhaCreditoDespesaBanco = new LancamentoContabilLinha
                {
                    ContaContabil = contratoBancario.ParametroCustodiaDeCheque.ContaContabilDespesaBancaria,
                    DataVencimento = dataDoMovimentoDosCheques,
                    DataLancamento = dataDoMovimentoDosCheques,
                    DataReferencia = dataDoMovimentoDosCheques,
                    Historico = historico,
                    ValorDebito = valoresAntesCompensar,
                    FilialId = primeiroCheque.FilialId,
                };
                lancamento.Linhas.Add(linhaCreditoDespesaBanco);

                var linhaDebitoCustodiaDeCheque = new LancamentoContabilLinha
                {
                    DataVencimento = dataDoMovimentoDosCheques,
                    DataLancamento = dataDoMovimentoDosCheques,
                    DataReferencia = dataDoMovimentoDosCheques,
                    Historico = historico,
                    ValorCredito = valoresAntesCompensar,
                    FilialId = primeiroCheque.FilialId,
                    ContaContabil = contratoBancario.ContaContabil
                };
                lancamento.Linhas.Add(linhaDebitoCustodiaDeCheque);
            }

            var lancamentoId = _todosOsLancamentoContabilDoSap.Incluir(lancamento);
            // Cheques get the entry ID, and the link row is written, only when an entry was
            // created.
            if (lancamentoId > 0)
            {
                foreach (var cheque in chequesParaLcm)
                {
                    cheque.LancamentoCompensacaoId = lancamentoId;
                    _servicoCustodiaCheque.AtualizarCamposRetornoCustodiaCheque(cheque);
                }
                GrevaLancamentoRetornoCasoNecessario(lancamentoId, retorno, dataDoMovimentoDosCheques, chequesParaLcm.Sum(c => c.ValorCheque));
            }
        }

        /// <summary>
        /// Acts only on Compensado occurrences that have a real date, since DateTime.MinValue means
        /// none. It reloads the cheque by code, deposits it, and saves the occurrence and the
        /// cheque inside a transaction of its own, opened within the caller's per-occurrence
        /// transaction. The reload replaces only the local reference; the caller's cheque object is
        /// not the one that receives DepositoId.
        /// </summary>
        private void GerarDepositoChequeCasoNecessario(CustodiaDeCheque chequeIdentificado, CustodiaDeChequeRetornoOcorrencia ocorrenciaRetorno, ContratoBancario contratoBancario, CustodiaDeChequeRetorno retorno)
        {
            if (ocorrenciaRetorno.StatusEnum != CustodiaDeChequeStatusEnum.Compensado || ocorrenciaRetorno.DataOcorrencia == DateTime.MinValue) return;
            chequeIdentificado = _servicoCustodiaCheque.ObterPor(chequeIdentificado.Codigo);
            using (var transacao = _controleDeTransacao.Crie())
            {
                DepositarCheque(chequeIdentificado, ocorrenciaRetorno, contratoBancario);
                AtualizarOcorrencias(new List<CustodiaDeChequeRetornoOcorrencia> { ocorrenciaRetorno });
                _servicoCustodiaCheque.AtualizarCamposRetornoCustodiaCheque(chequeIdentificado);
                transacao.Complete();
            }
        }

        /// <summary>
        /// Reloads the collected cheques and keeps those whose stored status is now Compensado. It
        /// takes this batch's compensated occurrences for the collected cheques and groups them by
        /// DataOcorrencia, posting one compensation entry per date. For example, three cheques
        /// compensated on two different dates give two entries.
        /// </summary>
        private void GeraLancamentoChequeCompensacaoCasoNecessario(List<CustodiaDeCheque> chequesIdentificados, List<CustodiaDeChequeRetornoOcorrencia> ocorrenciasRetornoLcm, ContratoBancario contratoBancario, CustodiaDeChequeRetorno retorno)
        {
            var statusPermitidoParaDeposito = new List<CustodiaDeChequeStatusEnum> { CustodiaDeChequeStatusEnum.Compensado };
            var chequesLcmIds = chequesIdentificados.Select(c => c.Codigo).ToList();
            var chequesLcm = _servicoCustodiaCheque.ObterPor(chequesLcmIds);
            var chequesIdentificadosETemStatusProcessado = chequesLcm.Where(c => statusPermitidoParaDeposito.Contains(c.Status)).ToList();

            if (!chequesIdentificadosETemStatusProcessado.Any()) return;

            var ocorrenciasCompensadas = ocorrenciasRetornoLcm.Where(o => o.StatusEnum == CustodiaDeChequeStatusEnum.Compensado && chequesLcmIds.Contains(o.ChequeId)).ToList();

            foreach (var ocorrenciaGroup in ocorrenciasCompensadas.ToList().GroupBy(c => c.DataOcorrencia))
            {
                var chequeIds = ocorrenciaGroup.ToList().Select(c => c.ChequeId).ToList();
                var chequesDaOcorrencia = chequesIdentificadosETemStatusProcessado.Where(c => chequeIds.Contains(c.Codigo)).ToList();

                PrepararEGravarLancamentoContabilChequeCompensacao(chequesDaOcorrencia, ocorrenciaGroup.ToList(), contratoBancario, retorno);
            }
        }

        /// <summary>
        /// Builds one deposit record from the cheque and the contract's bank account, dated with
        /// DataCredito or, when that is null, DataOcorrencia. After Depositar, the record is found
        /// again by cheque number and its DepositoId is read. That ID is copied to the cheque and
        /// to the occurrence, and the occurrence's DepositoId is what CancelarValidacao checks.
        /// </summary>
        private void DepositarCheque(CustodiaDeCheque chequeIdentificado, CustodiaDeChequeRetornoOcorrencia ocorrenciaRetorno, ContratoBancario contratoBancario)
        {
            var depositoChequeParaSalvar = new List<DepositoChequeSap>
            {
                new DepositoChequeSap
                {
                    Codigo = chequeIdentificado.CodigoCheque,
                    NumeroCheque = chequeIdentificado.NumeroCheque,
                    ContaContabil = chequeIdentificado.ContaContabil,
                    FilialId = chequeIdentificado.FilialId,
                    ValorCheque = chequeIdentificado.ValorCheque,
                    Agencia = chequeIdentificado.Agencia,
                    CodigoParceiro = chequeIdentificado.CodigoParceiro,
                    Conta = chequeIdentificado.Conta,
                    DataDeposito = ocorrenciaRetorno.DataCredito ?? ocorrenciaRetorno.DataOcorrencia,
                    ContaContabilBanco = contratoBancario.ContaContabil,
                    Observacao = $"Depósito do cheque [{chequeIdentificado.NumeroCheque}]"
                }
            };
            var depositoChequeSap = depositoChequeParaSalvar.ToList();
            _todosOsDepositoChequeSap.Depositar(depositoChequeSap);

            var depositoId = depositoChequeSap.FirstOrDefault(c => c.NumeroCheque == chequeIdentificado.NumeroCheque).DepositoId;

            chequeIdentificado.DepositoId = depositoId;
            chequeIdentificado.DataDeposito = ocorrenciaRetorno.DataCredito ?? ocorrenciaRetorno.DataOcorrencia;
            _servicoCustodiaCheque.AtualizarCamposRetornoCustodiaCheque(chequeIdentificado);

            ocorrenciaRetorno.DepositoId = depositoId;
        }

        /// <summary>
        /// A positive error count sets the error flag and leaves the status unchanged. Zero clears
        /// the flag and sets Processado. Either way, the header and all loaded occurrences are
        /// saved, including each occurrence's Processado flag and log, without a transaction opened
        /// here.
        /// </summary>
        private void AtualizarRetornoComoProcessado(CustodiaDeChequeRetorno retorno, int errosNoProcessameto)
        {
            if (errosNoProcessameto > 0)
            {
                retorno.ErroProcessamento = true;
                Atualizar(retorno);
                AtualizarOcorrencias(retorno.Ocorrencias);
                return;
            }

            retorno.ErroProcessamento = false;
            retorno.StatusEnum = CustodiaDeChequeRetornoStatusEnum.Processado;
            Atualizar(retorno);
            AtualizarOcorrencias(retorno.Ocorrencias);
        }

        /// <summary>
        /// Allowed only while the status of the object passed in is EmAberto; the status is not
        /// reloaded first. Deletes reasons, then occurrences, then the header, so child rows go
        /// before the rows they point to, all in one transaction.
        /// </summary>
        public void Remover(CustodiaDeChequeRetorno retorno)
        {
            if (retorno.StatusEnum != CustodiaDeChequeRetornoStatusEnum.EmAberto)
                throw new Exception("Erro: Remoção não permitida para retorno com Status [" + retorno.StatusEnum.GetDescription() + "]");

            using (var transacao = _controleDeTransacao.Crie())
            {
                // The occurrences are read before their deletion, because their codes are the keys
                // for removing the reasons.
                _todasAsCustodiaDeChequeRetornoOcorrenciaMotivo.Remover(ObterOcorrencias(retorno.Codigo).Select(c => c.Codigo).ToList());
                // The occurrence repository receives the return's code, not occurrence codes.
                _todasAsCustodiaDeChequeRetornoOcorrencia.Remover(new List<int> { retorno.Codigo });
                _todasAsCustodiaDeChequeRetorno.Remover(retorno);
                transacao.Complete();
            }
        }

        /// <summary>
        /// Reloads the return and loads the candidate cheques once. It matches each occurrence to a
        /// cheque and copies the cheque's data onto it, then sets the return to Validado and saves
        /// the occurrences and header in one transaction. Exceptions are not rethrown. Instead, the
        /// object from Copy, taken before any occurrence changed, gets the error flag and is saved
        /// with status EmAberto.
        /// </summary>
        public void ValidarRetorno(CustodiaDeChequeRetorno retorno, Action<int, int, string> barraDeProgresso = null)
        {
            var retornoCopia = new CustodiaDeChequeRetorno();
            try
            {
                retorno = ObterPor(retorno.Codigo);
                retorno.ErroProcessamento = false;
                // The copy is taken after the error flag is cleared and before occurrences change,
                // so it is what the failure path at the end saves.
                retornoCopia = retorno.Copy();
                var contratoBancario = _servicoDeContratoBancario.ObterPor(retorno.ContratoId, true);
                var banco = _todosOsBancos.ObterPor(contratoBancario.BancoId, contratoBancario.EmpresaLocal?.BancoDeDados);

                var processado = 0;
                var msgNoStatus = $"Iniciando procedimento de validação de ocorrências!";
                barraDeProgresso?.Invoke(processado, retorno.Ocorrencias.Count, msgNoStatus);

                var chequesDoRetorno = ObterChequesDoRetorno(retorno, contratoBancario);

                var totalAValidar = retorno.Ocorrencias.Count;
                var totalAValidarPorTransacao = Environment.Is64BitProcess ? 500 : 100;
                foreach (var ocorrencia in retorno.Ocorrencias)
                {
                    if (totalAValidar > totalAValidarPorTransacao)
                    {
                        if (processado % totalAValidarPorTransacao == 0)
                        {
                            msgNoStatus = $"Validando ocorrencias {processado} de {totalAValidar}";
                            barraDeProgresso?.Invoke(processado, totalAValidar, msgNoStatus);
                        }
                    }
                    else
                    {
                        msgNoStatus = $"Validando a ocorrência do para o cheque [{ocorrencia.ChequeId}]";
                        barraDeProgresso?.Invoke(processado, retorno.Ocorrencias.Count, msgNoStatus);
                    }


                    // An ID match takes priority. The fallback needs the number and the value to
                    // match; for example, an occurrence for cheque number 1234 of 150.00 matches a
                    // cheque with both. If several cheques match, the first one wins.
                    var chequeIdentificado = chequesDoRetorno.FirstOrDefault(c => c.Codigo == ocorrencia.ChequeId)
                                             ?? chequesDoRetorno.FirstOrDefault(c => c.NumeroCheque == ocorrencia.NumeroDoCheque && c.ValorCheque == ocorrencia.ValorCheque);

                    if (chequeIdentificado == null)
                    {
                        // An unmatched occurrence stays unidentified, and ProcessarRetorno ignores
                        // it.
                        ocorrencia.Identificado = false;
                        ocorrencia.LogDoProcessamento = $"Cheque [{ocorrencia.ChequeId}] não identificado!";
                    }
                    else
                    {
                        ocorrencia.Identificado = true;
                        ocorrencia.LogDoProcessamento = string.Empty;
                        // The ID and number are overwritten with the matched cheque's, so an
                        // occurrence matched by number and value carries the real cheque ID into
                        // processing.
                        ocorrencia.ChequeId = chequeIdentificado.Codigo;
                        ocorrencia.NumeroDoCheque = chequeIdentificado.NumeroCheque;
                        ocorrencia.CodigoCheque = chequeIdentificado.CodigoCheque;
                        ocorrencia.ParceiroCodigo = chequeIdentificado.CodigoParceiro;
                        ocorrencia.ParceiroNome = chequeIdentificado.NomeParceiro;
                        ocorrencia.ValorCheque = chequeIdentificado.ValorCheque;
                        ocorrencia.DataCheque = chequeIdentificado.DataCheque;
                        // Pre-dated cheques get their credit date from ObterDataCreditoPreDatado;
                        // other cheques are credited on the occurrence date. DepositarCheque later
                        // uses this date.
                        ocorrencia.DataCredito = chequeIdentificado.EhPreDatado ? ObterDataCreditoPreDatado(ocorrencia.DataOcorrencia) : ocorrencia.DataOcorrencia;
                        ocorrencia.EhPreDatado = chequeIdentificado.EhPreDatado;
                    }
                }

                retorno.StatusEnum = CustodiaDeChequeRetornoStatusEnum.Validado;
                retorno.ErroProcessamento = false;
                msgNoStatus = $"Finalizando a atualização do retorno bancário!";
                barraDeProgresso?.Invoke(processado, retorno.Ocorrencias.Count, msgNoStatus);

                using (var transacao = _controleDeTransacao.Crie())
                {
                    AtualizarOcorrencias(retorno.Ocorrencias);
                    Atualizar(retorno);
                    transacao.Complete();
                }
            }
            catch (Exception)
            {
                retornoCopia.ErroProcessamento = true;
            }

            // True only when the catch ran, because the success path leaves the copy's flag as
            // cleared before copying.
            if (retornoCopia.ErroProcessamento)
            {
                using (var transacao = _controleDeTransacao.Crie())
                {
                    retornoCopia.StatusEnum = CustodiaDeChequeRetornoStatusEnum.EmAberto;
                    Atualizar(retornoCopia);
                    transacao.Complete();
                }
            }
        }

        /// <summary>
        /// On a business day, the search for the next business date starts the day after the
        /// occurrence. Otherwise, one day is added to the next business date from the occurrence.
        /// If ObterProximoVencimentoDiaUtil returns the given date when it is a business day and
        /// the next one otherwise: a Friday occurrence credits Monday, and a Saturday occurrence
        /// credits Tuesday.
        /// </summary>
        private DateTime ObterDataCreditoPreDatado(DateTime dataOcorrencia)
        {
            return _servicoVencimentoDiaUtil.EhDiaUtil(dataOcorrencia)
                ? _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(dataOcorrencia.AddDays(1))
                : _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(dataOcorrencia).AddDays(1);
        }

        /// <summary>
        /// Loads every cheque of the contract whose status is in the list built by the constructor,
        /// then keeps those whose ID or number appears among the return's occurrences. A cheque can
        /// match any occurrence's number, not only its own occurrence's. The final pairing is made
        /// in ValidarRetorno.
        /// </summary>
        private List<CustodiaDeCheque> ObterChequesDoRetorno(CustodiaDeChequeRetorno retorno, ContratoBancario contratoBancario)
        {
            var filtro = new FiltroCustodiaDeCheque
            {
                ContratoId = contratoBancario.Codigo,
                StatusIds = _statusNaoCenceladoECompesado
            };

            var chequesBanco = _servicoCustodiaCheque.ObterPor(filtro);
            var chequeIds = retorno.Ocorrencias.Select(c => c.ChequeId);
            var chequeNumeros = retorno.Ocorrencias.Select(c => c.NumeroDoCheque);

            return chequesBanco.Where(c => chequeIds.Contains(c.Codigo) || chequeNumeros.Contains(c.NumeroCheque)).ToList();
        }

        /// <summary>
        /// Returns the link rows written by GrevaLancamentoRetornoCasoNecessario for custody and
        /// compensation entries of this return.
        /// </summary>
        public List<CustodiaDeChequeRetornoLancamento> ObterLancamentoContabil(int retornoId)
        {
            return _todasAsCustodiaDeChequeRetornoLancamento.ObterPor(retornoId);
        }
    }
}
