/*
 * Carries what an import run needs from one source: description, communication type, web service
 * URL and credentials, optional layout, store and contract codes, and the operation date range.
 */
using System;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Layouts
{
    public class OrigemDeImportacaoDeCartao
    {
        public string Descricao { get; set; }
        public string WsUrl { get; set; }
        public string WsChaveDeAutorizacao { get; set; }
        public string WsSenha { get; set; }
        public string WsUsuario { get; set; }
        public TipoDeComunicacaoEnum TipoDeComunicacao{ get; set; }
        /// <summary>
        /// Null for the file source built by the factory; web service sources carry the chosen
        /// layout.
        /// </summary>
        public ILayoutDeConciliacaoDeCartao? LayoutDeConciliacao{ get; set; }
        /// <summary>
        /// The factory never sets the two operation dates, so whoever starts the import must fill
        /// them.
        /// </summary>
        public DateTime DataDeOperacaoInicial { get; set; }
        public DateTime DataDeOperacaoFinal { get; set; }
        
        public string? AdquirenteId { get;  set; }
        public string? CodigoLoja { get;  set; }
        public string? ContratoAdquirente { get;  set; }
        public string? WsChaveAutorizacaoRawData { get;  set; }
        public string? WsChaveAutorizacaoEncryptedData { get;  set; }
    }
}
