/*
 * Builds a list of query filters from a FiltroDocumentoSap and asks the document repository for
 * the matching headers. When requested, it then loads all their item lines in one batch and hands
 * each header its own lines. The filter objects are single injected instances. ObterFiltros
 * overwrites their parameters on every call and adds those same instances to the list, so they
 * carry the values of the most recent call. The repository receives only the array that
 * ObterFiltros produces.
 */
using System.Collections.Generic;
using System.Linq;
using FluentValidation.Results;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Sbo.Documentos.Filtros;

namespace MeldeVel.Dominio.Sbo.Documentos
{
    public class ServicoDocumentoSap : IServicoDocumentoSap
    {
        /// <summary>
        /// Each filter field holds one injected instance whose properties ObterFiltros overwrites
        /// before adding it to the list.
        /// </summary>
        private readonly IFiltroDocumentoSapPorParceiroCodigo _filtroDocumentoSapPorParceiroCodigo;
        private readonly IFiltroDocumentoSapPorStatus _filtroDocumentoSapPorStatus;
        private readonly IFiltroDocumentoSapPorTipo _filtroDocumentoSapPorTipo;
        private readonly IFiltroDocumentoSapPorDocumentoIds _filtroDocumentoSapPorDocumentoIds;
        private readonly IFiltroDocumentoSapPorNumeroDocumento _filtroDocumentoSapPorNumeroDocumento;
        private readonly IFiltroDocumentoSapPorLimitarLinha _filtroDocumentoSapPorLimitarLinha;
        private readonly IFiltroDocumentoSapPorTotalPaginados _filtroDocumentoSapPorTotalPaginados;
        private readonly ITodosOsDocumentosDoSap _todosOsDocumentosDoSap;
        private readonly ITodasAsLinhaDocumentoDoSap _todasAsLinhaDocumentoDoSap;
        private readonly IFiltroDocumentoSapPorOrder _filtroDocumentoSapPorOrder;

        public ServicoDocumentoSap(IFiltroDocumentoSapPorParceiroCodigo filtroDocumentoSapPorParceiroCodigo,
            IFiltroDocumentoSapPorStatus filtroDocumentoSapPorStatus,
            IFiltroDocumentoSapPorTipo filtroDocumentoSapPorTipo,
            IFiltroDocumentoSapPorDocumentoIds filtroDocumentoSapPorDocumentoIds,
            IFiltroDocumentoSapPorNumeroDocumento filtroDocumentoSapPorNumeroDocumento,
            IFiltroDocumentoSapPorLimitarLinha filtroDocumentoSapPorLimitarLinha,
            IFiltroDocumentoSapPorTotalPaginados filtroDocumentoSapPorTotalPaginados,
            ITodosOsDocumentosDoSap todosOsDocumentosDoSap,
            ITodasAsLinhaDocumentoDoSap todasAsLinhaDocumentoDoSap,
            IFiltroDocumentoSapPorOrder filtroDocumentoSapPorOrder
            )
        {
            _filtroDocumentoSapPorParceiroCodigo = filtroDocumentoSapPorParceiroCodigo;
            _filtroDocumentoSapPorStatus = filtroDocumentoSapPorStatus;
            _filtroDocumentoSapPorTipo = filtroDocumentoSapPorTipo;
            _filtroDocumentoSapPorDocumentoIds = filtroDocumentoSapPorDocumentoIds;
            _filtroDocumentoSapPorNumeroDocumento = filtroDocumentoSapPorNumeroDocumento;
            _filtroDocumentoSapPorLimitarLinha = filtroDocumentoSapPorLimitarLinha;
            _filtroDocumentoSapPorTotalPaginados = filtroDocumentoSapPorTotalPaginados;
            _todosOsDocumentosDoSap = todosOsDocumentosDoSap;
            _todasAsLinhaDocumentoDoSap = todasAsLinhaDocumentoDoSap;
            _filtroDocumentoSapPorOrder = filtroDocumentoSapPorOrder;
        }



