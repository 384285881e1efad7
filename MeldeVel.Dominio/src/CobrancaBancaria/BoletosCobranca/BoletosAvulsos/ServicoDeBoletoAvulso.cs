/*
 * Manages standalone boleto records: querying them with optional filters, saving and importing
 * them, and turning open ones into bank collection boletos. Queries combine injected filter
 * objects whose properties are overwritten on each call, then can fill display text for grids.
 * Salvar validates and fills derived fields from the bank contract, then splits the batch into
 * inserts and updates against what is already stored. The CSV import goes through Salvar, while
 * the single save-and-process path calls the same filling step directly. Processar and
 * SalvarEProcessarIndividual convert records to DocumentoOuParcela, hand them to the collection
 * boleto service and write the resulting status back.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletoAvulsos;
using MeldeVel.Infra.Tipos.Extensoes;
using FluentValidation;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos
{
    public class ServicoDeBoletoAvulso : IServicoDeBoletoAvulso
    {
        private readonly ITodosOsBoletoAvulso _todosOsBoletoAvulso;
        private readonly IValidator<BoletoAvulso> _validatorBoletoAvulso;
        /// <summary>
        /// The filter fields hold single injected instances reused across queries. ObterFiltros
        /// writes the criteria into their properties on each call, so values from one query stay on
        /// an instance until a later call overwrites them.
        /// </summary>
        private readonly IFiltraBoletoAvulsoPorCodigoParceiro _filtraBoletoAvulsoPorCodigoParceiro;
        private readonly IFiltraBoletoAvulsoPorDataBoleto _filtraBoletoAvulsoPorDataBoleto;
        private readonly IFiltraBoletoAvulsoPorEmpresa _filtraBoletoAvulsoPorEmpresa;
        private readonly IFiltraBoletoAvulsoPorFormaDePagamento _filtraBoletoAvulsoPorFormaDePagamento;
        private readonly IFiltraBoletoAvulsoPorStatusIds _filtraBoletoAvulsoPorStatusIds;
        private readonly IFiltraBoletoAvulsoPorIds _filtraBoletoAvulsoPorIds;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly ILeitorDeBoletoAvulsoImportacao _leitorDeBoletoAvulsoImportacao;
        private readonly ITodosOsParceiros _todosOsParceiros;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        private readonly ITodasAsFormasDePagamento _todasAsFormasDePagamento;
        private readonly IServicoDeInfraArquivo _servicoDeInfraArquivo;

        /// <summary>
        /// Import template CSV held as Base64 text; ObterModeloCsvParaImportacao decodes it to
        /// bytes and writes it to a temporary file.
        /// </summary>
        private const string conteudoArquivoModeloBase64 = @"Q29udHJhdG9JZDtEYXRhO1ZlbmNpbWVudG87RW1wcmVzYUlkO1ZhbG9yIFBhcmNlbGE7Q29kaWdvIFBhcmNlaXJvO1BhcmNlbGE7T2JzZXJ2YWNvZXMNCjk5OTk7MDUvMDEvMjAyMjswNS8wMS8yMDIyOzQ7UiQgMS4wMDAsMzM7YzMzMzM7MTtUZXN0ZQ0KOTswNS8wMS8yMDIyOzIwLzAxLzIwMjI7MTtSJCA0MDAsMDA7QzU7MTsNCg==";

        public ServicoDeBoletoAvulso(ITodosOsBoletoAvulso todosOsBoletoAvulso,
            IValidator<BoletoAvulso> validatorBoletoAvulso,
            IFiltraBoletoAvulsoPorCodigoParceiro filtraBoletoAvulsoPorCodigoParceiro,
            IFiltraBoletoAvulsoPorDataBoleto filtraBoletoAvulsoPorDataBoleto,
            IFiltraBoletoAvulsoPorEmpresa filtraBoletoAvulsoPorEmpresa,
            IFiltraBoletoAvulsoPorFormaDePagamento filtraBoletoAvulsoPorFormaDePagamento,
            IFiltraBoletoAvulsoPorStatusIds filtraBoletoAvulsoPorStatusIds,
            IFiltraBoletoAvulsoPorIds filtraBoletoAvulsoPorIds,
            IServicoDeContratoBancario servicoDeContratoBancario,
            IServicoDeBoletoDeCobranca servicoDeBoletoDeCobranca,
            IServicoDeEmpresaLocal servicoDeEmpresaLocal,
            ILeitorDeBoletoAvulsoImportacao leitorDeBoletoAvulsoImportacao,
            ITodosOsParceiros todosOsParceiros,
            ITodosOsEnumeradores todosOsEnumeradores,
            ITodasAsFormasDePagamento todasAsFormasDePagamento,
            IServicoDeInfraArquivo servicoDeInfraArquivo)
        {
            _todosOsBoletoAvulso = todosOsBoletoAvulso;
            _validatorBoletoAvulso = validatorBoletoAvulso;
            _filtraBoletoAvulsoPorCodigoParceiro = filtraBoletoAvulsoPorCodigoParceiro;
            _filtraBoletoAvulsoPorDataBoleto = filtraBoletoAvulsoPorDataBoleto;
            _filtraBoletoAvulsoPorEmpresa = filtraBoletoAvulsoPorEmpresa;
            _filtraBoletoAvulsoPorFormaDePagamento = filtraBoletoAvulsoPorFormaDePagamento;
            _filtraBoletoAvulsoPorStatusIds = filtraBoletoAvulsoPorStatusIds;
            _filtraBoletoAvulsoPorIds = filtraBoletoAvulsoPorIds;
            _servicoDeContratoBancario = servicoDeContratoBancario;
            _servicoDeBoletoDeCobranca = servicoDeBoletoDeCobranca;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _leitorDeBoletoAvulsoImportacao = leitorDeBoletoAvulsoImportacao;
            _todosOsParceiros = todosOsParceiros;
            _todosOsEnumeradores = todosOsEnumeradores;
            _todasAsFormasDePagamento = todasAsFormasDePagamento;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
        }

        /// <summary>
        /// Builds the filter array from the criteria, runs it against the repository and, when the
        /// caller asks, fills each result's display text. Processar reuses it to reload records by
        /// id and status.
        /// </summary>
        public List<BoletoAvulso> ObterPor(FiltroBoletoAvulso filtroBoletoAvulso)
        {
            var filtros = ObterFiltros(filtroBoletoAvulso);

            var boletos = _todosOsBoletoAvulso.ObterPor(filtros);

            PreencherCombos(boletos, filtroBoletoAvulso.PreencherCombos);

            return boletos;
        }

        /// <summary>
        /// Fills the *Combo display strings from lookups loaded once for the whole list rather than
        /// once per record.
        /// </summary>
        private void PreencherCombos(List<BoletoAvulso> titulosAvulsos, bool preencherCombos)
        {
            // Returns before any lookup when there is nothing to fill or the caller did not ask
            // for it.
            if (!titulosAvulsos.Any() || !preencherCombos) return;

            var listaStatusTitulo = _todosOsEnumeradores.ObterTodos<StatusBoletoAvulsoEnum>();
            var listaModalidadesTitulo = _todosOsEnumeradores.ObterTodos<ModalidadeDeBoletoEnum>();
            var empresasLocais = _servicoDeEmpresaLocal.ObterPor(titulosAvulsos.Select(t=>t.EmpresaId).ToList());
            // Only receipt-by-boleto payment forms are loaded, so a record whose FormaDePagamento
            // is outside that set gets an empty FormaDePagamentoCombo.
            var formasDePagamento = _todasAsFormasDePagamento.ObterPorTipo(TiposDaFormaDePagamento.Recebimento, MeiosDaFormaDePagamento.Boleto, null);

            titulosAvulsos.ForEach(titulo =>
            {
                var empresaLocal = empresasLocais.FirstOrDefault(e => e.Codigo == titulo.EmpresaId);
                var formaDePagamento = formasDePagamento.FirstOrDefault(f => f.Codigo == titulo.FormaDePagamento);

                // Each display value falls back to an empty string when no match is found. Company
                // and payment form read as code then name, e.g. company 7 named Alfa gives "7 -
                // Alfa".
                titulo.StatusCombo = listaStatusTitulo.FirstOrDefault(s => s.ID.To<int>() == titulo.StatusId)?.Description ?? string.Empty;
                titulo.TipoCombo = listaModalidadesTitulo.FirstOrDefault(s => s.ID.To<int>() == titulo.TipoId)?.Description ?? string.Empty;
                titulo.EmpresaCombo = empresaLocal != null ? $"{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}" : string.Empty;
                titulo.FormaDePagamentoCombo = formaDePagamento != null ? $"{formaDePagamento.Codigo} - {formaDePagamento.Descricao}" : string.Empty;
            });
        }

        /// <summary>
        /// Adds a filter only for criteria that were supplied (a non-empty string, a non-empty
        /// list, a set date), so an empty FiltroBoletoAvulso yields an empty array. The returned
        /// filters are the shared field instances, not copies.
        /// </summary>
        private IFiltraBoletoAvulso[] ObterFiltros(FiltroBoletoAvulso filtroBoletoAvulso)
        {
            var filtros = new List<IFiltraBoletoAvulso>();
            if (!string.IsNullOrEmpty(filtroBoletoAvulso.CodigoParceiro))
            {
                _filtraBoletoAvulsoPorCodigoParceiro.CodigoParceiro = filtroBoletoAvulso.CodigoParceiro;
                filtros.Add(_filtraBoletoAvulsoPorCodigoParceiro);
            }

            // DateTime.MinValue means "no bound". Either end may be given alone; a bound not given
            // is cleared.
            if (filtroBoletoAvulso.DataBoletoDe != DateTime.MinValue || filtroBoletoAvulso.DataBoletoAte != DateTime.MinValue)
            {
                _filtraBoletoAvulsoPorDataBoleto.DataDeInicio = filtroBoletoAvulso.DataBoletoDe != DateTime.MinValue ? filtroBoletoAvulso.DataBoletoDe : null;
                _filtraBoletoAvulsoPorDataBoleto.DataDeTermino = filtroBoletoAvulso.DataBoletoAte != DateTime.MinValue ? filtroBoletoAvulso.DataBoletoAte : null;
                filtros.Add(_filtraBoletoAvulsoPorDataBoleto);
            }

            if (filtroBoletoAvulso.EmpresasId.Any())
            {
                _filtraBoletoAvulsoPorEmpresa.EmpresasId = filtroBoletoAvulso.EmpresasId;
                filtros.Add(_filtraBoletoAvulsoPorEmpresa);
            }

            if (filtroBoletoAvulso.StatusIds.Any())
            {
                _filtraBoletoAvulsoPorStatusIds.StatusIds = filtroBoletoAvulso.StatusIds;
                filtros.Add(_filtraBoletoAvulsoPorStatusIds);
            }

            if (!string.IsNullOrEmpty(filtroBoletoAvulso.FormaDePagamento))
            {
                _filtraBoletoAvulsoPorFormaDePagamento.FormaDePagamento = filtroBoletoAvulso.FormaDePagamento;
                filtros.Add(_filtraBoletoAvulsoPorFormaDePagamento);
            }

            if (filtroBoletoAvulso.Ids.Any())
            {
                _filtraBoletoAvulsoPorIds.Ids = filtroBoletoAvulso.Ids;
                filtros.Add(_filtraBoletoAvulsoPorIds);
            }

            return filtros.ToArray();
        }

        /// <summary>
        /// Generates collection boletos for the given records that are still open and not flagged
        /// with an error. Failures are recorded per record instead of stopping the batch.
        /// </summary>
        public Tuple<List<BoletoDeCobranca>, List<DocumentoExcessao>> Processar(List<BoletoAvulso> boletoAvulsos)
        {
            // Reloads from storage instead of trusting the passed objects, so the status filter
            // leaves out any record already processed or removed since it was displayed.
            var boletosAbertos = ObterPor(new FiltroBoletoAvulso
            {
                Ids = boletoAvulsos.Select(c => c.Codigo).ToList(),
                StatusIds = new List<int> { (int)StatusBoletoAvulsoEnum.Aberto }
            });

            // Records flagged with a processing error are skipped until Salvar clears the flag on
            // an existing record.
            var boletosParaProcessar = boletosAbertos.Where(c => !c.ErroProcessamento);

            if(!boletosParaProcessar.Any()) throw new Exception("Nenhum boleto com status em Aberto para processar!");

            var contratoIds = boletosParaProcessar.Select(c => c.ContratoId).ToList();
            // Contracts are fetched once for all records. The exception below fires only when none
            // at all is found; a single missing contract fails just its own record inside the
            // loop.
            var contratos = _servicoDeContratoBancario.ObterPor(contratoIds, false);

            if (!contratos.Any()) throw new Exception($"Nenhum contrato com o(s) código(s) [{string.Join(",", contratoIds)}] foi encontrado");

            var empresas = _servicoDeEmpresaLocal.ObterPor(boletosParaProcessar.Select(c => c.EmpresaId).ToList());

            var boletoAvulsoProcessado = new List<BoletoAvulso>();
            var boletosDeCobranca = new List<BoletoDeCobranca>();
            var documentosExcessao = new List<DocumentoExcessao>();

            // Each record is handled on its own: any exception from lookup or generation is
            // caught, its message is stored in Log, the error flag is set, and the loop goes on.
            foreach (var boletoAvulso in boletosParaProcessar)
            {
                try
                {
                    var empresa = empresas.FirstOrDefault(c => c.Codigo == boletoAvulso.EmpresaId);
                    if (empresa == null) throw new Exception($"Empresa local [{boletoAvulso.EmpresaId}] não encontrada!");

                    var contrato = contratos.FirstOrDefault(c => c.Codigo == boletoAvulso.ContratoId);
                    if (contrato == null) throw new Exception($"Contrato [{boletoAvulso.ContratoId}] não encontrado!");

                    // The full contract list is passed; ObterDocumentoOuParcelaDe picks the one
                    // matching the record's ContratoId.
                    var documentoOuParcelas = ObterDocumentoOuParcelaDe(new List<BoletoAvulso>{ boletoAvulso }, empresa, contratos);

                    // Called with a one-item list, so the first boleto in the result is the one
                    // whose NossoNumero is copied back to the record below.
                    var boletos = _servicoDeBoletoDeCobranca.GerarBoleto(documentoOuParcelas, empresa, 0,0,0,contratoId: boletoAvulso.ContratoId);
                    
                    boletosDeCobranca.AddRange(boletos.Item1);
                    documentosExcessao.AddRange(boletos.Item2);

                    boletoAvulso.NossoNumero = boletos.Item1.FirstOrDefault().NossoNumero;
                    boletoAvulso.Status = StatusBoletoAvulsoEnum.Processado;
                    boletoAvulsoProcessado.Add(boletoAvulso);
                }
                catch (Exception ex)
                {
                    boletoAvulso.ErroProcessamento = true;
                    boletoAvulso.Log = ex.Message;
                    
                    boletoAvulsoProcessado.Add(boletoAvulso);
                }
            }
            // Successes and failures are written back in one update, so the new status and
            // NossoNumero, or the error flag and Log, both persist.
            _todosOsBoletoAvulso.Atualizar(boletoAvulsoProcessado);

            return Tuple.Create(boletosDeCobranca, documentosExcessao);
        }

        /// <summary>
        /// Deletes every given record not marked Processado, whatever its other status. Throws when
        /// the list is empty or every record in it is processed.
        /// </summary>
        public void Remover(List<BoletoAvulso> boletoAvulsos)
        {
            var boletoAvulsoRemover = boletoAvulsos.Where(c => c.Status != StatusBoletoAvulsoEnum.Processado).ToList();
            if (!boletoAvulsoRemover.Any()) throw new Exception("Nem um boleto com status [Em Aberto] para remover");

            _todosOsBoletoAvulso.RemoverPor(boletoAvulsoRemover);
        }

        /// <summary>
        /// Every record is validated and filled before any write, so a validation failure throws
        /// with nothing stored. Records are then split by whether their Codigo already exists in
        /// storage.
        /// </summary>
        public void Salvar(List<BoletoAvulso> boletoAvulsos)
        {
            // One date for the whole batch, used as Data for records that have none.
            var dataBoleto = DateTime.Today;

            var contratos = _servicoDeContratoBancario.ObterPor(new FiltroContratoBancario { Codigos = boletoAvulsos.Select(c => c.ContratoId).ToList() });

            boletoAvulsos.ForEach(boletoAvulso =>
            {
                _validatorBoletoAvulso.ValidateAndThrow(boletoAvulso);

                PreencherDadosComplementares(boletoAvulso, contratos, dataBoleto);
            });

            // Existing rows are loaded once, before inserting, so Adicionar and Atualizar see the
            // same snapshot and a just-inserted record is not also updated. Duplicate codes are
            // collapsed for the lookup.
            var boletoAvulsoBanco = _todosOsBoletoAvulso.ObterPor(boletoAvulsos.GroupBy(c => c.Codigo).Select(c => c.Key).ToList());

            Adicionar(boletoAvulsos, boletoAvulsoBanco);

            Atualizar(boletoAvulsos, boletoAvulsoBanco);
        }

        /// <summary>
        /// Derives fields from the contract and from defaults. Salvar and
        /// SalvarEProcessarIndividual call it after validation.
        /// </summary>
        private void PreencherDadosComplementares(BoletoAvulso boletoAvulso, List<ContratoBancario> contratos, DateTime dataBoleto)
        {
            var contrato = contratos.FirstOrDefault(c => c.Codigo == boletoAvulso.ContratoId);
            // A description already on the record is kept; the contract fills it only when it is
            // blank.
            if (contrato != null && string.IsNullOrEmpty(boletoAvulso.ContratoDescricao))
            {
                boletoAvulso.ContratoDescricao = contrato.Descricao;
            }

            // Payment form and modality are always overwritten from the contract, becoming null
            // and 0 when no contract matches.
            boletoAvulso.FormaDePagamento = contrato?.FormaDePagamento;
            boletoAvulso.TipoId = contrato?.ModalidadeId ?? 0;
            boletoAvulso.Data = !boletoAvulso.Data.HasValue ? dataBoleto : boletoAvulso.Data;
            // A new record (Codigo 0) starts as Aberto; an existing one keeps its status.
            if (boletoAvulso.Codigo == 0) boletoAvulso.Status = StatusBoletoAvulsoEnum.Aberto;

            // Saving an existing record clears its error flag and Log, making it eligible for
            // Processar again. New records keep them, which preserves errors set during CSV
            // import.
            if (boletoAvulso.Codigo > 0)
            {
                boletoAvulso.Log = string.Empty;
                boletoAvulso.ErroProcessamento = false;
            }

            // The partner name is looked up only when a code is given and no name is present, so
            // the RazaoSocial set by the import is not replaced by NomeFantasia.
            if(!string.IsNullOrEmpty(boletoAvulso.ParceiroCodigo) && string.IsNullOrEmpty(boletoAvulso.ParceiroNome))
                boletoAvulso.ParceiroNome = _todosOsParceiros.ObterPor(boletoAvulso.ParceiroCodigo, null)?.NomeFantasia;
        }

        /// <summary>
        /// Updates the incoming records whose Codigo exists in the stored snapshot, and does
        /// nothing when none match.
        /// </summary>
        private void Atualizar(List<BoletoAvulso> boletoAvulsos, List<BoletoAvulso> boletoAvulsoBanco)
        {
            var boletosAvulsoIds = boletoAvulsoBanco.Select(c => c.Codigo);

            var boletosAtualizar = boletoAvulsos.Where(c => boletosAvulsoIds.Contains(c.Codigo)).ToList();
            if (!boletosAtualizar.Any()) return;

            _todosOsBoletoAvulso.Atualizar(boletosAtualizar);
        }

        private void Remover(List<BoletoAvulso> boletoAvulsos, List<BoletoAvulso> boletoAvulsoBanco)
        {
            var boletosAvulsoIds = boletoAvulsos.Select(c => c.Codigo);

            var boletosRemover= boletoAvulsoBanco.Where(c => !boletosAvulsoIds.Contains(c.Codigo)).ToList();
            if (!boletosRemover.Any()) return;

            _todosOsBoletoAvulso.RemoverPor(boletosRemover);
        }

        /// <summary>
        /// Inserts the incoming records whose Codigo is absent from the stored snapshot, which
        /// covers new records with Codigo 0.
        /// </summary>
        private void Adicionar(List<BoletoAvulso> boletoAvulsos, List<BoletoAvulso> boletoAvulsoBanco)
        {
            var boletosAvulsoIds = boletoAvulsoBanco.Select(c => c.Codigo);

            var boletolAvulso = boletoAvulsos.Where(c => !boletosAvulsoIds.Contains(c.Codigo)).ToList();
            if (!boletolAvulso.Any()) return;

            _todosOsBoletoAvulso.Adicionar(boletolAvulso);
        }

        /// <summary>
        /// Maps each record to the DocumentoOuParcela shape the boleto service expects, taking
        /// database and branch from empresaLocal and tagging it as BoletoAvulso. DataVencimento and
        /// Data must be set, because .Value throws InvalidOperationException on null; Data is
        /// normally filled by PreencherDadosComplementares. ContratoBancario is null when no
        /// contract matches.
        /// </summary>
        public List<DocumentoOuParcela> ObterDocumentoOuParcelaDe(List<BoletoAvulso> boletoAvulsos,
            EmpresaLocal empresaLocal, List<ContratoBancario> contratos)
        {
            return boletoAvulsos.Select(b => new DocumentoOuParcela
            {
                ContratoBancario = contratos.FirstOrDefault(c => c.Codigo == b.ContratoId),
                BancoDeDados = empresaLocal.BancoDeDados,
                DocumentoId = b.Codigo,
                EmpresaId = b.EmpresaId,
                FilialId = empresaLocal.CodigoDaFilial,
                FormaDePagamento = b.FormaDePagamento,
                VencimentoDaParcela = b.DataVencimento.Value,
                ValorTotal = b.ValorDocumento,
                ParceiroCodigo = b.ParceiroCodigo,
                ParceiroNome = b.ParceiroNome,
                ParcelaId = b.ParcelaId,
                Observacao = b.Observacoes,
                TipoDeDocumentoEnum = TipoDeDocumentoDeBoletoEnum.BoletoAvulso,
                DataDocumento = b.Data.Value,
                DataLancamento = b.Data.Value
            }).ToList();
        }

        /// <summary>
        /// Reads a CSV into records, resolves contracts and partners in two batch lookups, and
        /// saves every row through Salvar. Rows with a missing contract or partner are still saved,
        /// but flagged with an error.
        /// </summary>
        public void ImportarBoletoAvulsoArquivoCsv(string nomeELocalArquivo)
        {
            // LerArquivo must run first, because it fills the reader's BoletosAvulsoImportacao
            // list that is read on the next line.
            _leitorDeBoletoAvulsoImportacao.LerArquivo(nomeELocalArquivo);

            var titulosAvulsoImportacoes = _leitorDeBoletoAvulsoImportacao.BoletosAvulsoImportacao;

            var contratos = _servicoDeContratoBancario.ObterPor(titulosAvulsoImportacoes.Select(c => c.ContratoId).ToList(), false);
            var parceiros = _todosOsParceiros.ObterTodosPor(titulosAvulsoImportacoes.Select(c => c.CodigoParceiro).ToList(), null);

            string log = string.Empty;

            var TitulosAvulso = new List<BoletoAvulso>();

            foreach (BoletoAvulsoImportacao boletoAvulsoImportacao in titulosAvulsoImportacoes)
            {
                var boletoAvulso = new BoletoAvulso
                {
                    ContratoId = boletoAvulsoImportacao.ContratoId,
                    Data = boletoAvulsoImportacao.Data,
                    DataVencimento = boletoAvulsoImportacao.DataVencimento,
                    EmpresaId = boletoAvulsoImportacao.EmpresaId,
                    ParceiroCodigo = boletoAvulsoImportacao.CodigoParceiro,
                    ParcelaId = boletoAvulsoImportacao.ParcelaId,
                    ValorDaParcela = boletoAvulsoImportacao.ValorDaParcela
                };

                var contrato = contratos.FirstOrDefault(c => c.Codigo == boletoAvulso.ContratoId);
                // Messages accumulate per row: with contract 12 and partner P1 both missing, Log
                // becomes "Contrato [12] não encontrado --Parceiro [P1] não encontrato".
                if (contrato == null) log += $"Contrato [{boletoAvulso.ContratoId}] não encontrado";
                else boletoAvulso.ContratoDescricao = contrato.Descricao;

                var parceiro = parceiros.FirstOrDefault(c => c.Codigo == boletoAvulso.ParceiroCodigo);
                if(parceiro == null) log += $" --Parceiro [{boletoAvulso.ParceiroCodigo}] não encontrato";
                else boletoAvulso.ParceiroNome = parceiro.RazaoSocial;

                if (!string.IsNullOrEmpty(log))
                {
                    boletoAvulso.Log = log;
                    boletoAvulso.ErroProcessamento = true;
                }

                // Reset so that one row's errors do not carry over to the next row.
                log = string.Empty;

                TitulosAvulso.Add(boletoAvulso);
            }

            // Imported rows have Codigo 0, so Salvar inserts them all and keeps the error flags
            // set above. A single row failing validation aborts the whole import.
            Salvar(TitulosAvulso);
        }

        /// <summary>
        /// Validates, inserts and generates the boleto for one record in a single call, without
        /// going through Processar. Returns the first generated boleto, or the default when none is
        /// produced.
        /// </summary>
        public BoletoDeCobranca SalvarEProcessarIndividual(BoletoAvulso boletoAvulso)
        {
            _validatorBoletoAvulso.ValidateAndThrow(boletoAvulso);

            var empresaLocal = _servicoDeEmpresaLocal.ObterPor(boletoAvulso.EmpresaId);
            if (empresaLocal == null)
                throw new Exception($"Empresa [{boletoAvulso.EmpresaId}] não encontrada na configurações do BankPlus");

            var contrato = _servicoDeContratoBancario.ObterPor(boletoAvulso.ContratoId, true, false);
            if (contrato == null)
                throw new Exception($"Contrato [{boletoAvulso.ContratoId}] não encontrado na configurações do BankPlus");

            var dataBoleto = DateTime.Today;

            PreencherDadosComplementares(boletoAvulso, new List<ContratoBancario> { contrato }, dataBoleto);

            // Adicionar returns the new id, and the stored record is reloaded so DocumentoId
            // carries the generated Codigo rather than the 0 of the incoming object.
            var boletoAvulsoId = _todosOsBoletoAvulso.Adicionar(boletoAvulso);

            var boletoAvulsoSalvo = _todosOsBoletoAvulso.ObterPor(boletoAvulsoId);

            var documentoOuParcelas = ObterDocumentoOuParcelaDe(new List<BoletoAvulso> { boletoAvulsoSalvo },
                empresaLocal, new List<ContratoBancario> { contrato });

            var boletos = _servicoDeBoletoDeCobranca.GerarBoleto(documentoOuParcelas, empresaLocal, 0, 0, 0, contratoId: boletoAvulso.ContratoId);

            // Marked Processado only after generation succeeds. An exception from GerarBoleto
            // leaves the inserted record with the status set before insert, which is Aberto for a
            // new record.
            boletoAvulsoSalvo.Status = StatusBoletoAvulsoEnum.Processado;

            _todosOsBoletoAvulso.Atualizar(new List<BoletoAvulso> { boletoAvulsoSalvo });

            return boletos.Item1.FirstOrDefault();
        }

        /// <summary>
        /// Writes the embedded template to a file in the temporary folder and returns the string
        /// that EscreverArquivo gives back.
        /// </summary>
        public string ObterModeloCsvParaImportacao()
        {
            var pathLocalArquivo = _servicoDeInfraArquivo.CombinarComCaminhoTemporario("Planilha_boletos_avulsos.csv");

            var bytes = Convert.FromBase64String(conteudoArquivoModeloBase64);

            return _servicoDeInfraArquivo.EscreverArquivo(pathLocalArquivo, bytes);
        }
    }
}
