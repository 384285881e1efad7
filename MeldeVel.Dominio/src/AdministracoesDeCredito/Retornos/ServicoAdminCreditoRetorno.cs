/*
 * Imports credit-administration return files, stores each one as an AdminCreditoRetorno header
 * with its occurrences, motives and errors, and then validates and processes them against the
 * stored titles. AdicionarRetorno reads the file through the current-account service and builds
 * the whole return in memory, and SalvarRetorno writes it in one pass. ValidarRetorno marks
 * occurrences as identified and moves the return to Validado. ProcessarRetorno then pushes the
 * status of each identified, unprocessed occurrence to the matching title, and the return becomes
 * Processado or records another attempt. Every write that spans several steps runs inside a
 * transaction from IControleDeTransacao.Crie and is committed only by Complete.
 */
namespace MeldeVel.Dominio.AdministracoesDeCredito.Retornos
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
    using MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros;
    using MeldeVel.Dominio.AdministracoesDeCredito.ServicosLayouts;
    using MeldeVel.Dominio.CobrancaBancaria.Excecoes;
    using MeldeVel.Dominio.Filiais;
    using MeldeVel.Infra.Arquivos;
    using MeldeVel.Infra.Arquivos.AdministracoesDeCredito;
    using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
    using MeldeVel.Infra.Arquivos.Arquivos;
    using MeldeVel.Infra.Conciliacao;
    using MeldeVel.Infra.Tipos.Extensoes;
    using Dominio.Integridade;
    using System.Linq;
    using MeldeVel.Dominio.ContextoDaAplicacao;
    
    /// <summary>
    /// The class keeps no per-call state in its own fields. The exception is the injected filter
    /// objects, which ObterFiltros changes in place.
    /// </summary>
    public class ServicoAdminCreditoRetorno : IServicoAdminCreditoRetorno
    {
        private readonly IServicoDeAdminCredito _servicoDeAdminCredito;
        private readonly IServicoDeInfraArquivo _servicoDeInfraArquivo;
        private readonly ITodasAsAdminCreditoRetorno _todasAsAdminCreditoRetorno;
        private readonly ITodasAsAdminCreditoRetornoOcorrenciaMotivo _todasAsAdminCreditoRetornoOcorrenciaMotivo;
        private readonly ITodasAsAdminCreditoRetornoOcorrenciaErro _todasAsAdminCreditoRetornoOcorrenciaErro;
        private readonly ITodasAsAdminCreditoRetornoOcorrencia _todasAsAdminCreditoRetornoOcorrencia;
        private readonly IControleDeTransacao _controleDeTransacao;
        /// <summary>
        /// These five filter instances are shared by every call. ObterFiltros sets their properties
        /// and hands these same objects to the repository, so any property a call leaves unassigned
        /// keeps the value set by an earlier call.
        /// </summary>
        private readonly IFiltraAdminCreditoRetornoPorConvenio _filtraAdminCreditoRetornoPorConvenio;
        private readonly IFiltraAdminCreditoRetornoPorData _filtraAdminCreditoRetornoPorData;
        private readonly IFiltraAdminCreditoRetornoPorStatus _filtraAdminCreditoRetornoPorStatus;
        private readonly IFiltraAdminCreditoRetornoPorVinculoRemessa _filtraAdminCreditoRetornoPorVinculoRemessa;
        private readonly IFiltraAdminCreditoRetornoPorTipoMovimento _filtraAdminCreditoRetornoPorTipoMovimento;
        private readonly IServicoDeContaCorrenteAdminCredito _servicoDeContaCorrente;
        private readonly IServicoDeFilial _servicoDeFilial;
        private readonly IUsuarioConectado _usuarioConectado;        

        /// <summary>
        /// Number of trailing characters of a stored nosso número that are compared with an
        /// occurrence. A longer stored value is cut to its last 16 characters: for example, the
        /// 19-character "0000123456789012345" becomes "0123456789012345".
        /// </summary>
        private readonly int TamanhoNossoNumero = 16;
        
        public ServicoAdminCreditoRetorno(IServicoDeAdminCredito servicoDeAdminCredito,
                                          IServicoDeInfraArquivo servicoDeInfraArquivo,
                                          ITodasAsAdminCreditoRetorno todasAsAdminCreditoRetorno,
                                          ITodasAsAdminCreditoRetornoOcorrenciaMotivo todasAsAdminCreditoRetornoOcorrenciaMotivo,
                                          ITodasAsAdminCreditoRetornoOcorrenciaErro todasAsAdminCreditoRetornoOcorrenciaErro,
                                          ITodasAsAdminCreditoRetornoOcorrencia todasAsAdminCreditoRetornoOcorrencia,
                                          IControleDeTransacao controleDeTransacao,
                                          IFiltraAdminCreditoRetornoPorConvenio filtraAdminCreditoRetornoPorConvenio,
                                          IFiltraAdminCreditoRetornoPorData filtraAdminCreditoRetornoPorData,
                                          IFiltraAdminCreditoRetornoPorStatus filtraAdminCreditoRetornoPorStatus,
                                          IFiltraAdminCreditoRetornoPorVinculoRemessa filtraAdminCreditoRetornoPorVinculoRemessa,
                                          IFiltraAdminCreditoRetornoPorTipoMovimento filtraAdminCreditoRetornoPorTipoMovimento,
                                          IServicoDeContaCorrenteAdminCredito servicoDeContaCorrente,
                                          IServicoDeFilial servicoDeFilial,
                                          IUsuarioConectado usuarioConectado)
        {
            _servicoDeAdminCredito = servicoDeAdminCredito;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
            _todasAsAdminCreditoRetorno = todasAsAdminCreditoRetorno;
            _todasAsAdminCreditoRetornoOcorrenciaMotivo = todasAsAdminCreditoRetornoOcorrenciaMotivo;
            _todasAsAdminCreditoRetornoOcorrenciaErro = todasAsAdminCreditoRetornoOcorrenciaErro;
            _todasAsAdminCreditoRetornoOcorrencia = todasAsAdminCreditoRetornoOcorrencia;
            _controleDeTransacao = controleDeTransacao;
            _filtraAdminCreditoRetornoPorData = filtraAdminCreditoRetornoPorData;
            _filtraAdminCreditoRetornoPorStatus = filtraAdminCreditoRetornoPorStatus;
            _filtraAdminCreditoRetornoPorConvenio = filtraAdminCreditoRetornoPorConvenio;
            _filtraAdminCreditoRetornoPorVinculoRemessa = filtraAdminCreditoRetornoPorVinculoRemessa;
            _filtraAdminCreditoRetornoPorTipoMovimento = filtraAdminCreditoRetornoPorTipoMovimento;
            _servicoDeContaCorrente = servicoDeContaCorrente;
            _servicoDeFilial = servicoDeFilial;
            _usuarioConectado = usuarioConectado;
        }

        /// <summary>
        /// Turns one parsed file transaction into an unsaved occurrence with Processado false and
        /// no RetornoId. It copies the transaction fields, converts DataTerminoContrato from
        /// yyyyMMdd text when it is present, and attaches deduplicated motives and errors.
        /// SalvarRetorno later sets the foreign keys.
        /// </summary>
        private AdminCreditoRetornoOcorrencia ObterNovaOcorrencia(TransacaoAnaliseCredito transacao)
        {
            var transacaoRetornoDto = new AdminCreditoRetornoOcorrencia
            {
               CodigoOperacao = transacao.CodigoOperacao.ToString(),
               NossoNumero = transacao.NossoNumero,
               DocumentoId = transacao.DocumentoId,
               ValorCompromisso = transacao.ValorCompromisso,
               DataVencimento = transacao.DataVencimento,
               DataCompromisso = transacao.DataCompromisso,
               OcorrenciaCodigo = transacao.OcorrenciaCodigo,
               ErroCodigo = transacao.ErroCodigo,
               CodigoNaturesa = transacao.CodigoNaturesa,
               DataTerminoContrato = transacao.DataTerminoContrato?.ConverteStringParaData("yyyyMMdd"),
               SerialDaNf = transacao.SerialDaNf,
               InscricaoSacado = transacao.InscricaoSacado,
               ParcelaId = transacao.Parcela,
               Processado = false,    
               ReservadoSerasa1 = transacao.ReservadoSerasa1,
               ReservadoSerasa2 = transacao.ReservadoSerasa2,
               ReservadoSerasa3 = transacao.ReservadoSerasa3,
            };

            // DataEmissao stays unset when the transaction carries DateTime.MinValue, which the
            // parser leaves for a missing issue date.
            if(transacao.DataEmissao != DateTime.MinValue)
                transacaoRetornoDto.DataEmissao = transacao.DataEmissao;

            // The occurrence date comes from parsing the text of DataOcorrencia. DateTime.Now is
            // used only when neither DataOcorrencia nor DataPagamento parses.
            var dataGenerica = transacao.DataOcorrencia;
            transacaoRetornoDto.DataOcorrencia = !DateTime.TryParse(dataGenerica.ToString(), out var dataOcorrencia)
                            && !DateTime.TryParse((transacao.DataPagamento).ToString(),out dataGenerica) ? DateTime.Now : dataOcorrencia;

            // Motives are grouped by code, so repeated codes collapse into one row that takes the
            // description and title status of the first one. For example, two motives with code
            // "A1" followed by one with "B2" produce two rows.
            transacaoRetornoDto.Motivos.AddRange(transacao.MotivosOcorrencia
                                                    .GroupBy(c => c.Codigo)
                                                    .Select(o => new AdminCreditoRetornoOcorrenciaMotivo
                                                    {
                                                        Descricao = o.First().Descricao,
                                                        Motivo = o.Key,
                                                        StatusTitulo = o.First().StatusTitulo,
                                                    }));

            // Errors are deduplicated the same way, by code, keeping the first description and
            // title status for each code.
            transacaoRetornoDto.ErrosRetorno.AddRange(transacao.OcorrenciaErro
                                                        .GroupBy(c => c.Codigo)
                                                        .Select(o => new AdminCreditoRetornoErro
                                                        {
                                                            Descricao = o.First().Descricao,
                                                            ErroCodigo = o.Key,
                                                            StatusTitulo = o.First().StatusTitulo,
                                                        }));

            return transacaoRetornoDto;
        }

        /// <summary>
        /// Imports one return file under the given agreement and movement type. It rejects a file
        /// whose name and creation date are already stored, parses the file, and builds one
        /// occurrence per transaction. It then saves everything through SalvarRetorno. The optional
        /// progress callback receives the items done, the total and a message.
        /// </summary>
        public void AdicionarRetorno(ConvenioAdminCredito convenio, string nomeDoArquivo, string layoutRetorno, int tipoMovimento, Action<int, int, string> barraDeProgresso = null)
        {
            try
            {
                var infoArquivo = new FileInfo(nomeDoArquivo);
                var nomeDoArquivoFormatado = _servicoDeInfraArquivo.ObterNomeDoArquivo(nomeDoArquivo);
                // The duplicate check runs before any parsing, so a file that was already imported
                // is refused without being read.
                ValidarArquivoParaImportacao(nomeDoArquivoFormatado, infoArquivo);

                // New returns always start EmAberto. Their DataArquivo is the date part of the
                // file's creation time, which is the same date the duplicate check uses.
                var retornoAdminCredito = new AdminCreditoRetorno
                {
                    StatusEnum = AdminCreditoRetornoStatusEnum.EmAberto,
                    Descricao = nomeDoArquivoFormatado,
                    ConvenioId = convenio.Codigo,
                    DataArquivo = infoArquivo.CreationTime.Date,
                    TipoMovimentoId = tipoMovimento
                };

                // The current account is resolved through the agreement's first branch marked
                // FilialPadrao.
                var filial = convenio.FiliaisDoConvenio
                                            .Where(c => c.FilialPadrao)
                                            .FirstOrDefault();

                var filialEntidade = _servicoDeFilial.ObterPor(filial.FilialCodigo);

                // The account object matching the layout does the file reading. After
                // LeiaArquivoDeRetorno it exposes the parsed TransacoesAnaliseCredito that the
                // loop below consumes.
                var contaCorrente = _servicoDeContaCorrente.ObterContaCorrente(filialEntidade, layoutRetorno, convenio);
                contaCorrente.LeiaArquivoDeRetorno(nomeDoArquivo, barraDeProgresso);

                // A file with no transactions is refused, so no empty return header is ever saved.
                if (contaCorrente.TransacoesAnaliseCredito.Count == 0)
                    throw new Exception("Não encontrado Transações nesse arquivo de retorno.");

                int quantidadeTransacoesAdicionadas = 0;
                var quantidadeTotalTransacoes = contaCorrente.TransacoesAnaliseCredito.Count;
                var msgDoProcesso = "Iniciando a gravação das transações do retorno!";

                barraDeProgresso?.Invoke(quantidadeTransacoesAdicionadas, quantidadeTotalTransacoes, msgDoProcesso);

                // Progress is reported in batches of 500 in a 64-bit process and 100 otherwise.
                var intervaloDeDivisao = Environment.Is64BitProcess ? 500 : 100 ;

                foreach (var transacao in contaCorrente.TransacoesAnaliseCredito)
                {
                    // Large files report only at multiples of the interval. For example, 1200
                    // transactions in a 64-bit process report at 0, 500 and 1000. Smaller files
                    // report every transaction by its nosso número.
                    if (quantidadeTotalTransacoes > intervaloDeDivisao)
                    {
                        if(quantidadeTransacoesAdicionadas % intervaloDeDivisao == 0)
                        {
                            msgDoProcesso = $"Adicionando Transacões {quantidadeTransacoesAdicionadas} de {quantidadeTotalTransacoes}";
                            barraDeProgresso?.Invoke(quantidadeTransacoesAdicionadas, quantidadeTotalTransacoes, msgDoProcesso);
                        }
                    }
                    else
                    {
                        msgDoProcesso = ($"Adicionando a transacão do Nosso Número [{transacao.NossoNumero}]");
                        barraDeProgresso?.Invoke(quantidadeTransacoesAdicionadas, quantidadeTotalTransacoes, msgDoProcesso);
                    }

                    // Occurrences are only collected here. Nothing reaches the database until
                    // SalvarRetorno runs after the loop.
                    AdminCreditoRetornoOcorrencia novaOcorrencia =  ObterNovaOcorrencia(transacao);
                    retornoAdminCredito.Ocorrencias.Add(novaOcorrencia);

                    quantidadeTransacoesAdicionadas ++;
                }

                msgDoProcesso = "Finalizando a gravação do retorno bancário no banco de dados";
                barraDeProgresso?.Invoke(quantidadeTransacoesAdicionadas, quantidadeTotalTransacoes, msgDoProcesso);

                 // Saving happens in a single transaction, so a failure leaves neither the header
                 // nor any of its occurrences stored.
                 SalvarRetorno(retornoAdminCredito);

                msgDoProcesso = "Finalizando as transaçoes do banco de dados!";
                barraDeProgresso?.Invoke(quantidadeTransacoesAdicionadas, quantidadeTotalTransacoes, msgDoProcesso);
            }
            catch (Exception e)
            {
                var msg = e.InnerException?.Message ?? e.Message;
                throw new Exception("Erro na inclusão do retorno bancário [" + _servicoDeInfraArquivo.ObterNomeDoArquivo(nomeDoArquivo) + "]\n Detalhe: [" + msg +"]");
            }
        }

        /// <summary>
        /// Deletes a return and its dependent rows, but only while it is EmAberto. Any other status
        /// throws before anything is touched.
        /// </summary>
        public void Remover(AdminCreditoRetorno retorno)
        {
            if (retorno.StatusEnum != AdminCreditoRetornoStatusEnum.EmAberto)
                throw new Exception("Erro: Remoção não permitida para retorno com Status [" + retorno.StatusEnum.GetDescription() + "]");

            // Dependent rows are removed first: motives and errors keyed by occurrence code, then
            // occurrences, then the header. All of this happens in one transaction, so a failure
            // midway removes nothing.
            using (IControleDeTransacao transcacao = _controleDeTransacao.Crie())
            {
                var ocorrenciasDoRetorno = ObterOcorrencias(retorno.Codigo);
                var codigoDasOcorrencias = ocorrenciasDoRetorno.Select(c => c.Codigo).ToList();

                _todasAsAdminCreditoRetornoOcorrenciaMotivo.Remover(codigoDasOcorrencias);
                _todasAsAdminCreditoRetornoOcorrenciaErro.Remover(codigoDasOcorrencias);
                _todasAsAdminCreditoRetornoOcorrencia.Remover(new List<int> { retorno.Codigo });

                _todasAsAdminCreditoRetorno.Remover(retorno);

                transcacao.Complete();
            }
        }

        /// <summary>
        /// Builds filter objects only for the criteria that are filled in, then queries the
        /// repository with all of them together. An empty criteria object yields no filters.
        /// </summary>
        public List<AdminCreditoRetorno> ObterPor(FiltroAdminCreditoRetorno filtro)
        {
           List<IFiltraAdminCreditoRetorno> filtros =  ObterFiltros(filtro);
           return _todasAsAdminCreditoRetorno.ObterPor(filtros.ToArray());
        }

        /// <summary>
        /// Delegates directly to the repository, with no other filtering.
        /// </summary>
        public List<AdminCreditoRetorno> ObterPorTipoMovimento(int tipoMovimentoid)
        {
            return _todasAsAdminCreditoRetorno.ObterPorTipoMovimento(tipoMovimentoid);
        }

        /// <summary>
        /// Each criterion is added only when it differs from its "not set" value: ConvenioId above
        /// 0, StatusEnum not 0, VinculadoRemessa not -1, TipoMovimento not 0.
        /// </summary>
        private List<IFiltraAdminCreditoRetorno> ObterFiltros(FiltroAdminCreditoRetorno filtro)
        {
            List<IFiltraAdminCreditoRetorno> filtros = new List<IFiltraAdminCreditoRetorno>();

            if (filtro.ConvenioId > 0)
            {
                _filtraAdminCreditoRetornoPorConvenio.ConvenioId = filtro.ConvenioId;
                filtros.Add(_filtraAdminCreditoRetornoPorConvenio);
            }

            // Status filtering takes a list but is always given exactly one id from the criteria.
            if (filtro.StatusEnum != 0)
            {
                _filtraAdminCreditoRetornoPorStatus.StatusIds = new List<int> { (int)filtro.StatusEnum };
                filtros.Add(_filtraAdminCreditoRetornoPorStatus);
            }

            // Either date bound alone adds the date filter. A bound equal to DateTime.MinValue is
            // not assigned, so the filter keeps whatever that bound held before.
            if (filtro.DataArquivoDe != null || 
                filtro.DataArquivoAte != null)
            {
                if(filtro.DataArquivoDe != DateTime.MinValue)
                    _filtraAdminCreditoRetornoPorData.DataDeInicio = filtro.DataArquivoDe;

                if(filtro.DataArquivoAte != DateTime.MinValue)
                    _filtraAdminCreditoRetornoPorData.DataDeTermino = filtro.DataArquivoAte;

                filtros.Add(_filtraAdminCreditoRetornoPorData);
            }

            // A VinculadoRemessa value of -1 means "any". Every other value is passed through as
            // an integer.
            if ((int)filtro.VinculadoRemessa != -1)
            {
                _filtraAdminCreditoRetornoPorVinculoRemessa.VinculadoRemessa = (int)filtro.VinculadoRemessa;
                filtros.Add(_filtraAdminCreditoRetornoPorVinculoRemessa);
            }

            if (filtro.TipoMovimento != 0)
            {
                _filtraAdminCreditoRetornoPorTipoMovimento.TipoMovimento = (int)filtro.TipoMovimento;
                filtros.Add(_filtraAdminCreditoRetornoPorTipoMovimento);
            }

            return filtros;
        }

        /// <summary>
        /// Refuses a file when a return with the same formatted name and the same creation date is
        /// already stored. The error message names the code of the existing return.
        /// </summary>
        private void ValidarArquivoParaImportacao(string nomeDoArquivo, FileInfo infoArquivo)
        {
            var dataCriacao = infoArquivo.CreationTime.Date;

            List<AdminCreditoRetorno> retornos = _todasAsAdminCreditoRetorno.ObterPor(nomeDoArquivo, dataCriacao);

            AdminCreditoRetorno retornoEncontradoComMesmoNomeEmMesmaData = retornos.FirstOrDefault();

            if (retornoEncontradoComMesmoNomeEmMesmaData != null)            
                throw new NomeDoArquivoDeRetornoJaExiste(string.Format("Arquivo {0} já cadastrado para o retorno {1}", nomeDoArquivo, retornoEncontradoComMesmoNomeEmMesmaData.Codigo));
            
        }

        /// <summary>
        /// Persists the header, then the occurrences, then their motives and errors, all inside one
        /// transaction. The order matters because each step needs the codes generated by the
        /// previous one.
        /// </summary>
        private void SalvarRetorno(AdminCreditoRetorno retorno)
        {
            using (IControleDeTransacao transaction = _controleDeTransacao.Crie())
            {
                // Incluir returns the generated header code, which every occurrence needs as its
                // RetornoId before it can be inserted.
                var retornoId = _todasAsAdminCreditoRetorno.Incluir(retorno);
                retorno.Ocorrencias.ForEach(o=>o.RetornoId = retornoId);
                _todasAsAdminCreditoRetornoOcorrencia.Incluir(retorno.Ocorrencias);
                // The occurrences are inserted in bulk, so their generated codes are read back
                // from the database rather than taken from the in-memory objects.
                var ocorrenciasCriadas = ObterOcorrencias(retornoId);
                var motivosParaIncluir = new List<AdminCreditoRetornoOcorrenciaMotivo>();
                var errosParaIncluir  = new List<AdminCreditoRetornoErro>();


                foreach (var ocorrencia in retorno.Ocorrencias)
                {
                    // Each in-memory occurrence is paired with a stored one by OcorrenciaCodigo
                    // ignoring leading zeros ("02" matches "2"), plus DocumentoId and NossoNumero.
                    // When several stored rows match, the first one wins.
                    var ocorrenciaDoBanco = ocorrenciasCriadas.FirstOrDefault(o =>
                        o.OcorrenciaCodigo.TrimStart('0') == ocorrencia.OcorrenciaCodigo.TrimStart('0') &&
                                             o.DocumentoId == ocorrencia.DocumentoId &&
                                             o.NossoNumero == ocorrencia.NossoNumero);

                    // An occurrence with no stored match contributes no motives or errors.
                    if (ocorrenciaDoBanco == null)
                        continue;

                    if (ocorrencia.Motivos.Any())
                    {
                        ocorrencia.Motivos.ForEach(m => m.OcorrenciaId = ocorrenciaDoBanco.Codigo);
                        motivosParaIncluir.AddRange(ocorrencia.Motivos);
                    }

                    if (ocorrencia.ErrosRetorno.Any())
                    {
                        ocorrencia.ErrosRetorno.ForEach(m => m.OcorrenciaId = ocorrenciaDoBanco.Codigo);
                        errosParaIncluir.AddRange(ocorrencia.ErrosRetorno);
                    }
                }

                // Motives and errors are inserted in one bulk call each, after every occurrence
                // has its OcorrenciaId set.
                _todasAsAdminCreditoRetornoOcorrenciaMotivo.Incluir(motivosParaIncluir);
                _todasAsAdminCreditoRetornoOcorrenciaErro.Incluir(errosParaIncluir);

                transaction.Complete();
            }
        }

        /// <summary>
        /// Plain pass-throughs to the repositories. Callers wrap them in a transaction when they
        /// must commit together.
        /// </summary>
        public void Atualizar(AdminCreditoRetorno retornoCobranca)
        {
            _todasAsAdminCreditoRetorno.Atualizar(retornoCobranca);
        }

        public void AtualizarOcorrencias(List<AdminCreditoRetornoOcorrencia> ocorrencias)
        {
            _todasAsAdminCreditoRetornoOcorrencia.Atualizar(ocorrencias);
        }

        /// <summary>
        /// Returns a validated return to EmAberto. This is refused when any occurrence already has
        /// a DepositoId above 0.
        /// </summary>
        public void CancelarValidacao(AdminCreditoRetorno retorno)
        {
            var ocorrenciasDoRetorno = ObterOcorrencias(retorno.Codigo);
            var nenhumaDasOcorrenciasCompenada = ocorrenciasDoRetorno.Where(o => o.DepositoId > 0)
                .ToList().Count == 0;

            if (!nenhumaDasOcorrenciasCompenada)
            {
                throw new Exception("Cancelamento não permitido para retorno de boletos com processamento em andamento..!\nDetalhes:\nExistem ocorrencias pedentes de processamento nesse retorno!\nClique na opção processar para terminar o processamento desse retorno!");   
            }
            // Processing logs are cleared and the error flag reset, so a later validation starts
            // clean. Header and occurrences are saved in one transaction.
            ocorrenciasDoRetorno.ForEach(o => o.LogDoProcessamento = null);
            retorno.StatusEnum = AdminCreditoRetornoStatusEnum.EmAberto;
            retorno.ErroProcessamento = false;
            using (IControleDeTransacao transcacao = _controleDeTransacao.Crie())
            {
                Atualizar(retorno);
                AtualizarOcorrencias(ocorrenciasDoRetorno);
                transcacao.Complete();
            }
        }

        public List<AdminCreditoRetornoOcorrencia> ObterOcorrencias(int retornoId)
        {
            return _todasAsAdminCreditoRetornoOcorrencia.ObterPor(retornoId);
        }

        /// <summary>
        /// Loads a return fully: header, occurrences, and each occurrence's motives and errors,
        /// matched by OcorrenciaId. Returns null when the code does not exist.
        /// </summary>
        public AdminCreditoRetorno ObterPor(int retornoId)
        {
            var retorno = _todasAsAdminCreditoRetorno.ObterPor(retornoId);
            if (retorno != null)
            {
                retorno.Ocorrencias = ObterOcorrencias(retornoId);
                var codigoDasOcorrencias = retorno.Ocorrencias?.Select(s => s.Codigo).ToList();

                // Motives and errors are fetched in one query each for all occurrence codes, then
                // distributed in memory, rather than queried once per occurrence.
                var motivosDasOcorrencias = _todasAsAdminCreditoRetornoOcorrenciaMotivo.ObterPor(codigoDasOcorrencias);
                var errosDasOcorrencias = _todasAsAdminCreditoRetornoOcorrenciaErro.ObterPor(codigoDasOcorrencias);
                
                retorno.Ocorrencias?.ForEach(o =>
                {
                    o.Motivos = motivosDasOcorrencias.Where(m => m.OcorrenciaId == o.Codigo).ToList();
                    o.ErrosRetorno = errosDasOcorrencias.Where(m => m.OcorrenciaId == o.Codigo).ToList();
                });
            }

            return retorno;
        }

        /// <summary>
        /// Pushes the status of every identified, not yet processed occurrence to its stored title,
        /// then saves the outcome on the return. The progress callback is accepted but not used.
        /// </summary>
        public void ProcessarRetorno(AdminCreditoRetorno retorno, Action<int, int, string> barraDeProgresso = null)
        {
            try
            {
                // The return is reloaded from the database, so the caller's instance only supplies
                // the code.
                retorno = ObterPor(retorno.Codigo);
                retorno.ErroProcessamento = false;

                // Occurrences left unidentified by validation, or already processed, are not
                // touched, so running this again only retries the ones that failed.
                var ocorrenciasIdentificadasENaoCompensada = retorno.Ocorrencias
                    .Where(p => p.Identificado && !p.Processado).ToList();

                var totalDeErrosNoProcessamento = GerarOcorrenciaParaLinha(ocorrenciasIdentificadasENaoCompensada);                

                AtualizarRetornoComoProcessado(retorno, totalDeErrosNoProcessamento);
            }
            catch (Exception)
            {
                const int QTD_ERROS_TRUE = 1;
                retorno.ErroProcessamento = true;
                AtualizarRetornoComoProcessado(retorno, QTD_ERROS_TRUE);
                throw;
            }
        }

        /// <summary>
        /// With at least one error, the status is kept, the error flag is set and
        /// NrTentativaProcessamento goes up by one. With none, the return becomes Processado. In
        /// both cases the header and the occurrences' Processado flags and logs are saved, without
        /// a shared transaction.
        /// </summary>
        private void AtualizarRetornoComoProcessado(AdminCreditoRetorno retorno, int errosNoProcessameto)
        {
            if (errosNoProcessameto > 0)
            {
                retorno.ErroProcessamento = true;
                retorno.NrTentativaProcessamento++;
                Atualizar(retorno);
                AtualizarOcorrencias(retorno.Ocorrencias);
            }
            else
            {
                retorno.ErroProcessamento = false;
                retorno.StatusEnum = AdminCreditoRetornoStatusEnum.Processado;
                Atualizar(retorno);
                AtualizarOcorrencias(retorno.Ocorrencias);
            }
        }
        
        /// <summary>
        /// Updates each occurrence's title and returns the number of title updates that failed.
        /// Titles are loaded in one call by nosso número and matched on the last 16 characters.
        /// </summary>
        private int GerarOcorrenciaParaLinha(List<AdminCreditoRetornoOcorrencia> ocorrenciasIdentificadasENaoCompensada)
        {            
            int erros = 0;
            List<ArquivosAdministracaoDeCredito> titulosDoRetorno =
                _servicoDeAdminCredito.ObterPorNossoNumero(ocorrenciasIdentificadasENaoCompensada.Select(c => c.NossoNumero).ToList());
            var processadasComErro = new List<AdminCreditoRetorno>();

            foreach (AdminCreditoRetornoOcorrencia ocorrenciaRetorno in ocorrenciasIdentificadasENaoCompensada)
            {
                var boletoARetornar = titulosDoRetorno
                    .FirstOrDefault(c =>
                    {
                        var nossoNumero = c.NossoNumero;
                        if (nossoNumero.Length > 16)
                            nossoNumero = nossoNumero.Substring(nossoNumero.Length - TamanhoNossoNumero);
                        return nossoNumero == ocorrenciaRetorno.NossoNumero;
                    });

                // An occurrence counts as processed even when it has no matching title, or its
                // title already has the target status. Only a failed update resets the flag.
                ocorrenciaRetorno.Processado = true;
                if (boletoARetornar == null || boletoARetornar.AdminCreditoStatusEnum == ocorrenciaRetorno.StatusEnum)
                    continue;

                // For example, RetornoId 42 with one motive "01" described as "X" yields
                // "Processamento retorno [42] , motivos [01 X]". With no motives it yields
                // "Processamento retorno [42]".
                var motivos = ocorrenciaRetorno.Motivos.Select(c => $"{c.Motivo} {c.Descricao.Trim()}");
                var m = ocorrenciaRetorno.Motivos.Any() ? $@", motivos [{string.Join(",", motivos)}]" : string.Empty;
                var motivoDoStatus = $"Processamento retorno [{ocorrenciaRetorno.RetornoId}] {m}".Trim();               

                // Each title update gets its own transaction, so one failure does not undo the
                // titles already updated.
                using (IControleDeTransacao transacao = _controleDeTransacao.Crie())
                {
                    try
                    {
                        // The stored nosso número is cut to its last 16 characters before the
                        // update, matching the form used in the comparison above.
                        boletoARetornar.NossoNumero = boletoARetornar.NossoNumero.Length > TamanhoNossoNumero ? boletoARetornar.NossoNumero.Substring(boletoARetornar.NossoNumero.Length - TamanhoNossoNumero) : boletoARetornar.NossoNumero;
                        _servicoDeAdminCredito.AtualizarStatusAdminCredito(new List<ArquivosAdministracaoDeCredito> {boletoARetornar}, ocorrenciaRetorno.StatusEnum, true, motivoDoStatus, ocorrenciaRetorno.CodigoOperacao);
                        ocorrenciaRetorno.LogDoProcessamento = string.Empty;
                        ocorrenciaRetorno.Processado = true;
                        transacao.Complete();
                    }
                    catch (Exception e)
                    {
                        ocorrenciaRetorno.LogDoProcessamento = e.Message.Replace("\n", "");
                        ocorrenciaRetorno.Processado = false;
                        erros++;
                    }
                }
            }

            return erros;
        }

        /// <summary>
        /// Dispatches validation by the return's movement type. Only Conciliacao and CobrancaPefin
        /// do anything; other types leave the return as it is. Exceptions are not rethrown, so
        /// callers learn of a failure only through the saved state.
        /// </summary>
        public  void ValidarRetorno(AdminCreditoRetorno retorno, Action<int, int, string> barraDeProgresso = null)
        {
            var retornoBackup = new AdminCreditoRetorno();
            try
            {
                retorno = ObterPor(retorno.Codigo);
                retorno.ErroProcessamento = false;
                // The copy is taken before the type-specific validation changes the occurrences.
                // On failure, this untouched snapshot is what gets saved.
                retornoBackup = retorno.Copy();
                switch ((EnumTipoDeMovimentoGenerico)retorno.TipoMovimentoId)
                {
                    case EnumTipoDeMovimentoGenerico.Conciliacao:
                        ValidarRetornoConciliacao(retorno, barraDeProgresso);
                        break;
                    case EnumTipoDeMovimentoGenerico.CobrancaPefin:
                        ValidarReornoPefin(retorno, barraDeProgresso);
                        break;
                }
            }
            catch (Exception)
            {
                retornoBackup.ErroProcessamento = true;
            }

            // After a failure the snapshot goes back to EmAberto, with NrTentativaProcessamento
            // one higher, in its own transaction.
            if (!retornoBackup.ErroProcessamento) return;
            using (IControleDeTransacao transcacao = _controleDeTransacao.Crie())
            {
                retornoBackup.StatusEnum = AdminCreditoRetornoStatusEnum.EmAberto;
                retornoBackup.NrTentativaProcessamento ++;
                Atualizar(retornoBackup);
                transcacao.Complete();
            }
        }

        /// <summary>
        /// Conciliation returns need no title lookup. Every occurrence is marked identified with
        /// status RetornoDeConcilacao and named after its first motive's description, or null when
        /// it has none.
        /// </summary>
        private void ValidarRetornoConciliacao(AdminCreditoRetorno retorno, Action<int, int, string> barraDeProgresso)
        {
            int quantidadeIdentificados = 0;
            var msgDoProcesso = "Iniciando procedimento de validação de ocorrências!";
            barraDeProgresso?.Invoke(quantidadeIdentificados, retorno.Ocorrencias.Count, msgDoProcesso);
            int quantidadeDeOcorrencias = retorno.Ocorrencias.Count;
            var intervaloDeDivisao = Environment.Is64BitProcess ? 500 : 100 ;
           

            foreach (AdminCreditoRetornoOcorrencia registro in retorno.Ocorrencias)
            {
                // Progress is throttled exactly as in AdicionarRetorno: large sets report at every
                // multiple of the interval, and small sets report each occurrence by its
                // SerialDaNf.
                if (quantidadeDeOcorrencias > intervaloDeDivisao)
                {
                    if(quantidadeIdentificados % intervaloDeDivisao == 0)
                    {
                        msgDoProcesso = $"Validando Transacoes {quantidadeIdentificados} de {quantidadeDeOcorrencias}";
                        barraDeProgresso?.Invoke(quantidadeIdentificados, quantidadeDeOcorrencias, msgDoProcesso);
                    }
                }
                else
                {
                    msgDoProcesso = $"Validando a ocorrência do para o Número do Documento [{registro.SerialDaNf}]";
                    barraDeProgresso?.Invoke(quantidadeIdentificados, retorno.Ocorrencias.Count, msgDoProcesso);
                }                
               
                quantidadeIdentificados++;
                
                registro.Identificado = true;
                registro.LogDoProcessamento = string.Empty;
                registro.StatusId = AdminCreditoStatusEnum.RetornoDeConcilacao.To<int>();
                registro.OcorrenciaNome = registro.Motivos.FirstOrDefault()?.Descricao;
            }

            retorno.StatusEnum = AdminCreditoRetornoStatusEnum.Validado;
            retorno.ErroProcessamento = false;

            msgDoProcesso = "Finalizando a atualização do retorno bancário!";
            barraDeProgresso?.Invoke(quantidadeIdentificados, retorno.Ocorrencias.Count, msgDoProcesso);

            // Occurrences are saved before the header, and both go in one transaction, so the
            // Validado status is never stored without the occurrence changes.
            using (IControleDeTransacao transcacao = _controleDeTransacao.Crie())
            {
                AtualizarOcorrencias(retorno.Ocorrencias);
                Atualizar(retorno);
                transcacao.Complete();
            }
        }

        /// <summary>
        /// Matches each occurrence to a stored title by nosso número. An unmatched occurrence is
        /// marked not identified with a log message. A matched one takes its name, code and status
        /// from the error whose code equals the occurrence's ErroCodigo.
        /// </summary>
        private void ValidarReornoPefin(AdminCreditoRetorno retorno, Action<int, int, string> barraDeProgresso)
        {
            int quantidadeIdentificados = 0;
            var msgDoProcesso = "Iniciando procedimento de validação de ocorrências!";
            barraDeProgresso?.Invoke(quantidadeIdentificados, retorno.Ocorrencias.Count, msgDoProcesso);
            // All titles are loaded in one call before the loop, which only searches this
            // in-memory list.
            List<ArquivosAdministracaoDeCredito> titulosDoRetorno =
                _servicoDeAdminCredito.ObterPorNossoNumero(retorno.Ocorrencias.Select(x => x.NossoNumero).ToList());

            int quantidadeDeOcorrencias = retorno.Ocorrencias.Count;
            var intervaloDeDivisao = Environment.Is64BitProcess ? 500 : 100 ;

            foreach (AdminCreditoRetornoOcorrencia ocorrencia in retorno.Ocorrencias)
            {                   
                    if (quantidadeDeOcorrencias > intervaloDeDivisao)
                    {
                        if(quantidadeIdentificados % intervaloDeDivisao == 0)
                        {
                            msgDoProcesso = $"Validando Transacoes {quantidadeIdentificados} de {quantidadeDeOcorrencias}";
                            barraDeProgresso?.Invoke(quantidadeIdentificados, quantidadeDeOcorrencias, msgDoProcesso);
                        }
                    }
                    else
                    {
                        msgDoProcesso = $"Validando a ocorrência do para o Nosso Número [{ocorrencia.NossoNumero}]";
                        barraDeProgresso?.Invoke(quantidadeIdentificados, retorno.Ocorrencias.Count, msgDoProcesso);
                    }   
                    quantidadeIdentificados++;
                var boletoARetornar = titulosDoRetorno
                    .FirstOrDefault(c =>
                    {
                        var nossoNumero = c.NossoNumero;
                        if (nossoNumero.Length > 16)
                            nossoNumero = nossoNumero.Substring(nossoNumero.Length - TamanhoNossoNumero);
                        return nossoNumero == ocorrencia.NossoNumero;
                    });

                // An unidentified occurrence does not block validation. The return still becomes
                // Validado, and ProcessarRetorno later skips that occurrence.
                if (boletoARetornar == null)
                {
                    ocorrencia.Identificado = false;
                    ocorrencia.LogDoProcessamento = $"Nosso Número [{ocorrencia.NossoNumero}] não identificado!";
                    continue;
                }

                // The error code is compared as text. When no error matches, OcorrenciaNome and
                // OcorrenciaCodigo become null and the status defaults to Recebido.
                var erro = ocorrencia.ErrosRetorno.FirstOrDefault(x => x.ErroCodigo.ToString() == ocorrencia.ErroCodigo);
                ocorrencia.Identificado = true;
                ocorrencia.OcorrenciaNome = erro?.Descricao;
                ocorrencia.OcorrenciaCodigo = erro?.ErroCodigo;
                ocorrencia.LogDoProcessamento = string.Empty;
                ocorrencia.StatusId = erro != null ? erro.StatusTitulo : AdminCreditoStatusEnum.Recebido.To<int>();
            }

            retorno.StatusEnum = AdminCreditoRetornoStatusEnum.Validado;
            retorno.ErroProcessamento = false;

            msgDoProcesso = "Finalizando a atualização do retorno bancário!";
            barraDeProgresso?.Invoke(quantidadeIdentificados, retorno.Ocorrencias.Count, msgDoProcesso);

            // Occurrences and header are saved together, exactly as in the conciliation path.
            using (IControleDeTransacao transcacao = _controleDeTransacao.Crie())
            {
                AtualizarOcorrencias(retorno.Ocorrencias);
                Atualizar(retorno);
                transcacao.Complete();
            }
        }

        /// <summary>
        /// Flags the return as failed and records the connected user's name as the one who ran the
        /// process. The status is left unchanged.
        /// </summary>
        public void AtualizarStatusRetornoComoErro(AdminCreditoRetorno retorno)
        {            
            retorno.ErroProcessamento = true;
            retorno.UsuarioProcesso = _usuarioConectado.UserName;
            _todasAsAdminCreditoRetorno.Atualizar(retorno);
        }

        /// <summary>
        /// Sets the remittance-link flag on a stored return. A code of 0 is treated as "no return"
        /// and returns without any database access.
        /// </summary>
        public void AtualizarStatusDeVinculo(int retornoId, int statusDeVinculo)
        {
            if (retornoId == 0)
                return;

            var retorno = ObterPor(retornoId);
            retorno.VinculadoRemConcilacao = statusDeVinculo;
            _todasAsAdminCreditoRetorno.Atualizar(retorno);
        }
    }
}