        /// <summary>
        /// Fetches headers with every active filter. When ComItems is true, it runs a second query
        /// for all the lines of those headers at once, not one query per document.
        /// </summary>
        public List<DocumentoDoSap> ObterPor(FiltroDocumentoSap filtro)
        {
            var filtros = ObterFiltros(filtro);

            // The cast only gives the null argument the IEmpresaLocal type; the filters are passed
            // as an array in the order ObterFiltros added them.
            var documentosDoSap = _todosOsDocumentosDoSap.ObterPor((IEmpresaLocal) null, filtros.ToArray());

            //Consultas adicionais.
            if (!filtro.ComItems) return documentosDoSap;

            // Collects the DocumentoId and DocumentoTipo pair of each loaded header; if no header
            // matched, this list is empty and is still passed to the line query.
            var idsDoDocumento = documentosDoSap.Select(x => new IdDoDocumento
            {
                DocumentoId = x.DocumentoId,
                TipoDoDocumento = x.DocumentoTipo
            }).ToList();

            var linhasDocumento = _todasAsLinhaDocumentoDoSap.ObterPor(idsDoDocumento);

            // Matches on both DocumentoId and TipoDocumento because a line's key includes ObjType.
            // For example, a header 10 of type 20 takes only lines with DocEntry 10 and ObjType
            // 20, not the lines of a header 10 of type 30. A header with no lines gets an empty
            // list, and every header scans the whole line list.
            documentosDoSap.ForEach(d =>
            {
                var linhas = linhasDocumento
                    .Where(x => x.DocumentoId == d.DocumentoId
                                && x.TipoDocumento == d.DocumentoTipo).ToList();
                d.Linhas = linhas;
            });

            return documentosDoSap;
        }

        /// <summary>
        /// Adds a filter only when its criterion is set. Paging and limit count only above zero,
        /// the partner code only when not null or empty, and ids, statuses and types only when
        /// non-empty. Those collections must not be null, because Any() throws on null.
        /// </summary>
        private List<IFiltroDocumentoSap> ObterFiltros(FiltroDocumentoSap filtro)
        {
            var filtros = new List<IFiltroDocumentoSap>();

            if (filtro.PularLinhas > 0)
            {
                _filtroDocumentoSapPorTotalPaginados.RegistrosPaginados = filtro.PularLinhas;
                filtros.Add(_filtroDocumentoSapPorTotalPaginados);
            }

            if (filtro.LimitarLinha > 0)
            {
                _filtroDocumentoSapPorLimitarLinha.LimiteRegistro = filtro.LimitarLinha;
                filtros.Add(_filtroDocumentoSapPorLimitarLinha);
            }

            if (!string.IsNullOrEmpty(filtro.ParceiroCodigo))
            {
                _filtroDocumentoSapPorParceiroCodigo.ParceiroCodigo = filtro.ParceiroCodigo;
                filtros.Add(_filtroDocumentoSapPorParceiroCodigo);
            }

            if (filtro.DocumentosIds.Any())
            {
                _filtroDocumentoSapPorDocumentoIds.DocumentosIds = filtro.DocumentosIds;
                filtros.Add(_filtroDocumentoSapPorDocumentoIds);
            }

            // The status filter also runs when the status list is empty but Cancelado is true,
            // which is why both values are copied together.
            if (filtro.Status.Any() || filtro.Cancelado)
            {
                _filtroDocumentoSapPorStatus.Status = filtro.Status;
                _filtroDocumentoSapPorStatus.Cancelado = filtro.Cancelado;
                filtros.Add(_filtroDocumentoSapPorStatus);
            }

            if (filtro.Tipos.Any())
            {
                _filtroDocumentoSapPorTipo.Tipos = filtro.Tipos;
                filtros.Add(_filtroDocumentoSapPorTipo);
            }

            if (filtro.Tipos.Any())
            {
                _filtroDocumentoSapPorTipo.Tipos = filtro.Tipos;
                filtros.Add(_filtroDocumentoSapPorTipo);
            }

            // NaoOrdenar is the only value that leaves the ordering filter out.
            if (filtro.TipoOrdenacao != MeldeVel.Dominio.Comum.TipoOrdenacaoEnum.NaoOrdenar)
            {
                _filtroDocumentoSapPorOrder.TipoOrdenacao = filtro.TipoOrdenacao;
                filtros.Add(_filtroDocumentoSapPorOrder);
            }

            // Zero or negative numbers skip this filter, so NumeroDocumento 0 returns documents
            // with any number.
            if (filtro.NumeroDocumento > 0)
            {
                _filtroDocumentoSapPorNumeroDocumento.NumeroDocumento = filtro.NumeroDocumento;
                filtros.Add(_filtroDocumentoSapPorNumeroDocumento);
            }

            return filtros;
        }
    }
}
