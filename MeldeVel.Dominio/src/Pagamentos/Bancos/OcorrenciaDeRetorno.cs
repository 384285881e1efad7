/*
 * Maps a bank's return occurrence code, within one file layout, to a payment status and a boleto
 * situation, each stored as a plain number.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;

namespace MeldeVel.Dominio.Pagamentos.Bancos
{
    public class OcorrenciaDeRetorno
    {
        public string CodigoDoBanco { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public short CodigoDoStatus { get; set; }
        public int SituacaoDoBoleto { get; set; }
        public string Layout { get; set; }

        /// <summary>
        /// Casts the stored short, so any value without a named member still passes through.
        /// </summary>
        public StatusDoPagamentoEnum Status
        {
            get { return (StatusDoPagamentoEnum)CodigoDoStatus; }
            set { CodigoDoStatus = (short)value; }
        }
        /// <summary>
        /// Casts the stored integer; the layout-derived lists put Rejeitado here when the layout
        /// reports zero.
        /// </summary>
        public BoletoSituacao Situacao
        {
            get { return (BoletoSituacao)SituacaoDoBoleto; }
            set { SituacaoDoBoleto = (int)value; }
        }
    }
}
