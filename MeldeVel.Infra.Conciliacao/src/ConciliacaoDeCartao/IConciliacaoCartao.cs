using System;
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao
{
    /// <summary>
    /// One read of an acquirer's statement (a file or a web service call): the settings going in
    /// and the transactions coming out.
    /// </summary>
    public interface IConciliacaoCartao
    {
        string LayoutDeConciliacaoDeCartao { get; set; }
        string Operadora { get; set; }
        string NomeDoArquivo { get; set; }
        string PathArquivo { get; set; }
        DateTime DataEHoraDoArquivo { get; set; }
        TipoDeConciliacao TipoDeConciliacao { get; set; }
        TipoDeProcessamentoEnum TipoDeProcessamentoEnum { get; set; }
        List<TransacaoDeCartao> TransacaoDeCartao { get; set; }
        string WsUrl { get; set; }
        string WsUsuario { get; set; }
        string WsSenha { get; set; }
        string WsChaveDeAutorizacao { get; set; }
        DateTime DataDeOperacao { get; set; }
        TipoDeComunicacaoGenerico TipoDeComunicacao { get; set; }
        TipoDeAutenticacaoGenerico TipoDeAutenticacao { get; set; }
        string WsAdquirenteId { get; set; }
        string ContratoAdquirente { get; set; }
        string CodigoLoja { get; set; }
        string WsChaveAutorizacaoRawData { get; set; }
        string WsChaveAutorizacaoEncryptedData { get; set; }
        bool NaoImportarDetalheDeVenda { get; set; }
        bool AgruparParcelaLiquidada { get; set; }
        void LeiaRetornoConciliacao();
        object ObterToken();
    }

    /// <summary>Reads a statement file (MeldeVel.Infra.Conciliacao.Arquivos).</summary>
    public interface IConciliacaoCartaoArquivo : IConciliacaoCartao
    {
    }

    /// <summary>Reads a statement from an acquirer's web service (MeldeVel.Infra.Conciliacao.WebServices).</summary>
    public interface IConciliacaoCartaoWebService : IConciliacaoCartao
    {
    }
}
