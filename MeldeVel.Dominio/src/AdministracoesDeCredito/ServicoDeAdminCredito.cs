/*
 * Fetches, filters, saves, removes and changes the status of administração de crédito records,
 * passing reads and writes to the injected record and history stores. Searches by a filter object
 * first turn its filled-in fields into a list of injected filter objects and pass them to the
 * record store together. Status changes reload the records by nosso número, update only those not
 * cancelled, write history rows first, then save the records. The filter objects are single
 * instances kept in fields and set again on each search, so their values are those of the latest
 * search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.AdministracoesDeCredito.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.AdministracoesDeCredito
{
    /// <summary>
    /// Application service over administração de crédito records; each collaborator, including
    /// every filter, comes in through the constructor and is kept for the life of the instance.
    /// </summary>
    public class ServicoDeAdminCredito : IServicoDeAdminCredito
    {
        private readonly ITodosOsArquivosAdminCredito _todosOSArquivosAdminCredito;
        private readonly ITodosOsArquivosAdminCreditoHistorico _todosOSArquivosAdminCreditoHistorico;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IUsuarioConectado _usuarioConectado;

        /// <summary>
        /// These filter instances are shared by every call to ObterListaDeFiltros, which overwrites
        /// their properties before adding them to the list it returns.
        /// </summary>
        private readonly IFiltraAdministracaoDeCreditoPorParceiro _filtraAdminCreditoPorParceiro;
        private readonly IFiltraAdministracaoDeCreditoPorConvenio _filtraAdminCreditoPorConvenio;
        private readonly IFiltraAdministracaoDeCreditoPorEmissao _filtraAdminCreditoPorEmissao;
        private readonly IFiltraAdministracaoDeCreditoPorEmpressaId _filtraAdminCreditoPorEmpresaId;
        private readonly IFiltraAdministracaoDeCreditoPorStatus _filtraAdminCreditoPorStatus;
        private readonly IFiltraAdministracaoDeCreditoPorVencimento _filtraAdminCreditoPorVencimento;

        public ServicoDeAdminCredito(ITodosOsArquivosAdminCredito todosOSArquivosAdminCredito,
            ITodosOsArquivosAdminCreditoHistorico todosOSArquivosAdminCreditoHistorico,
            IControleDeTransacao controleDeTransacao,
            IServicoDeEmpresaLocal servicoDeEmpresaLocal,
            IUsuarioConectado usuarioConectado,
            IFiltraAdministracaoDeCreditoPorParceiro filtraAdminCreditoPorParceiro,
            IFiltraAdministracaoDeCreditoPorConvenio filtraAdminCreditoPorConvenio,
            IFiltraAdministracaoDeCreditoPorEmissao filtraAdminCreditoPorEmissao,
            IFiltraAdministracaoDeCreditoPorEmpressaId filtraAdminCreditoPorEmpresaId,
            IFiltraAdministracaoDeCreditoPorStatus filtraAdminCreditoPorStatus,
            IFiltraAdministracaoDeCreditoPorVencimento filtraAdminCreditoPorVencimento)
        {
            _todosOSArquivosAdminCredito = todosOSArquivosAdminCredito;
            _todosOSArquivosAdminCreditoHistorico = todosOSArquivosAdminCreditoHistorico;
            _controleDeTransacao = controleDeTransacao;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _usuarioConectado = usuarioConectado;
            _filtraAdminCreditoPorParceiro = filtraAdminCreditoPorParceiro;
            _filtraAdminCreditoPorParceiro = filtraAdminCreditoPorParceiro;
            _filtraAdminCreditoPorConvenio = filtraAdminCreditoPorConvenio;
            _filtraAdminCreditoPorEmissao = filtraAdminCreditoPorEmissao;
            _filtraAdminCreditoPorEmpresaId = filtraAdminCreditoPorEmpresaId;
            _filtraAdminCreditoPorStatus = filtraAdminCreditoPorStatus;
            _filtraAdminCreditoPorVencimento = filtraAdminCreditoPorVencimento;
        }


        public List<ArquivosAdministracaoDeCredito> ObterPor(List<string> seriaisNf) =>
            _todosOSArquivosAdminCredito.ObterPor(seriaisNf);

        /// <summary>
        /// Looks up records by nosso número in batches, so that no single store query gets more
        /// than 1000 values; results from all batches are joined in input order of the batches.
        /// </summary>
        public List<ArquivosAdministracaoDeCredito> ObterPorNossoNumero(List<string> nossoNumeros)
        {
            var itensObtidos = new List<ArquivosAdministracaoDeCredito>();

            // An empty input returns an empty list without touching the store.
            if (!nossoNumeros.Any())
                return itensObtidos;

            const int registrosPorConsulta = 1000; //workaround necessário para o oracle

            var totalDeRegistros = nossoNumeros.Count;
            var inicioRegistro = 0;

            // With 2500 numbers the loop takes 1000, 1000 and 500 items, making three store calls
            // and moving inicioRegistro to 1000, 2000, then 2500.
            while (inicioRegistro < totalDeRegistros)
            {
                var registrosASeremBuscados = nossoNumeros
                    .Skip(inicioRegistro)
                    .Take(registrosPorConsulta)
                    .ToList();

                // The position moves by the real batch size, so the last, shorter batch ends the
                // loop exactly at the total.
                inicioRegistro += registrosASeremBuscados.Count;

                var registrosObtidos = _todosOSArquivosAdminCredito.ObterPorNossoNumero(registrosASeremBuscados);
                itensObtidos.AddRange(registrosObtidos);
            }

            return itensObtidos;
        }


        public List<ArquivosAdministracaoDeCredito> ObterPor(int remessaId) =>
            _todosOSArquivosAdminCredito.ObterTodosPor(remessaId);

        /// <summary>
        /// A null filter object gives an empty filter list, and that empty array is still passed to
        /// the store.
        /// </summary>
        public List<ArquivosAdministracaoDeCredito> ObterPor(FiltroAdministracaoDeCredito filtros)
        {
            var lista = ObterListaDeFiltros(filtros);

            return _todosOSArquivosAdminCredito.ObterPor(lista.ToArray());
        }

        public List<ArquivosAdministracaoDeCredito> ObterPor(List<int> boletoIds, int movimentoId) =>
            _todosOSArquivosAdminCredito.ObterPor(boletoIds, movimentoId);

        public void Salvar(List<ArquivosAdministracaoDeCredito> arquivosAdminCreditos) =>
            _todosOSArquivosAdminCredito.Incluir(arquivosAdminCreditos);

        public void Atualizar(List<ArquivosAdministracaoDeCredito> arquivosAdminCreditos) =>
            _todosOSArquivosAdminCredito.Atualizar(arquivosAdminCreditos);

        /// <summary>
        /// Reloads the given records from the store by nosso número, sets the new status and
        /// operation on those not cancelled, saves them, and throws afterwards if any were
        /// cancelled.
        /// </summary>
        public void AtualizarStatusAdminCredito(List<ArquivosAdministracaoDeCredito> administracaoDeCreditos,
            AdminCreditoStatusEnum adminCreditoStatusEnum, bool gerarHistorico = true, string mensagemHistorico = " ",
            string codigoOperacao = null)
        {
            // Records already in one of these statuses are left unchanged and reported in the
            // exception at the end.
            var statusNaoPermitido = new List<AdminCreditoStatusEnum>()
            {
                AdminCreditoStatusEnum.Cancelado
            };

            // Works on the stored copies, not the passed-in objects, so the status check uses the
            // values held in the store.
            var existentes = this.ObterPorNossoNumero(administracaoDeCreditos.Select(x => x.NossoNumero).ToList());

            var naoPermitidos = existentes.Where(c => statusNaoPermitido.Contains(c.AdminCreditoStatusEnum)).ToList();
            var permitidos = existentes
                .Where(c => !statusNaoPermitido.Contains(c.AdminCreditoStatusEnum)).ToList();

            permitidos.ForEach(c =>
            {
                c.AdminCreditoStatus = adminCreditoStatusEnum.To<int>();
                // A codigoOperacao equal to the Baixa code gives Baixa; any other value, and also
                // null, where the comparison is false, gives Liquidacao.
                c.OperacaoId = codigoOperacao?.To<int>() == EnumTipoDeOperacao.Baixa.To<int>()
                    ? EnumTipoDeOperacao.Baixa.To<int>()
                    : EnumTipoDeOperacao.Liquidacao.To<int>();
            });

            // The caller's list is emptied and refilled from what Copy2 returns for the reloaded
            // records, cancelled ones included, so the caller sees the values after the status
            // change.
            administracaoDeCreditos.Clear();
            administracaoDeCreditos.AddRange(existentes.Copy2());

            // History rows and record updates run inside one transaction scope; GerarHistorico
            // opens its own scope within it.
            using (var transacao = _controleDeTransacao.Crie())
            {
                if (gerarHistorico)
                    GerarHistorico(permitidos, mensagemHistorico);

                this.Atualizar(permitidos);
                transacao.Complete();
            }

            // The throw comes after the transaction has been completed, so the allowed records are
            // already saved when the caller gets the exception.
            if (naoPermitidos.Any())
                throw new Exception(
                    $"Não e possivel alterar o status para a(s) remesa(s) [{string.Join(", ", naoPermitidos.Select(c => c.Codigo))}], com status [{string.Join("/", statusNaoPermitido.Select(c => c.GetDescription()))}]");
        }

        public void RemoverAdminCredito(List<ArquivosAdministracaoDeCredito> administracaoDeCreditos)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todosOSArquivosAdminCredito.Remover(administracaoDeCreditos);
                transacao.Complete();
            }
        }

        /// <summary>
        /// Builds one history row per record, copying its identifiers, and stamps each with the
        /// connected user and the local current time, then inserts them all in a single call.
        /// </summary>
        public void GerarHistorico(List<ArquivosAdministracaoDeCredito> administracaoDeCreditos, string mensagem = "")
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                var historicos = new List<ArquivosAdministracaoDeCreditoHistorico>();

                administracaoDeCreditos.ForEach(b =>
                {
                    var historico = new ArquivosAdministracaoDeCreditoHistorico()
                    {
                        BoletoId = b.BoletoId,
                        DocumentoId = b.DocumentoId,
                        ConvenioId = b.ConvenioId,
                        RemessaId = b.RemessaId,
                        DataRemessa = b.DataRemessa,
                        Mensagem = mensagem,
                        AdminCreditoStatus = b.AdminCreditoStatus ?? 0m.To<int>(),
                        Usuario = _usuarioConectado.UserName,
                        DataHistorico = DateTime.Now,
                        TipoDocumentoId = b.TipoDocumentoId,
                        TipoMovimentoId = b.TipoMovimentoId ?? EnumTipoDeMovimentoGenerico.Nenhum.To<int>(),
                        CotasAReceberId = b.ContasAReceberId,
                        EmpresaId = b.EmpresaId
                    };

                    historicos.Add(historico);
                });

                _todosOSArquivosAdminCreditoHistorico.Incluir(historicos);
                transacao.Complete();
            }
        }

        #region Métodos Private

        /// <summary>
        /// Turns each filled-in field of the filter object into one configured filter, so that
        /// empty fields add no condition.
        /// </summary>
        private List<IFiltraAdministracaoDeCredito> ObterListaDeFiltros(FiltroAdministracaoDeCredito filtros)
        {
            var listaDeFiltros = new List<IFiltraAdministracaoDeCredito>();

            if (filtros is null)
                return listaDeFiltros;

            // Company filtering starts from either explicit ids or a company database name, or
            // both.
            if (filtros.EmpresaIds.Any() || !string.IsNullOrEmpty(filtros.BancoDeDadosEmpresa))
            {
                var idsEmpresas = new List<int>();
                if (!string.IsNullOrEmpty(filtros.BancoDeDadosEmpresa))
                {
                    // Companies found for the database name become the allowed ids: with ids [1,5]
                    // and a database holding companies 1 and 2, only [1] remains.
                    var empresasExistentes = _servicoDeEmpresaLocal.ObterPor(filtros.BancoDeDadosEmpresa);

                    // With both a database name and ids, the ids are checked against the companies
                    // of that database first; ids not found there are left out of the filter.
                    if (filtros.EmpresaIds.Any())
                    {
                        idsEmpresas.AddRange(empresasExistentes
                            .Where(e => filtros.EmpresaIds.Contains(e.Codigo)).Select(x => x.Codigo));
                    }
                    else if (empresasExistentes.Any())
                    {
                        idsEmpresas.AddRange(empresasExistentes.Select(x => x.Codigo));
                    }
                }

                // Explicit ids are used as they stand only when no database name is given.
                if (filtros.EmpresaIds.Any() && string.IsNullOrEmpty(filtros.BancoDeDadosEmpresa))
                {
                    idsEmpresas.AddRange(filtros.EmpresaIds.Where(e => !idsEmpresas.Contains(e)));
                }

                // When a database name finds no companies, the company filter is still added, with
                // an empty id list.
                _filtraAdminCreditoPorEmpresaId.EmpresaIds = idsEmpresas;
                listaDeFiltros.Add(_filtraAdminCreditoPorEmpresaId);
            }

            if (!string.IsNullOrEmpty(filtros.ParceiroCodigo))
            {
                _filtraAdminCreditoPorParceiro.ParceiroCodigo = filtros.ParceiroCodigo;
                listaDeFiltros.Add(_filtraAdminCreditoPorParceiro);
            }

            // A ConvenioId of zero or less adds no convenio filter.
            if (filtros.ConvenioId > 0)
            {
                _filtraAdminCreditoPorConvenio.ConvenioId = filtros.ConvenioId;
                listaDeFiltros.Add(_filtraAdminCreditoPorConvenio);
            }

            // Either date alone is enough; the missing bound is passed on as null.
            if (filtros.EmissaoInicio.HasValue || filtros.EmissaoFinal.HasValue)
            {
                _filtraAdminCreditoPorEmissao.DataDeInicio = filtros.EmissaoInicio;
                _filtraAdminCreditoPorEmissao.DataDeTermino = filtros.EmissaoFinal;

                listaDeFiltros.Add(_filtraAdminCreditoPorEmissao);
            }

            if (filtros.VencimentoInicio.HasValue || filtros.VencimentoFinal.HasValue)
            {
                _filtraAdminCreditoPorVencimento.DataDeInicio = filtros.VencimentoInicio;
                _filtraAdminCreditoPorVencimento.DataDeTermino = filtros.VencimentoFinal;

                listaDeFiltros.Add(_filtraAdminCreditoPorVencimento);
            }

            // The status list is handed to the filter as the same list object, not copied.
            if (filtros.StatusIds.Any())
            {
                _filtraAdminCreditoPorStatus.StatusIds = filtros.StatusIds;
                listaDeFiltros.Add(_filtraAdminCreditoPorStatus);
            }

            return listaDeFiltros;
        }
        #endregion
    }
}
