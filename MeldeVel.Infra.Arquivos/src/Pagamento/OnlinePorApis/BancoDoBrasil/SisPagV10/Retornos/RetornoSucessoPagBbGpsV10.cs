/*
 * Shapes the successful answer to a GPS payment request: a request header with counts and totals,
 * then the entries. Unlike the other entry types, LancamentoGps types its payment date as DateTime
 * and its amount as decimal, so values that cannot be read into those types have to be dealt with
 * wherever the object is filled.
 */
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10.Retornos;

public class RetornoSucessoPagBbGpsV10
{
    public int numeroRequisicao { get; set; }
    public int estadoRequisicao { get; set; }
    public int quantidadeLancamentos { get; set; }
    public decimal valorLancamentos { get; set; }
    public int quantidadeLancamentosValidos { get; set; }
    public decimal valorLancamentosValidos { get; set; }
    /// <summary>
    /// Null until assigned; each entry's erros list, by contrast, starts empty.
    /// </summary>
    public List<LancamentoGps> lancamentos { get; set; }
}

public class LancamentoGps
{
    public LancamentoGps() =>
        erros = new List<string>();

    public string codigoIdentificadorPagamento { get; set; }
    public string nomeConvenente { get; set; }
    /// <summary>
    /// When never set, this stays DateTime.MinValue and the amount below stays 0, so an unset entry
    /// is told apart only by those default values.
    /// </summary>
    public DateTime dataPagamento { get; set; }
    public decimal valorPagamento { get; set; }
    public string numeroDocumentoDebito { get; set; }
    public string codigoSeuDocumento { get; set; }
    public string codigoReceitaTributoGuiaPrevidenciaSocial { get; set; }
    public string codigoTipoContribuinteGuiaPrevidenciaSocial { get; set; }
    public string numeroIdentificacaoContribuinteGuiaPrevidenciaSocial { get; set; }
    public string codigoIdentificadorTributoGuiaPrevidenciaSocial { get; set; }
    public string mesAnoCompetenciaGuiaPrevidenciaSocial { get; set; }
    public string valorPrevistoInstNacSeguridadeSocialGuiaPrevidenciaSocial { get; set; }
    public string valorOutroEntradaGuiaPrevidenciaSocial { get; set; }
    public string valorAtualizacaoMonetarioGuiaPrevidenciaSocial { get; set; }
    public string indicadorMovimentoAceito { get; set; }

    public List<string> erros { get; set; }
}
