/*
 * Holds one credit-analysis transaction: commitment dates, value and codes, the Sacado entity, a
 * score, partner registration data, and the reasons, errors and processing messages tied to it.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;
namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito
{
    public class TransacaoAnaliseCredito : IDocumento
    {
        /// <summary>
        /// Sacado and the three lists start non-null so callers can add to them directly.
        /// DadosDoParceiro, Score and the strings start null, and RemessaDadosCadastraisXml
        /// iterates DadosDoParceiro without a check, so it must be set before writing.
        /// </summary>
        public TransacaoAnaliseCredito()
        {
           Sacado = new EntidadeBancaria();
           MotivosOcorrencia = new List<MotivoOcorrenciaAdminCredito>();
           OcorrenciaErro = new List<OcorrenciaErroAdminCredito>();
           ErrosProcessamento = new List<string>();
        }
        public List<MotivoOcorrenciaAdminCredito> MotivosOcorrencia { get; set; }
        public int CodigoOperacao { get; set; }
        public DateTime DataCadastroCliente { get; set; }
        public bool ClienteAtivo { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime DataVencimento { get; set; }
        /// <summary>
        /// This is the only nullable date here; the other DateTime properties default to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? DataPagamento { get; set; }
        public DateTime DataCompromisso { get; set; }
        public DateTime DataOcorrencia { get; set; }
        public string DocumentoId { get; set; }
        public string SerialDaNf { get; set; }
        public decimal ValorCompromisso { get; set; }
        /// <summary>
        /// Unlike the other dates, this is held as a string, so no date parsing or format check
        /// applies to it.
        /// </summary>
        public string DataTerminoContrato { get; set; }
        public string CodigoNaturesa { get; set; }
        public string OcorrenciaCodigo { get; set; }
        public string NossoNumero { get; set; }
        public bool Pago { get; set; }
        public int Parcela { get; set; }
        public IEntidadeBancaria Sacado { get; set; }
        public List<string> ErrosProcessamento { get; set; }
        public AnaliseCreditoScore Score { get; set; }
        public string ParceiroCodigo { get; set; }
        public List<CadastroParceiro> DadosDoParceiro { get; set; }
        public string InscricaoSacado { get; set; }
        public string ReservadoSerasa1 { get; set; }
        public string ReservadoSerasa2 { get; set; }
        public string ReservadoSerasa3 { get; set; }
        public string ErroCodigo { get; set; }
        public List<OcorrenciaErroAdminCredito> OcorrenciaErro { get; set; }

    }
}
