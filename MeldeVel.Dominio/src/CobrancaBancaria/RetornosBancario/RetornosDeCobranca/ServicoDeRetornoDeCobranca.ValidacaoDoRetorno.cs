/*
 * Validates imported bank collection returns and manages their state, alongside helpers that turn
 * parsed file occurrences into return occurrences. ValidarRetorno reloads the return and loads the
 * contract, bank settings, boletos with their parcelas, and partners. It then matches each
 * occurrence to a boleto, applies the bank's configured status, records divergences, sums the bank
 * debit, and saves everything in one transaction. Remover and CancelarValidacao act only on
 * returns in states that allow it and also use a transaction. The helpers cover dates, credit
 * values, fields for the cipher-flagged bank, duplicate-file checks and credit apportionment
 * (rateio) between branches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Excecoes;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
    public partial class ServicoDeRetornoDeCobranca : IServicoDeRetornoDeCobranca
    {
        /// <summary>
        /// Moves the occurrence date forward to the next business day, but only for Banco do Brasil
        /// contracts (as decided by EhBancoDoBrasil) that have RegistrarCyroNorApi set; other
        /// contracts keep the date from the file.
        /// </summary>
        private void AtualizarDataOcorrenciaParaOProximoDiaUtilSeNecessario(
            RetornoCobrancaOcorrencia ocorrenciaCobranca, ContratoBancario contratoBancario)
        {
            if (!_servicoDeContratoBancario.EhBancoDoBrasil(contratoBancario.BancoNumero) ||
                contratoBancario.RegistrarCyroNorApi == false) return;

            ocorrenciaCobranca.DataOcorrencia =
                _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(ocorrenciaCobranca.DataOcorrencia);
        }

        /// <summary>
        /// Copies each credit rateio parsed from the file onto the new return occurrence; existing
        /// entries in RateiosCredito are kept and the copies are appended after them.
        /// </summary>
        private void PrencherRateiosCredito(OcorrenciaCobranca ocorrencia, RetornoCobrancaOcorrencia novaOcorrencia)
        {
            ocorrencia.OcorrenciasRateioCredito.ForEach(r =>
            {
                var novoRateio = new RetornoCobrancaOcorrenciaRateioCredito
                                     {
                                         NossoNumero = r.NossoNumero,
                                         NumeroControle = r.NumeroControle,
                                         Banco = r.Banco,
                                         Agencia = r.Agencia,
                                         Conta = r.Conta,
                                         ValorCredito = r.ValorCredito,
                                         ValorEncargo = r.ValorEncargo
                                     };
                novaOcorrencia.RateiosCredito.Add(novoRateio);
            });
        }

        /// <summary>
        /// Both branches return a value or throw, so a null result never comes from this method
        /// even though the return type is nullable.
        /// </summary>
        private DateTime? ObterDataDeCredito(OcorrenciaCobranca occr)
        {
            try
            {
                var cultura = new CultureInfo("pt-BR");
                // TryParse uses the pt-BR culture only to decide whether DataCredito is usable;
                // the value is then parsed strictly as dd/MM/yyyy, falling back to the occurrence
                // date. A credit date that passes the check but is in another layout still throws
                // and is wrapped with the Nosso Número.
                return DateTime.TryParse(occr.DataCredito, cultura, DateTimeStyles.None, out var dateTime)
                           ? DateTime.ParseExact(occr.DataCredito, "dd/MM/yyyy", cultura)
                           : DateTime.ParseExact(occr.DataOcorrencia, "dd/MM/yyyy", cultura);
            }
            catch (Exception e)
            {
                // The original parse exception is kept as the inner exception so the failing text
                // can still be traced.
                throw new Exception($"Houve um erro ao tentar obter a data da ocorrência [Nosso Número : {occr.NossoNumero}] [{e.Message}] ", e);
            }
        }

        /// <summary>
        /// Only acts when bancoSifra is true and the data item's Nome matches one of two field
        /// labels; for any other item the occurrence is left unchanged.
        /// </summary>
        private void DefinirRetornoDoBancoCifra(Boolean bancoSifra, DadoOcorrencia item, RetornoCobrancaOcorrencia newoccur)
        {
            var nossoNumeroSifra = bancoSifra && item.Nome == "Identificação do Título no Banco";

            if (nossoNumeroSifra)
            {
                // Drops the first three characters of the bank's title identification and applies
                // MaxLength(12); a value shorter than three characters makes Substring throw.
                newoccur.NossoNumero = item.ValorTexto.Substring(3).MaxLength(12);
            }

            // Occurrence code "02" in the occurrence-identification field marks the boleto as
            // paid.
            var boletoLiquidado = bancoSifra && item.Nome == "Identificação de Ocorrência" && item.ValorTexto == "02";

            if (boletoLiquidado)
            {
                newoccur.Pago = true;
            }
        }

        /// <summary>
        /// For Santander, when the file's credit exceeds the paid amount and the occurrence carries
        /// a discount, the paid amount is used as the credit. Example: ValorCredito 100, ValorPago
        /// 95, Desconto 5 gives 95. With Desconto 0, or with any other bank, the file's
        /// ValorCredito is kept.
        /// </summary>
        private void AtualizarValorDoCredito(OcorrenciaCobranca occr, RetornoCobrancaOcorrencia newoccur)
        {
            // An empty bank code on the parsed occurrence falls back to the new occurrence's bank;
            // a null result becomes "" before the Santander check.
            var bancoDaOcorrencia = string.IsNullOrEmpty(occr.Banco) ? newoccur.Banco : occr.Banco;

            if (_servicoDeContratoBancario.EhSantander(bancoDaOcorrencia ?? ""))
            {
                newoccur.ValorCredito = occr.ValorCredito > occr.ValorPago && newoccur.Desconto > Decimal.Zero
                                      ? occr.ValorPago
                                      : occr.ValorCredito;
            }
            else
            {
                newoccur.ValorCredito = occr.ValorCredito;
            }
        }

        /// <summary>
        /// Rejects a file whose name and creation date (time part removed) match an already
        /// imported return, throwing NomeDoArquivoDeRetornoJaExiste.
        /// </summary>
        private void ValidarArquivoParaImportacao(String nomeDoArquivo, FileInfo infoArquivo, ContratoBancario contratoBancario)
        {
            var dataArquivo = infoArquivo.CreationTime.Date;
            var retornosDaMesmaPasta = _todosOsRetornoCobranca.ObterPor(nomeDoArquivo, dataArquivo);

            // With NaoValidarArquivoImportadoOutroContrato set, only an earlier import under this
            // same contract blocks the file. The same file may then be imported once per contract.
            // Otherwise any earlier return with that name and date blocks it.
            if (contratoBancario.NaoValidarArquivoImportadoOutroContrato)
            {
                var retornoExistente = retornosDaMesmaPasta
                    .FirstOrDefault(x => x.ContratoId == contratoBancario.Codigo);

                if (retornoExistente != null)
                    throw new NomeDoArquivoDeRetornoJaExiste(
                        string.Format("Arquivo {0} já cadastrado para o retorno {1}", dataArquivo, retornoExistente.Codigo));
            }
            else
            {
                var retornoExistente = retornosDaMesmaPasta.FirstOrDefault();

                if (retornoExistente != null)
                    throw new NomeDoArquivoDeRetornoJaExiste(
                        string.Format("Arquivo {0} já cadastrado para o retorno {1}", dataArquivo, retornoExistente.Codigo));
            }
        }

        /// <summary>
        /// Deletes a return together with its occurrences and their credit rateios; only returns
        /// still EmAberto may be removed.
        /// </summary>
        public void Remover(RetornoCobranca retornoCobranca)
        {
            if (retornoCobranca.StatusEnum != RetornoCobrancaStatusEnum.EmAberto)
                throw new Exception("Erro: Remoção não permitida para retorno com Status [" + retornoCobranca.StatusEnum.GetDescription() + "]");

            // Occurrences are loaded before the transaction because they are deleted first, and
            // their codes are still needed afterwards to delete the rateios.
            var ocorrencias = _todosOsRetornoCobrancaOcorrencia.ObterPor(retornoCobranca.Codigo);

            using (var transaction = _controleDeTransacao.Crie())
            {
                _todosOsRetornoCobrancaOcorrencia.Remover(new List<Int32> {retornoCobranca.Codigo});
                _todosOsRetornoCobranca.Remover(retornoCobranca);
                _todosOsRetornoCobrancaOcorrenciaRateioCredito.Remover(ocorrencias.Select(x => x.Codigo).ToList());
                transaction.Complete();
            }
        }

        /// <summary>
        /// Reverts a validated return to EmAberto by clearing the divergence data set during
        /// validation. It is refused once any occurrence is linked to a receivable.
        /// </summary>
        public void CancelarValidacao(RetornoCobranca retornoCobranca)
        {
            var conteudo = ObterOcorrencias(retornoCobranca.Codigo, false);
            // An occurrence with CodigoContaReceber above zero has already had a parcela settled,
            // so undoing validation would leave that settlement without its source.
            var ocorcorrenciasComParcelasBaixadas = conteudo.Where(o => o.CodigoContaReceber > 0).ToList().Count;

            if (ocorcorrenciasComParcelasBaixadas != Zero)
            {
                throw new Exception("Cancelamento não permitido para retorno bancário com processamento em andamento..!\nDetalhes:\nExistem boletos com baixas já processadas por esse retorno!\nExistem ocorrencias pedentes de processamento nesse retorno!\nClique na opção processar para terminar o processamento desse retorno!");
            }

            // Clears the three fields ValidarRetorno sets per occurrence, so the next validation
            // starts without earlier divergences.
            conteudo.ForEach(o =>
                {
                    o.Divergencia = null;
                    o.ParcelasAgrupadas = false;
                    o.ValorBoletoDivergenteRetorno = false;
                });

            retornoCobranca.StatusEnum = RetornoCobrancaStatusEnum.EmAberto;

            using (var transaction = _controleDeTransacao.Crie())
            {
                Atualizar(retornoCobranca);
                AtualizarOcorrencias(conteudo);
                transaction.Complete();
            }
        }

        /// <summary>
        /// Validates every occurrence of a return against its boleto and the bank's return
        /// configuration, then marks the return Validado. barraDeProgresso receives (current,
        /// total, message) and may be null. On failure the pre-loop clone is saved when called by
        /// the service, and the exception is rethrown.
        /// </summary>
        public void ValidarRetorno(
            RetornoCobranca retornoCobranca,
            DateTime? dataDeCredito, 
            Boolean chamadoPeloServico = false, 
            Action<Int32, Int32, String> barraDeProgresso = null)
        {
            // Stored on the instance so other members of this partial class can read how the
            // current validation was started.
            ChamadoPeloServico = chamadoPeloServico;
            // Initialised here so the catch block always has a non-null object, even when the
            // failure happens before the reloaded return is copied.
            var retornoClone = new RetornoCobranca();

            try
            {
                // The return is reloaded by Codigo, so the caller's instance is only used for its
                // key.
                retornoCobranca = ObterPor(retornoCobranca.Codigo);
                retornoCobranca.ErroProcessamento = false;
                // The copy taken here, before any occurrence is changed, is the object saved on
                // the error paths.
                retornoClone = retornoCobranca.Copy();

                var contratoBancario = _servicoDeContratoBancario.ObterPor(retornoCobranca.ContratoId);

                var configuracoesDeRetornoDoBanco = _servicoDeRetornoBancoConfiguracao.ObterPor(contratoBancario.BancoId);
                var configuracaoDoBanco = _todosOsBancos.ObterPor(contratoBancario.BancoId, contratoBancario.EmpresaLocal?.BancoDeDados);
                var configuracaoGeral = _servicoDeConfiguracoesGerais.Obter();

                // Accumulates ObterValorPago for cartório and payment occurrences; it becomes
                // DebitoDoBanco once the loop ends.
                var valorDoCredito = 0.00M;
                var i = 0;

                var mensagen = $"Iniciando procedimento de validação de ocorrências!";
                barraDeProgresso?.Invoke(i, retornoCobranca.Ocorrencias.Count, mensagen);

                var boletosDoRetorno = ObterBoletosDoRetorno(retornoCobranca, contratoBancario, barraDeProgresso);
                var parcelasDosBoletos = ObterParcelasDosBoletos(boletosDoRetorno, barraDeProgresso);

                mensagen = $"Aguarde...Vinculando as pacelas nos boletos!";
                barraDeProgresso?.Invoke(parcelasDosBoletos.Count, parcelasDosBoletos.Count, mensagen);
                // Parcelas are attached to the boletos before the loop, so the per-occurrence
                // checks below can use them.
                PreencherParcelasDosBoletos(boletosDoRetorno, parcelasDosBoletos);

                var rateiosDaOcorrenciaTemporario = new List<RetornoCobrancaOcorrenciaRateioCredito>();
                var empresaLocalTemporaria = new List<EmpresaLocal>();

                // Branch companies and stored rateios are loaded only when the contract apportions
                // credit between branches; otherwise both lists stay empty and nothing is updated
                // for them later.
                if (contratoBancario.UtilizarRateioCreditoEntreFilial)
                {
                    empresaLocalTemporaria = _servicoDeEmpresaLocal.ObterPor(contratoBancario.EmpresaLocal?.BancoDeDados);
                    rateiosDaOcorrenciaTemporario = ObterOcorrenciaRateioCredito(retornoCobranca.Ocorrencias);
                }

                // Distinct partner codes of the matched boletos let all partners be fetched in a
                // single query instead of one per occurrence.
                var codigosParceiros = boletosDoRetorno
                    .GroupBy(b => b.ParceiroCodigo)
                    .Select(c => c.Key)
                    .ToList();

                var parceirosDoBoleto = _todosOsParceiros.ObterTodosPor(codigosParceiros);

                var totalOcorrencias = retornoCobranca.Ocorrencias.Count;
                // Throttles progress messages for large returns. With 1200 occurrences in a 64-bit
                // process, progress is reported at i = 0, 500 and 1000. With 80 occurrences, every
                // occurrence reports its own Nosso Número.
                var limite = Environment.Is64BitProcess ? 500 : 100;

                foreach (var ocorrencia in retornoCobranca.Ocorrencias)
                {
                    if (totalOcorrencias > limite)
                    {
                        if (i % limite == 0)
                        {
                            mensagen = $"Validando ocorrencias {i} de {totalOcorrencias}";
                            barraDeProgresso?.Invoke(i, totalOcorrencias, mensagen);
                        }
                    }
                    else
                    {
                        mensagen = $"Validando a ocorrência do Nosso Número[{ocorrencia.NossoNumero}]";
                        barraDeProgresso?.Invoke(i, retornoCobranca.Ocorrencias.Count, mensagen);
                    }

                    var boleto = ObterBoletoPelaOcorrencia(boletosDoRetorno, contratoBancario, ocorrencia);
                    // Divergence text is reset for every occurrence so text from an earlier
                    // validation does not survive; the checks below write new text.
                    ocorrencia.Divergencia = "";
                    i++;

                    // An occurrence with no matching boleto is marked unidentified with status
                    // Outros and skips all further checks.
                    if (boleto == null)
                    {
                        ocorrencia.Identificado = false;
                        ocorrencia.Situacao = 0;
                        ocorrencia.StatusEnum = StatusDeBoletoEnum.Outros;
                        continue;
                    }

                    ocorrencia.Identificado = true;
                    ocorrencia.BoletoId = boleto.Codigo;
                    ocorrencia.ParcelasAgrupadas = boleto.ParcelasAgrupadas;
                    ocorrencia.DocumentoId = boleto.DocumentoId;
                    ocorrencia.TipoDeDocumento = boleto.TipoDeDocumento;
                    ocorrencia.Documento = boleto.SerialDaNf;
                    ocorrencia.EmpresaId = boleto.EmpresaId;
                    ocorrencia.ParcelaId = boleto.ParcelaId;
                    ocorrencia.ParceiroCodigo = boleto.ParceiroCodigo;
                    ocorrencia.ParceiroNome = boleto.ParceiroNome ?? " ";
                    ocorrencia.Uf = boleto.Uf;
                    ocorrencia.ValorBoletoDivergenteRetorno = false;
                    ocorrencia.VencimentoBoleto = boleto.DataVencimento;
                    // When the boleto has no parcela value, the document value is used instead.
                    ocorrencia.ValorDaParcela = boleto.ValorDaParcela == 0 ? boleto.ValorDocumento : boleto.ValorDaParcela;
                    ocorrencia.DataDoDocumento = boleto.DataDocumento;
                    ocorrencia.SerialNf = boleto.SerialDaNf;

                    // A document dated after the occurrence date is flagged; later checks in this
                    // loop may overwrite this text.
                    if (ocorrencia.DataDoDocumento > ocorrencia.DataOcorrencia)
                    {
                        ocorrencia.StatusEnum = StatusDeBoletoEnum.Divergente;
                        ocorrencia.Divergencia = $"Data de documento posterior à data de lançamento";
                        ocorrencia.LogDoProcessamento = ocorrencia.Divergencia;
                    }

                    switch (boleto.StatusEnum)
                    {
                        case StatusDeBoletoEnum.BaixadoOuCanceladoManu:
                            ocorrencia.Divergencia = $"Boleto com status Cancelado não pode ser processado";
                            ocorrencia.StatusEnum = StatusDeBoletoEnum.Divergente;
                            break;
                        case StatusDeBoletoEnum.Liquidado:
                            ocorrencia.Divergencia = $"Boleto com status Liquidado não pode ser processado";
                            ocorrencia.StatusEnum = StatusDeBoletoEnum.Divergente;
                            break;
                    }

                    // Partner checks run before the configured status is applied at the assignment
                    // of Situacao and StatusEnum below.
                    ValidacaoParaParceiroInativo(parceirosDoBoleto, ocorrencia);

                    // Takes the boleto's modality only when the file left it undefined; the bank
                    // configuration then replaces it.
                    if (ocorrencia.ModalidadeEnum == ModalidadeDeBoletoEnum.Indefinido)
                        ocorrencia.ModalidadeEnum = boleto.ModalidadeEnum;

                    var configuracaoDoRetornoDoBanco = ObterConfiguracaoDeBancoOcorrencia(configuracaoGeral,ocorrencia, configuracoesDeRetornoDoBanco, contratoBancario);

                    VerificaSeAhOcorrenciaFoiEncontrada(configuracaoDoRetornoDoBanco, ocorrencia, configuracaoDoBanco);

                    ocorrencia.ModalidadeEnum = configuracaoDoRetornoDoBanco.ModalidadeEnum;
                    ocorrencia.OcorrenciaNome = configuracaoDoRetornoDoBanco.OcorrenciaNome;

                    if (configuracaoDoRetornoDoBanco.BoletoStatusEnum == StatusDeBoletoEnum.DuplicataLancada |
                        configuracaoDoRetornoDoBanco.BoletoStatusEnum == StatusDeBoletoEnum.DuplicataRemovida &&
                        ocorrencia.ModalidadeEnum != ModalidadeDeBoletoEnum.Desconto)

                        throw new Exception(
                            "Os status relacionados a desconto de duplicata, somente podem ser aplicados a modalidade de desconto. Nosso Número [{0}]"
                                .Fmt(ocorrencia.NossoNumero));

                    ocorrencia.Situacao = configuracaoDoRetornoDoBanco.Situacao;
                    // From here the status comes from the bank configuration, replacing any
                    // Divergente set above; the Divergencia text written above is kept.
                    ocorrencia.StatusEnum = configuracaoDoRetornoDoBanco.BoletoStatusEnum;

                    // Cartório occurrences record their cartório settlement and always add to the
                    // bank debit, whatever the boleto's current status.
                    if (ocorrencia.StatusEnum == StatusDeBoletoEnum.Cartorio)
                    {
                        ocorrencia.BaixaEmCartorio = ObterBaixaEmCartorio(ocorrencia, boleto, contratoBancario);
                        valorDoCredito += ObterValorPago(ocorrencia, boleto, contratoBancario);
                    }

                    // When the contract refuses settlements without payment, a Liquidado
                    // occurrence not flagged as paid is turned into a divergence and carries the
                    // contract setting with it.
                    if (contratoBancario.NaoProcessarOcorrenciaDeBaixaSemPagamento &&
                        ocorrencia.StatusEnum == StatusDeBoletoEnum.Liquidado && !ocorrencia.Pago)
                    {
                        ocorrencia.StatusEnum = StatusDeBoletoEnum.Divergente;
                        ocorrencia.NaoProcessarOcorrenciaSemPagamento = contratoBancario.NaoProcessarOcorrenciaDeBaixaSemPagamento;
                    }

                    // Payment statuses are only checked against the boleto and added to the debit
                    // when the boleto is not already Liquidado, so a boleto is not counted as
                    // settled twice.
                    if (EhStatusDoTipoPagamento(ocorrencia.StatusEnum))
                    {
                        ocorrencia.ParcelaFechada = ObterSeAParcelaEstaFechada(boleto, contratoBancario);

                        if (boleto.StatusEnum != StatusDeBoletoEnum.Liquidado)
                        {
                            VerificaSeEhPagamento(boleto, ocorrencia, contratoBancario.NaoProcessarOcorrenciaDeBaixaSemPagamento);
                            VerificaSeOValorDoBoletoEhDiferenteDoValorDoRetorno(contratoBancario, ocorrencia, boleto);

                            // Keeps a cartório occurrence, already added to the debit above, from
                            // being added a second time.
                            if (ocorrencia.StatusEnum != StatusDeBoletoEnum.Cartorio)
                                valorDoCredito += ObterValorPago(ocorrencia, boleto, contratoBancario);
                        }
                    }

                    var statusParaAltearDataCredito = new List<StatusDeBoletoEnum>
                                                                {
                                                                    StatusDeBoletoEnum.Liquidado,
                                                                    StatusDeBoletoEnum.Cartorio
                                                                };

                    // A caller-supplied credit date replaces the file's date only for Liquidado or
                    // Cartorio occurrences, and only when the contract allows it.
                    if (dataDeCredito.HasValue && contratoBancario.PermitirDefinirDataCreditoNoRetorno && statusParaAltearDataCredito.Contains(ocorrencia.StatusEnum))
                        ocorrencia.DataCredito = dataDeCredito.Value;

                    // Grouped parcelas cannot absorb a value difference, so such occurrences get a
                    // divergence message.
                    if (ocorrencia.ParcelasAgrupadas && ocorrencia.ValorBoletoDivergenteRetorno)
                    {
                        ocorrencia.Divergencia = "Parcelas Agrupadas com divergência de valor não será processado!";
                    }

                    if (!contratoBancario.UtilizarRateioCreditoEntreFilial)
                    {
                        continue;
                    }

                    // Picks out this occurrence's rateios from the list loaded before the loop.
                    // Objects in that list are changed in place, and the list is saved after the
                    // loop.
                    var rateiosDaOcorrencia = rateiosDaOcorrenciaTemporario.Where(x => x.OcorrenciaCodigo == ocorrencia.Codigo).ToList();

                    PreencherDadosRateioCreditoSeNecessario(rateiosDaOcorrencia, contratoBancario, ocorrencia, empresaLocalTemporaria);
                }

                // Runs once after every occurrence has its final status and closed-parcela flag.
                CriarCreditoParaParcelaFechadaSeNecessario(contratoBancario, retornoCobranca.Ocorrencias);

                retornoCobranca.StatusEnum = RetornoCobrancaStatusEnum.Validado;
                // The debit accumulated across the loop replaces any earlier value, and the retry
                // counter is reset on success.
                retornoCobranca.DebitoDoBanco = valorDoCredito;
                retornoCobranca.ErroProcessamento = false;
                retornoCobranca.NrTentativaProcessamento = 0;
                retornoCobranca.DataProcesso = DateTime.Now;
                retornoCobranca.UsuarioProcesso = ObterUsuarioDoProcesso();

                mensagen = $"Finalizando a atualização do retorno bancário!";
                barraDeProgresso?.Invoke(i, retornoCobranca.Ocorrencias.Count, mensagen);

                // Rateios, occurrences and the return header are saved together; if any write
                // fails, none are committed.
                using (var transaction = _controleDeTransacao.Crie())
                {
                    AtualizarOcorrenciasRateioCredito(rateiosDaOcorrenciaTemporario);
                    AtualizarOcorrencias(retornoCobranca.Ocorrencias);
                    Atualizar(retornoCobranca);
                    transaction.Complete();
                }
            }
            catch (Exception)
            {
                // Only the clone taken before the loop is marked with the error. The retry count
                // is saved, with the return put back to EmAberto, only when the service called the
                // method. The exception is rethrown in both cases.
                retornoClone.ErroProcessamento = true;

                if (chamadoPeloServico)
                {
                    using (var transaction = _controleDeTransacao.Crie())
                    {
                        retornoClone.StatusEnum = RetornoCobrancaStatusEnum.EmAberto;
                        retornoClone.NrTentativaProcessamento++;
                        Atualizar(retornoClone);
                        transaction.Complete();
                    }
                }

                throw;
            }

            // Reached only when the try block finished without throwing. The catch sets the flag
            // but always rethrows, so this depends only on the flag value held by the clone.
            if(!retornoClone.ErroProcessamento)return;
            using (var transaction = _controleDeTransacao.Crie())
            {
                retornoClone.StatusEnum = RetornoCobrancaStatusEnum.EmAberto;
                retornoClone.NrTentativaProcessamento++;
                Atualizar(retornoClone);
                transaction.Complete();
            }
        }

        /// <summary>
        /// Resolves each rateio's branch and ledger account by finding the contract company whose
        /// agency and account contain the rateio's agency and account with leading zeros removed.
        /// </summary>
        private static void PreencherDadosRateioCreditoSeNecessario(List<RetornoCobrancaOcorrenciaRateioCredito> rateiosDaOcorrencia, ContratoBancario contratoBancario, RetornoCobrancaOcorrencia ocorrencia, List<EmpresaLocal> empresasLocais)
        {
            if (!contratoBancario.UtilizarRateioCreditoEntreFilial)
                return;

            rateiosDaOcorrencia.ForEach(or =>
            {
                // Matching is by substring: agency "0123" becomes "123", which is contained in
                // "01234". A null agency or account becomes "", which every company matches, so
                // the first company is picked.
                var contratoEmpresa = contratoBancario.Empresas?.FirstOrDefault(
                                          e =>
                                          (e.AgenciaBanco?.NoSimbols() ?? "").Contains(
                                              or.Agencia?.TrimStart('0') ?? "") &&
                                          (e.ContaBanco?.NoSimbols() ?? "").Contains(or.Conta?.TrimStart('0') ?? ""));

                // Missing matches are appended comma-separated to any existing divergence, so
                // several rateios of one occurrence can each report a problem.
                if (contratoEmpresa == null)
                {
                    var msg = $"Agencia/Conta [{or.Agencia}/{or.Conta}] do Rateio de Credito não encontrada no contrato[{contratoBancario.Codigo}]";
                    ocorrencia.Divergencia = string.IsNullOrEmpty(ocorrencia.Divergencia)
                        ? msg
                        : $"{ocorrencia.Divergencia},{msg}";
                }
                else
                {
                    var empresas = empresasLocais
                        .FirstOrDefault(e => e.Codigo == contratoEmpresa.EmpresaCodigo);

                    // A contract company with no matching local company leaves the branch as 0
                    // while the ledger account is still set.
                    or.FilialId = empresas?.CodigoDaFilial ?? 0;
                    or.ContaContabil = contratoEmpresa.ContaContabilBanco;
                }
            });
        }

        /// <summary>
        /// Saves rateios in chunks of 1000. For 2500 items the chunks are 1000, 1000 and 500; an
        /// empty list makes no calls.
        /// </summary>
        private void AtualizarOcorrenciasRateioCredito(
            List<RetornoCobrancaOcorrenciaRateioCredito> ocorrenciaRateioCreditos)
        {
            const Int32 limite = 1000;
            var i = 0;
            var totalOcorrencias = ocorrenciaRateioCreditos.Count;

            while (i < totalOcorrencias)
            {
                var ocorrencias = ocorrenciaRateioCreditos.Skip(i).Take(limite).ToList();
                i += ocorrencias.Count;
                _todosOsRetornoCobrancaOcorrenciaRateioCredito.Atualizar(ocorrencias);
            }
        }

        /// <summary>
        /// Loads stored rateios by occurrence code in chunks of 1000 codes per query and returns
        /// them as one list; no occurrences means no query.
        /// </summary>
        private List<RetornoCobrancaOcorrenciaRateioCredito> ObterOcorrenciaRateioCredito(
            List<RetornoCobrancaOcorrencia> ocorrencias)
        {
            var ocorrenciaRateioCreditos = new List<RetornoCobrancaOcorrenciaRateioCredito>();

            if (!ocorrencias.Any())
                return ocorrenciaRateioCreditos;

            const Int32 limite = 1000;
            var i = 0;
            var total = ocorrencias.Count;

            while (i < total)
            {
                var ids = ocorrencias.Skip(i).Take(limite).Select(x => x.Codigo).ToList();
                i += ids.Count;
                var conteudo = _todosOsRetornoCobrancaOcorrenciaRateioCredito.ObterPor(ids);
                ocorrenciaRateioCreditos.AddRange(conteudo);
            }

            return ocorrenciaRateioCreditos;
        }

        /// <summary>
        /// Marks the occurrence divergent when its partner is missing from the preloaded list or
        /// counts as inactive.
        /// </summary>
        private static void ValidacaoParaParceiroInativo(List<Parceiro> parceirosDoBoleto, RetornoCobrancaOcorrencia ocorrencia)
        {
            var parceiro = parceirosDoBoleto.FirstOrDefault(x => x.Codigo == ocorrencia.ParceiroCodigo);

            if (parceiro == null)
            {
                ocorrencia.Divergencia = "O Parceiro " + ocorrencia.ParceiroCodigo + " não foi encontrado";
                ocorrencia.LogDoProcessamento = ocorrencia.Divergencia;
                ocorrencia.StatusEnum = StatusDeBoletoEnum.Divergente;
                return;
            }

            var parceiroAtivo = parceiro.Ativo;
            var estaInativo = parceiro.Inativo == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim);
            var parceiroEstaAtivo = parceiro.EstaAtivo;
            var parceiroEstaInativo = parceiro.EstaInativo;

            // Returns without a divergence when Ativo is false or EstaAtivo is true, and the
            // Inativo flag and EstaInativo are not both set. Example: Ativo true with EstaAtivo
            // false gives a divergence.
            if ((!parceiroAtivo | parceiroEstaAtivo) && (!estaInativo || !parceiroEstaInativo)) return;

            ocorrencia.Divergencia = "O Parceiro " + parceiro.ParceiroCodigo + " - " + parceiro.RazaoSocial + " está inativo";
            ocorrencia.LogDoProcessamento = ocorrencia.Divergencia;
            ocorrencia.StatusEnum = StatusDeBoletoEnum.Divergente;
        }
    }
}
