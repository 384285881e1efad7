/*
 * Receipt filter that holds several value lists at once: receipts, NSU documents, installments,
 * document dates and branches. It also carries a date flag and the source of the receipt number.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;

public interface IFiltroComprovanteDeCartaoPorColecao : IFiltroComprovanteDeCartao
{
    List<string> Comprovantes { get; set; }
    List<string> DocumentosNsu { get; set; }
    List<string> Parcelas { get; set; }
    List<DateTime> DatasDeDocumento { get; set; }
    List<int> Filiais { get; set; }
    /// <summary>
    /// An interface property holds no behaviour, so what this flag changes is decided by the
    /// implementing expression.
    /// </summary>
    bool UsarDataDaTransacao { get; set; }
    OrigemNumeroDoComprovanteEnum OrigemNumeroDoComprovante { get; set; }
}
